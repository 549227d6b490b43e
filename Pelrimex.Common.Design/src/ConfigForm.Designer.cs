using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelrimex.Common.Design
{
    public partial class ConfigForm : Form
    {
        #region Windows Form Designer

        /// <summary>
        /// Methode nécessaire pour le support du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();

            var roundedContainerProperties = new GradientParameters();
            var roundedContainerProperties2 = new RoundParameters();
            var roundedContainerProperties3 = new GradientParameters();
            var roundedContainerProperties4 = new RoundParameters();
            var resources = new ComponentResourceManager(typeof(ConfigForm));
            var roundedContainerProperties5 = new GradientParameters();
            var roundedContainerProperties6 = new RoundParameters();
            var roundedContainerProperties7 = new GradientParameters();
            var roundedContainerProperties8 = new RoundParameters();
            var roundedContainerProperties9 = new GradientParameters();
            var roundedContainerProperties10 = new RoundParameters();
            var roundedContainerProperties11 = new GradientParameters();
            var roundedContainerProperties12 = new RoundParameters();
            var roundedContainerProperties13 = new GradientParameters();
            var roundedContainerProperties14 = new RoundParameters();
            var roundedContainerProperties15 = new GradientParameters();
            var roundedContainerProperties16 = new RoundParameters();
            var roundedContainerProperties17 = new GradientParameters();
            var roundedContainerProperties18 = new RoundParameters();
            var roundedContainerProperties19 = new GradientParameters();
            var roundedContainerProperties20 = new RoundParameters();
            var roundedContainerProperties21 = new GradientParameters();
            var roundedContainerProperties22 = new RoundParameters();
            var roundedContainerProperties23 = new GradientParameters();
            var roundedContainerProperties24 = new RoundParameters();
            var roundedContainerProperties25 = new GradientParameters();
            var roundedContainerProperties26 = new RoundParameters();
            var roundedContainerProperties27 = new GradientParameters();
            var roundedContainerProperties28 = new RoundParameters();
            var roundedContainerProperties29 = new GradientParameters();
            var roundedContainerProperties30 = new RoundParameters();
            var roundedContainerProperties31 = new GradientParameters();
            var roundedContainerProperties32 = new RoundParameters();
            var roundedContainerProperties33 = new GradientParameters();
            var roundedContainerProperties34 = new RoundParameters();
            var roundedContainerProperties35 = new GradientParameters();
            var roundedContainerProperties36 = new RoundParameters();
            var roundedContainerProperties37 = new GradientParameters();
            var roundedContainerProperties38 = new RoundParameters();
            var roundedContainerProperties39 = new GradientParameters();
            var roundedContainerProperties40 = new RoundParameters();
            var roundedContainerProperties41 = new GradientParameters();
            var roundedContainerProperties42 = new RoundParameters();
            var roundedContainerProperties43 = new GradientParameters();
            var roundedContainerProperties44 = new RoundParameters();
            var roundedContainerProperties45 = new GradientParameters();
            var roundedContainerProperties46 = new RoundParameters();
            var roundedContainerProperties47 = new GradientParameters();
            var roundedContainerProperties48 = new RoundParameters();
            var roundedContainerProperties49 = new GradientParameters();
            var roundedContainerProperties50 = new RoundParameters();
            var roundedContainerProperties51 = new GradientParameters();
            var roundedContainerProperties52 = new RoundParameters();
            var roundedContainerProperties53 = new GradientParameters();
            var roundedContainerProperties54 = new RoundParameters();
            var roundedContainerProperties55 = new GradientParameters();
            var roundedContainerProperties56 = new RoundParameters();
            var roundedContainerProperties57 = new GradientParameters();
            var roundedContainerProperties58 = new RoundParameters();
            var roundedContainerProperties59 = new GradientParameters();
            var roundedContainerProperties60 = new RoundParameters();
            var roundedContainerProperties61 = new GradientParameters();
            var roundedContainerProperties62 = new RoundParameters();
            var roundedContainerProperties63 = new GradientParameters();
            var roundedContainerProperties64 = new RoundParameters();
            var roundedContainerProperties65 = new GradientParameters();
            var roundedContainerProperties66 = new RoundParameters();
            panelMain = new Panel();
            panelFennoTro = new Panel();
            panelAlias = new Panel();
            imageAlias = new ImageList(components);
            panelProfiles = new Panel();
            panelScheduleMain = new Panel();
            panelLicense = new Panel();
            panelOptions = new Panel();
            panelNotification = new Panel();
            panelTools = new Panel();
            OFDScript = new OpenFileDialog();
            FBDAlias = new FolderBrowserDialog();
            OFDAlias = new OpenFileDialog();
            OCFile = new OpenFileDialog();
            SCFile = new SaveFileDialog();
            toolInfo = new ToolTip(components);
            panelFennotroFill = new RoundedContainer();
            panelFennotroMain = new RoundedContainer();
            label2 = new Label();
            checkFennoTroUnicode = new CheckBox();
            labelFennoTroUnicode = new Label();
            checkFennoTroSSL = new CheckBox();
            labelFennoTroSSL = new Label();
            valueFennoTroTest = new Label();
            labelFennoTroTest = new Label();
            buttonFennoTroTest = new Button();
            valueFennoTroValidation = new TextBox();
            valueFennoTroPassword = new TextBox();
            labelFennoTroValidation = new Label();
            labelFennoTroPassword = new Label();
            valueFennoTroUsername = new TextBox();
            labelFennoTroUsername = new Label();
            buttoniDiscoverRefresh = new Button();
            valueFennoTroName = new ComboBox();
            labelFennoTroName = new Label();
            labelFennoTroAddress = new Label();
            valueFennoTroAddress = new TextBox();
            radioPELRIMEXBoxiDiscover = new RadioButton();
            radioFennoTroManual = new RadioButton();
            labelFennoTroMode = new Label();
            panelFennotroTitle = new RoundedContainer();
            titleLabelFennoTro = new Label();
            panelAliasMain = new RoundedContainer();
            listViewAlias = new ListView();
            ColumnAliasName = new ColumnHeader();
            ColumnAliasLocalPath = new ColumnHeader();
            ColumnAliasOptions = new ColumnHeader();
            ColumnAliasProfiles = new ColumnHeader();
            panelAliasOptions = new Panel();
            checkAliasShadowCopy = new CheckBox();
            buttonAliasPostCancel = new Button();
            buttonAliasPreCancel = new Button();
            labelAliasPostScript = new Label();
            labelAliasPreScript = new Label();
            buttonAliasPostScript = new Button();
            buttonAliasPreScript = new Button();
            valueAliasPostScript = new TextBox();
            valueAliasPreScript = new TextBox();
            checkAliasProfile4 = new CheckBox();
            checkAliasProfile3 = new CheckBox();
            checkAliasProfile2 = new CheckBox();
            checkAliasProfile1 = new CheckBox();
            checkAliasEncryption = new CheckBox();
            checkAliasCompresioning = new CheckBox();
            checkAliasVersioning = new CheckBox();
            panelAliasTools = new RoundedContainer();
            buttonAliasDropZone = new Button();
            buttonAliasAddShare = new Button();
            buttonAliasAddFiles = new Button();
            buttonAliasRemove = new Button();
            buttonAliasAddFolder = new Button();
            panelAliasTitle = new RoundedContainer();
            titleLabelAlias = new Label();
            panelScheduleFill = new RoundedContainer();
            panelSchedule4Main = new RoundedContainer();
            checkProfileShutdown4 = new CheckBox();
            labelProfileShutdown4 = new Label();
            valueProfileNext4 = new Label();
            labelProfileNext4 = new Label();
            valueProfileHour4 = new ComboBox();
            labelProfileHour4 = new Label();
            valueProfileFrequency4 = new ComboBox();
            labelProfileFrequency4 = new Label();
            labelProfileName4 = new Label();
            valueProfileName4 = new TextBox();
            labelProfileSchedule4 = new Label();
            checkProfileSchedule4 = new CheckBox();
            panelSchedule4Title = new RoundedContainer();
            labelSchedule4Title = new Label();
            panelSchedule3Main = new RoundedContainer();
            checkProfileShutdown3 = new CheckBox();
            labelProfileShutdown3 = new Label();
            valueProfileNext3 = new Label();
            labelProfileNext3 = new Label();
            valueProfileHour3 = new ComboBox();
            labelProfileHour3 = new Label();
            valueProfileFrequency3 = new ComboBox();
            labelProfileFrequency3 = new Label();
            labelProfileName3 = new Label();
            valueProfileName3 = new TextBox();
            labelProfileSchedule3 = new Label();
            checkProfileSchedule3 = new CheckBox();
            panelSchedule3Title = new RoundedContainer();
            labelSchedule3Title = new Label();
            panelSchedule2Main = new RoundedContainer();
            checkProfileShutdown2 = new CheckBox();
            labelProfileShutdown2 = new Label();
            valueProfileNext2 = new Label();
            labelProfileNext2 = new Label();
            valueProfileHour2 = new ComboBox();
            labelProfileHour2 = new Label();
            valueProfileFrequency2 = new ComboBox();
            labelProfileFrequency2 = new Label();
            labelProfileName2 = new Label();
            valueProfileName2 = new TextBox();
            labelProfileSchedule2 = new Label();
            checkProfileSchedule2 = new CheckBox();
            panelSchedule2Title = new RoundedContainer();
            labelSchedule2Title = new Label();
            panelSchedule1Main = new RoundedContainer();
            checkProfileShutdown1 = new CheckBox();
            labelProfileShutdown1 = new Label();
            valueProfileNext1 = new Label();
            labelProfileNext1 = new Label();
            valueProfileHour1 = new ComboBox();
            labelProfileHour1 = new Label();
            valueProfileFrequency1 = new ComboBox();
            labelProfileFrequency1 = new Label();
            labelProfileName1 = new Label();
            valueProfileName1 = new TextBox();
            labelProfileSchedule1 = new Label();
            checkProfileSchedule1 = new CheckBox();
            panelSchedule1Title = new RoundedContainer();
            labelSchedule1Title = new Label();
            panelScheduleTitle = new RoundedContainer();
            titleLabelProfiles = new Label();
            panelLicenceFill = new RoundedContainer();
            panelLicenceMain = new RoundedContainer();
            label1 = new Label();
            radioActivationOffline = new RadioButton();
            radioActivationOnline = new RadioButton();
            labelLicenceActivation = new Label();
            valueLicenseKey = new TextBox();
            labelLicenseKey = new Label();
            labelLicenceInformation = new Label();
            valueLicenseHid = new Label();
            valueLicenseCustomer = new Label();
            label4 = new Label();
            valueLicenseEdition = new Label();
            labelLicenseEdition = new Label();
            valueTokenExpire = new Label();
            labelTokenExpire = new Label();
            valueLicenseExpire = new Label();
            labelLicenseExpire = new Label();
            labelLicenseHid = new Label();
            panelLicenceActivationOnline = new Panel();
            labelIdserverAuth = new Label();
            labelIdserverPassword = new Label();
            labelIdserverUsername = new Label();
            valueIdserverPassword = new TextBox();
            valueIdserverUsername = new TextBox();
            buttonLicenseValid = new Button();
            panelLicenceActivationOffline = new Panel();
            buttonLicenseValidOffline = new Button();
            valueLicenceActivationResponse = new TextBox();
            labelLicenceActivationResponse = new Label();
            valueLicenceActivationRequest = new TextBox();
            labelLicenceActivationRequest = new Label();
            panelLicenceTitle = new RoundedContainer();
            titleLabelLicense = new Label();
            panelOptionMain = new RoundedContainer();
            buttonOptionAfterScriptSelect = new Button();
            buttonOptionBeforScriptClear = new Button();
            buttonOptionAfterScriptClear = new Button();
            buttonOptionBeforScriptSelect = new Button();
            valueOptionsAfterScript = new TextBox();
            valueOptionsBeforScript = new TextBox();
            labelOptionsAfterScript = new Label();
            labelOptionsBeforScript = new Label();
            valueOptionsEncryptionStatus = new Label();
            labelOptionsEncryptionStatus = new Label();
            ButtonOptionEncryptionLoad = new Button();
            ButtonOptionEncryptionCreate = new Button();
            valueOptionsEncryptionKeyStatus = new Label();
            labelOptionsEncryptionKeyStatus = new Label();
            labelOptionEncryption = new Label();
            checkOptionsEncryption = new CheckBox();
            labelOptionsLaptop = new Label();
            checkOptionsLaptop = new CheckBox();
            panelOptionFill = new RoundedContainer();
            panelOptionTitle = new RoundedContainer();
            titleLabelOptions = new Label();
            panelNotificationFill = new RoundedContainer();
            panelNotificationMain = new RoundedContainer();
            labelNotificationSubject = new Label();
            valueNotificationSubject = new TextBox();
            checkNotificationEnable = new CheckBox();
            labelNotificationEnable = new Label();
            valueNotificationTest = new Label();
            labelNotificationTest = new Label();
            buttonNotificationTest = new Button();
            labelNotificationValidation = new Label();
            valueNotificationValidation = new TextBox();
            valueNotificationEmail4 = new TextBox();
            valueNotificationEmail3 = new TextBox();
            valueNotificationEmail2 = new TextBox();
            valueNotificationEmail1 = new TextBox();
            labelNotificationEmail = new Label();
            valueNotificationPassword = new TextBox();
            valueNotificationUsername = new TextBox();
            labelNotificationPassword = new Label();
            labelNotificationUsername = new Label();
            checkNotificationAuthentification = new CheckBox();
            labelNotificationAuthentification = new Label();
            checkNotificationSSL = new CheckBox();
            labelNotificationSSL = new Label();
            valueNotificationPort = new TextBox();
            labelNotificationPort = new Label();
            valueNotificationAddress = new TextBox();
            labelNotificationAddress = new Label();
            panelNotificationTitle = new RoundedContainer();
            titleLabelNotification = new Label();
            panelToolsFill = new RoundedContainer();
            panelToolsMain = new RoundedContainer();
            labelToolsLogs = new Label();
            labelToolsConfiguration = new Label();
            buttonToolsDeletePurge = new Button();
            buttonToolsDeleteConfiguration = new Button();
            labelToolsPurge = new Label();
            buttonToolsDeleteDebug = new Button();
            labelToolsDebug = new Label();
            buttonToolsDeleteLog = new Button();
            panelToolsTitle = new RoundedContainer();
            titleLabelTools = new Label();
            panelMenu = new RoundedContainer();
            panelActions = new RoundedContainer();
            panelActionsMain = new Panel();
            linkHelp = new LinkLabel();
            linkCancel = new LinkLabel();
            linkSave = new LinkLabel();
            panelActionsTitle = new RoundedContainer();
            labelActionsTitle = new Label();
            panelConfiguration = new RoundedContainer();
            panelConfigurationMain = new Panel();
            linkTools = new LinkLabel();
            linkLicence = new LinkLabel();
            linkAlias = new LinkLabel();
            linkSchedule = new LinkLabel();
            linkOptions = new LinkLabel();
            linkNotification = new LinkLabel();
            linkFennotro = new LinkLabel();
            panelConfigurationTitle = new RoundedContainer();
            labelConfigurationTitle = new Label();
            panelMain.SuspendLayout();
            panelFennoTro.SuspendLayout();
            panelAlias.SuspendLayout();
            panelProfiles.SuspendLayout();
            panelScheduleMain.SuspendLayout();
            panelLicense.SuspendLayout();
            panelOptions.SuspendLayout();
            panelNotification.SuspendLayout();
            panelTools.SuspendLayout();
            panelFennotroMain.SuspendLayout();
            panelFennotroTitle.SuspendLayout();
            panelAliasMain.SuspendLayout();
            panelAliasOptions.SuspendLayout();
            panelAliasTools.SuspendLayout();
            panelAliasTitle.SuspendLayout();
            panelSchedule4Main.SuspendLayout();
            panelSchedule4Title.SuspendLayout();
            panelSchedule3Main.SuspendLayout();
            panelSchedule3Title.SuspendLayout();
            panelSchedule2Main.SuspendLayout();
            panelSchedule2Title.SuspendLayout();
            panelSchedule1Main.SuspendLayout();
            panelSchedule1Title.SuspendLayout();
            panelScheduleTitle.SuspendLayout();
            panelLicenceMain.SuspendLayout();
            panelLicenceActivationOnline.SuspendLayout();
            panelLicenceActivationOffline.SuspendLayout();
            panelLicenceTitle.SuspendLayout();
            panelOptionMain.SuspendLayout();
            panelOptionTitle.SuspendLayout();
            panelNotificationMain.SuspendLayout();
            panelNotificationTitle.SuspendLayout();
            panelToolsMain.SuspendLayout();
            panelToolsTitle.SuspendLayout();
            panelMenu.SuspendLayout();
            panelActions.SuspendLayout();
            panelActionsMain.SuspendLayout();
            panelActionsTitle.SuspendLayout();
            panelConfiguration.SuspendLayout();
            panelConfigurationMain.SuspendLayout();
            panelConfigurationTitle.SuspendLayout();
            SuspendLayout();
            // 
            // panelMain
            // 
            panelMain.BackColor = Color.Black;
            panelMain.Controls.Add(panelFennoTro);
            panelMain.Controls.Add(panelAlias);
            panelMain.Controls.Add(panelProfiles);
            panelMain.Controls.Add(panelLicense);
            panelMain.Controls.Add(panelOptions);
            panelMain.Controls.Add(panelNotification);
            panelMain.Controls.Add(panelTools);
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new Point(220, 0);
            panelMain.Name = "panelMain";
            panelMain.Padding = new Padding(2);
            panelMain.Size = new Size(564, 562);
            panelMain.TabIndex = 1;
            // 
            // panelFennoTro
            // 
            panelFennoTro.BackColor = Color.Black;
            panelFennoTro.Controls.Add(panelFennotroFill);
            panelFennoTro.Controls.Add(panelFennotroMain);
            panelFennoTro.Controls.Add(panelFennotroTitle);
            panelFennoTro.Dock = DockStyle.Fill;
            panelFennoTro.Location = new Point(2, 2);
            panelFennoTro.Name = "panelFennoTro";
            panelFennoTro.Size = new Size(560, 558);
            panelFennoTro.TabIndex = 0;
            // 
            // panelAlias
            // 
            panelAlias.BackColor = Color.Black;
            panelAlias.Controls.Add(panelAliasMain);
            panelAlias.Controls.Add(panelAliasTools);
            panelAlias.Controls.Add(panelAliasTitle);
            panelAlias.Location = new Point(129, 405);
            panelAlias.Name = "panelAlias";
            panelAlias.Size = new Size(433, 157);
            panelAlias.TabIndex = 1;
            // 
            // imageAlias
            // 
            imageAlias.ImageStream = (ImageListStreamer)resources.GetObject("imageAlias.ImageStream");
            imageAlias.TransparentColor = Color.Transparent;
            imageAlias.Images.SetKeyName(0, "folder.png");
            imageAlias.Images.SetKeyName(1, "document.png");
            imageAlias.Images.SetKeyName(2, "user-trash.png");
            imageAlias.Images.SetKeyName(3, "folder-share.png");
            // 
            // panelProfiles
            // 
            panelProfiles.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panelProfiles.BackColor = Color.Black;
            panelProfiles.Controls.Add(panelScheduleMain);
            panelProfiles.Controls.Add(panelScheduleTitle);
            panelProfiles.Location = new Point(295, 43);
            panelProfiles.Name = "panelProfiles";
            panelProfiles.Size = new Size(200, 100);
            panelProfiles.TabIndex = 3;
            // 
            // panelScheduleMain
            // 
            panelScheduleMain.AutoScroll = true;
            panelScheduleMain.BackColor = Color.Black;
            panelScheduleMain.Controls.Add(panelScheduleFill);
            panelScheduleMain.Controls.Add(panelSchedule4Main);
            panelScheduleMain.Controls.Add(panelSchedule4Title);
            panelScheduleMain.Controls.Add(panelSchedule3Main);
            panelScheduleMain.Controls.Add(panelSchedule3Title);
            panelScheduleMain.Controls.Add(panelSchedule2Main);
            panelScheduleMain.Controls.Add(panelSchedule2Title);
            panelScheduleMain.Controls.Add(panelSchedule1Main);
            panelScheduleMain.Controls.Add(panelSchedule1Title);
            panelScheduleMain.Dock = DockStyle.Fill;
            panelScheduleMain.Location = new Point(0, 60);
            panelScheduleMain.Name = "panelScheduleMain";
            panelScheduleMain.Size = new Size(200, 40);
            panelScheduleMain.TabIndex = 58;
            // 
            // panelLicense
            // 
            panelLicense.BackColor = Color.Black;
            panelLicense.Controls.Add(panelLicenceFill);
            panelLicense.Controls.Add(panelLicenceMain);
            panelLicense.Controls.Add(panelLicenceTitle);
            panelLicense.Location = new Point(295, 151);
            panelLicense.Name = "panelLicense";
            panelLicense.Size = new Size(200, 93);
            panelLicense.TabIndex = 5;
            // 
            // panelOptions
            // 
            panelOptions.BackColor = Color.Black;
            panelOptions.Controls.Add(panelOptionMain);
            panelOptions.Controls.Add(panelOptionFill);
            panelOptions.Controls.Add(panelOptionTitle);
            panelOptions.Location = new Point(78, 256);
            panelOptions.Name = "panelOptions";
            panelOptions.Size = new Size(200, 100);
            panelOptions.TabIndex = 4;
            // 
            // panelNotification
            // 
            panelNotification.BackColor = Color.Black;
            panelNotification.Controls.Add(panelNotificationFill);
            panelNotification.Controls.Add(panelNotificationMain);
            panelNotification.Controls.Add(panelNotificationTitle);
            panelNotification.Location = new Point(78, 150);
            panelNotification.Name = "panelNotification";
            panelNotification.Size = new Size(200, 100);
            panelNotification.TabIndex = 2;
            // 
            // panelTools
            // 
            panelTools.BackColor = Color.Black;
            panelTools.Controls.Add(panelToolsFill);
            panelTools.Controls.Add(panelToolsMain);
            panelTools.Controls.Add(panelToolsTitle);
            panelTools.Location = new Point(295, 259);
            panelTools.Name = "panelTools";
            panelTools.Size = new Size(200, 100);
            panelTools.TabIndex = 6;
            // 
            // OFDScript
            // 
            OFDScript.Filter = @"All Exec|*.exe;*.cmd;*.bat;*.vbs|Application|*.exe;*.cmd|Script|*.bat;*.vbs|All files|*.*";
            OFDScript.Title = "Choose pre/post-backup script";
            // 
            // FBDAlias
            // 
            FBDAlias.Description = "Choose a folder to be backed up";
            // 
            // OFDAlias
            // 
            OFDAlias.DereferenceLinks = false;
            OFDAlias.Filter = "All|*.*";
            OFDAlias.Multiselect = true;
            OFDAlias.Title = "Choose a file to be backed up";
            // 
            // OCFile
            // 
            OCFile.FileName = "keys.bin";
            OCFile.Filter = "Keys File|keys.bin";
            OCFile.Title = "Load Encryption Keys";
            // 
            // SCFile
            // 
            SCFile.FileName = "keys.bin";
            SCFile.Filter = "Keys File|keys.bin";
            SCFile.Title = "Save Encryption Key";
            // 
            // panelFennotroFill
            // 
            panelFennotroFill.BackColorInner = Color.FromArgb(102, 102, 102);
            panelFennotroFill.Dock = DockStyle.Fill;
            roundedContainerProperties.Angle = 0F;
            roundedContainerProperties.ColorLeft = Color.White;
            roundedContainerProperties.ColorRight = Color.Black;
            panelFennotroFill.GradientInner = roundedContainerProperties;
            panelFennotroFill.Location = new Point(0, 413);
            panelFennotroFill.Name = "panelFennotroFill";
            roundedContainerProperties2.CornerSize = 13;
            roundedContainerProperties2.RectangleTopRight = true;
            panelFennotroFill.Rounds = roundedContainerProperties2;
            panelFennotroFill.Size = new Size(560, 145);
            panelFennotroFill.TabIndex = 23;
            // 
            // panelFennotroMain
            // 
            panelFennotroMain.BackColor = Color.Black;
            panelFennotroMain.Controls.Add(label2);
            panelFennotroMain.Controls.Add(checkFennoTroUnicode);
            panelFennotroMain.Controls.Add(labelFennoTroUnicode);
            panelFennotroMain.Controls.Add(checkFennoTroSSL);
            panelFennotroMain.Controls.Add(labelFennoTroSSL);
            panelFennotroMain.Controls.Add(valueFennoTroTest);
            panelFennotroMain.Controls.Add(labelFennoTroTest);
            panelFennotroMain.Controls.Add(buttonFennoTroTest);
            panelFennotroMain.Controls.Add(valueFennoTroValidation);
            panelFennotroMain.Controls.Add(valueFennoTroPassword);
            panelFennotroMain.Controls.Add(labelFennoTroValidation);
            panelFennotroMain.Controls.Add(labelFennoTroPassword);
            panelFennotroMain.Controls.Add(valueFennoTroUsername);
            panelFennotroMain.Controls.Add(labelFennoTroUsername);
            panelFennotroMain.Controls.Add(buttoniDiscoverRefresh);
            panelFennotroMain.Controls.Add(valueFennoTroName);
            panelFennotroMain.Controls.Add(labelFennoTroName);
            panelFennotroMain.Controls.Add(labelFennoTroAddress);
            panelFennotroMain.Controls.Add(valueFennoTroAddress);
            panelFennotroMain.Controls.Add(radioPELRIMEXBoxiDiscover);
            panelFennotroMain.Controls.Add(radioFennoTroManual);
            panelFennotroMain.Controls.Add(labelFennoTroMode);
            panelFennotroMain.Dock = DockStyle.Top;
            roundedContainerProperties3.Angle = 13F;
            roundedContainerProperties3.ColorLeft = Color.White;
            roundedContainerProperties3.ColorRight = Color.Black;
            panelFennotroMain.GradientInner = roundedContainerProperties3;
            panelFennotroMain.Location = new Point(0, 60);
            panelFennotroMain.Name = "panelFennotroMain";
            roundedContainerProperties4.CornerSize = 13;
            roundedContainerProperties4.RectangleBottomRight = true;
            panelFennotroMain.Rounds = roundedContainerProperties4;
            panelFennotroMain.Size = new Size(560, 353);
            panelFennotroMain.TabIndex = 22;
            // 
            // label2
            // 
            label2.BackColor = Color.Transparent;
            label2.Location = new Point(165, 139);
            label2.Name = "label2";
            label2.Size = new Size(328, 90);
            label2.TabIndex = 43;
            label2.Text = resources.GetString("label2.Text");
            // 
            // checkFennoTroUnicode
            // 
            checkFennoTroUnicode.AutoSize = true;
            checkFennoTroUnicode.BackColor = Color.Transparent;
            checkFennoTroUnicode.Location = new Point(165, 119);
            checkFennoTroUnicode.Name = "checkFennoTroUnicode";
            checkFennoTroUnicode.Size = new Size(59, 17);
            checkFennoTroUnicode.TabIndex = 42;
            checkFennoTroUnicode.Text = "Enable";
            checkFennoTroUnicode.UseVisualStyleBackColor = false;
            // 
            // labelFennoTroUnicode
            // 
            labelFennoTroUnicode.AutoSize = true;
            labelFennoTroUnicode.BackColor = Color.Transparent;
            labelFennoTroUnicode.Location = new Point(15, 120);
            labelFennoTroUnicode.Name = "labelFennoTroUnicode";
            labelFennoTroUnicode.Size = new Size(92, 13);
            labelFennoTroUnicode.TabIndex = 41;
            labelFennoTroUnicode.Text = "Unicode (UTF-8) :";
            // 
            // checkFennoTroSSL
            // 
            checkFennoTroSSL.AutoSize = true;
            checkFennoTroSSL.BackColor = Color.Transparent;
            checkFennoTroSSL.Enabled = false;
            checkFennoTroSSL.Location = new Point(165, 96);
            checkFennoTroSSL.Name = "checkFennoTroSSL";
            checkFennoTroSSL.Size = new Size(59, 17);
            checkFennoTroSSL.TabIndex = 40;
            checkFennoTroSSL.Text = "Enable";
            checkFennoTroSSL.UseVisualStyleBackColor = false;
            // 
            // labelFennoTroSSL
            // 
            labelFennoTroSSL.AutoSize = true;
            labelFennoTroSSL.BackColor = Color.Transparent;
            labelFennoTroSSL.Location = new Point(15, 97);
            labelFennoTroSSL.Name = "labelFennoTroSSL";
            labelFennoTroSSL.Size = new Size(110, 13);
            labelFennoTroSSL.TabIndex = 39;
            labelFennoTroSSL.Text = "Secured Connection :";
            // 
            // valueFennoTroTest
            // 
            valueFennoTroTest.AutoSize = true;
            valueFennoTroTest.BackColor = Color.White;
            valueFennoTroTest.Location = new Point(165, 320);
            valueFennoTroTest.Name = "valueFennoTroTest";
            valueFennoTroTest.Size = new Size(90, 13);
            valueFennoTroTest.TabIndex = 38;
            valueFennoTroTest.Text = "valueFennoTroTest";
            // 
            // labelFennoTroTest
            // 
            labelFennoTroTest.AutoSize = true;
            labelFennoTroTest.BackColor = Color.White;
            labelFennoTroTest.Location = new Point(15, 320);
            labelFennoTroTest.Name = "labelFennoTroTest";
            labelFennoTroTest.Size = new Size(34, 13);
            labelFennoTroTest.TabIndex = 37;
            labelFennoTroTest.Text = "Test: ";
            // 
            // buttonFennoTroTest
            // 
            buttonFennoTroTest.AutoSize = true;
            buttonFennoTroTest.BackColor = Color.White;
            buttonFennoTroTest.Image = Design.dialog_apply;
            buttonFennoTroTest.Location = new Point(330, 314);
            buttonFennoTroTest.Name = "buttonFennoTroTest";
            buttonFennoTroTest.Size = new Size(70, 24);
            buttonFennoTroTest.TabIndex = 36;
            buttonFennoTroTest.Text = "Test";
            buttonFennoTroTest.TextImageRelation = TextImageRelation.TextBeforeImage;
            buttonFennoTroTest.UseVisualStyleBackColor = false;
            buttonFennoTroTest.Click += buttonFennoTroTest_Click;
            // 
            // valueFennoTroValidation
            // 
            valueFennoTroValidation.BackColor = Color.White;
            valueFennoTroValidation.Location = new Point(165, 288);
            valueFennoTroValidation.Name = "valueFennoTroValidation";
            valueFennoTroValidation.PasswordChar = '●';
            valueFennoTroValidation.Size = new Size(235, 20);
            valueFennoTroValidation.TabIndex = 35;
            valueFennoTroValidation.Leave += valueFennoTroValidation_Leave;
            valueFennoTroValidation.Enter += valueFennoTroValidation_Enter;
            // 
            // valueFennoTroPassword
            // 
            valueFennoTroPassword.BackColor = Color.White;
            valueFennoTroPassword.ForeColor = Color.Black;
            valueFennoTroPassword.Location = new Point(165, 262);
            valueFennoTroPassword.Name = "valueFennoTroPassword";
            valueFennoTroPassword.PasswordChar = '●';
            valueFennoTroPassword.Size = new Size(235, 20);
            valueFennoTroPassword.TabIndex = 34;
            valueFennoTroPassword.Leave += valueFennoTroPassword_Leave;
            valueFennoTroPassword.Enter += valueFennoTroPassword_Enter;
            // 
            // labelFennoTroValidation
            // 
            labelFennoTroValidation.AutoSize = true;
            labelFennoTroValidation.BackColor = Color.White;
            labelFennoTroValidation.Location = new Point(15, 291);
            labelFennoTroValidation.Name = "labelFennoTroValidation";
            labelFennoTroValidation.Size = new Size(71, 13);
            labelFennoTroValidation.TabIndex = 33;
            labelFennoTroValidation.Text = "Confirmation: ";
            // 
            // labelFennoTroPassword
            // 
            labelFennoTroPassword.AutoSize = true;
            labelFennoTroPassword.BackColor = Color.White;
            labelFennoTroPassword.Location = new Point(15, 265);
            labelFennoTroPassword.Name = "labelFennoTroPassword";
            labelFennoTroPassword.Size = new Size(59, 13);
            labelFennoTroPassword.TabIndex = 32;
            labelFennoTroPassword.Text = "Password: ";
            // 
            // valueFennoTroUsername
            // 
            valueFennoTroUsername.BackColor = Color.White;
            valueFennoTroUsername.Location = new Point(165, 236);
            valueFennoTroUsername.Name = "valueFennoTroUsername";
            valueFennoTroUsername.Size = new Size(235, 20);
            valueFennoTroUsername.TabIndex = 31;
            // 
            // labelFennoTroUsername
            // 
            labelFennoTroUsername.AutoSize = true;
            labelFennoTroUsername.BackColor = Color.White;
            labelFennoTroUsername.Location = new Point(15, 239);
            labelFennoTroUsername.Name = "labelFennoTroUsername";
            labelFennoTroUsername.Size = new Size(61, 13);
            labelFennoTroUsername.TabIndex = 30;
            labelFennoTroUsername.Text = "Username: ";
            // 
            // buttoniDiscoverRefresh
            // 
            buttoniDiscoverRefresh.BackColor = Color.White;
            buttoniDiscoverRefresh.Cursor = Cursors.Hand;
            buttoniDiscoverRefresh.FlatAppearance.BorderSize = 0;
            buttoniDiscoverRefresh.FlatAppearance.MouseDownBackColor = Color.Transparent;
            buttoniDiscoverRefresh.FlatAppearance.MouseOverBackColor = Color.Transparent;
            buttoniDiscoverRefresh.FlatStyle = FlatStyle.Flat;
            buttoniDiscoverRefresh.Image = Design.ico_refresh;
            buttoniDiscoverRefresh.Location = new Point(378, 66);
            buttoniDiscoverRefresh.Name = "buttoniDiscoverRefresh";
            buttoniDiscoverRefresh.Size = new Size(26, 26);
            buttoniDiscoverRefresh.TabIndex = 29;
            buttoniDiscoverRefresh.UseVisualStyleBackColor = false;
            buttoniDiscoverRefresh.Click += buttoniDiscoverRefresh_Click;
            // 
            // valueFennoTroName
            // 
            valueFennoTroName.BackColor = Color.White;
            valueFennoTroName.FormattingEnabled = true;
            valueFennoTroName.Location = new Point(165, 69);
            valueFennoTroName.Name = "valueFennoTroName";
            valueFennoTroName.Size = new Size(208, 21);
            valueFennoTroName.TabIndex = 28;
            valueFennoTroName.SelectedIndexChanged += valueFennoTroName_SelectedIndexChanged;
            // 
            // labelFennoTroName
            // 
            labelFennoTroName.AutoSize = true;
            labelFennoTroName.BackColor = Color.White;
            labelFennoTroName.Location = new Point(15, 72);
            labelFennoTroName.Name = "labelFennoTroName";
            labelFennoTroName.Size = new Size(41, 13);
            labelFennoTroName.TabIndex = 27;
            labelFennoTroName.Text = "Name: ";
            // 
            // labelFennoTroAddress
            // 
            labelFennoTroAddress.AutoSize = true;
            labelFennoTroAddress.BackColor = Color.White;
            labelFennoTroAddress.Location = new Point(15, 43);
            labelFennoTroAddress.Name = "labelFennoTroAddress";
            labelFennoTroAddress.Size = new Size(51, 13);
            labelFennoTroAddress.TabIndex = 26;
            labelFennoTroAddress.Text = "Address: ";
            // 
            // valueFennoTroAddress
            // 
            valueFennoTroAddress.BackColor = Color.White;
            valueFennoTroAddress.Location = new Point(165, 43);
            valueFennoTroAddress.Name = "valueFennoTroAddress";
            valueFennoTroAddress.Size = new Size(235, 20);
            valueFennoTroAddress.TabIndex = 25;
            // 
            // radioPELRIMEXBoxiDiscover
            // 
            radioPELRIMEXBoxiDiscover.AutoSize = true;
            radioPELRIMEXBoxiDiscover.BackColor = Color.White;
            radioPELRIMEXBoxiDiscover.Location = new Point(331, 18);
            radioPELRIMEXBoxiDiscover.Name = "radioPELRIMEXBoxiDiscover";
            radioPELRIMEXBoxiDiscover.Size = new Size(69, 17);
            radioPELRIMEXBoxiDiscover.TabIndex = 24;
            radioPELRIMEXBoxiDiscover.TabStop = true;
            radioPELRIMEXBoxiDiscover.Text = "iDiscover";
            radioPELRIMEXBoxiDiscover.UseVisualStyleBackColor = false;
            radioPELRIMEXBoxiDiscover.CheckedChanged += radioPELRIMEXBoxiDiscover_CheckedChanged;
            // 
            // radioFennoTroManual
            // 
            radioFennoTroManual.AutoSize = true;
            radioFennoTroManual.BackColor = Color.White;
            radioFennoTroManual.Location = new Point(165, 18);
            radioFennoTroManual.Name = "radioFennoTroManual";
            radioFennoTroManual.Size = new Size(60, 17);
            radioFennoTroManual.TabIndex = 23;
            radioFennoTroManual.TabStop = true;
            radioFennoTroManual.Text = "Manual";
            radioFennoTroManual.UseVisualStyleBackColor = false;
            radioFennoTroManual.CheckedChanged += radioFennoTroManual_CheckedChanged;
            // 
            // labelFennoTroMode
            // 
            labelFennoTroMode.AutoSize = true;
            labelFennoTroMode.BackColor = Color.White;
            labelFennoTroMode.Location = new Point(15, 20);
            labelFennoTroMode.Name = "labelFennoTroMode";
            labelFennoTroMode.Size = new Size(85, 13);
            labelFennoTroMode.TabIndex = 22;
            labelFennoTroMode.Text = "Discover Mode: ";
            // 
            // panelFennotroTitle
            // 
            panelFennotroTitle.Controls.Add(titleLabelFennoTro);
            panelFennotroTitle.Dock = DockStyle.Top;
            roundedContainerProperties5.Angle = 0F;
            roundedContainerProperties5.ColorLeft = Color.White;
            roundedContainerProperties5.ColorRight = Color.FromArgb(250, 250, 250);
            roundedContainerProperties5.Enable = true;
            panelFennotroTitle.GradientInner = roundedContainerProperties5;
            panelFennotroTitle.Location = new Point(0, 0);
            panelFennotroTitle.Name = "panelFennotroTitle";
            panelFennotroTitle.Padding = new Padding(13, 1, 13, 1);
            roundedContainerProperties6.CornerSize = 13;
            roundedContainerProperties6.RectangleTopLeft = true;
            panelFennotroTitle.Rounds = roundedContainerProperties6;
            panelFennotroTitle.Size = new Size(560, 60);
            panelFennotroTitle.TabIndex = 8;
            // 
            // titleLabelFennoTro
            // 
            titleLabelFennoTro.BackColor = Color.Transparent;
            titleLabelFennoTro.Dock = DockStyle.Fill;
            titleLabelFennoTro.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabelFennoTro.ForeColor = Color.FromArgb(204, 0, 0);
            titleLabelFennoTro.Location = new Point(13, 1);
            titleLabelFennoTro.Name = "titleLabelFennoTro";
            titleLabelFennoTro.Size = new Size(534, 58);
            titleLabelFennoTro.TabIndex = 18;
            titleLabelFennoTro.Text = "FennoTro";
            titleLabelFennoTro.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelAliasMain
            // 
            panelAliasMain.Controls.Add(listViewAlias);
            panelAliasMain.Controls.Add(panelAliasOptions);
            panelAliasMain.Dock = DockStyle.Fill;
            roundedContainerProperties7.Angle = 0F;
            roundedContainerProperties7.ColorLeft = Color.White;
            roundedContainerProperties7.ColorRight = Color.Green;
            panelAliasMain.GradientInner = roundedContainerProperties7;
            panelAliasMain.Location = new Point(0, 92);
            panelAliasMain.Name = "panelAliasMain";
            panelAliasMain.Padding = new Padding(5);
            roundedContainerProperties8.CornerSize = 13;
            panelAliasMain.Rounds = roundedContainerProperties8;
            panelAliasMain.Size = new Size(433, 65);
            panelAliasMain.TabIndex = 6;
            // 
            // listViewAlias
            // 
            listViewAlias.AllowDrop = true;
            listViewAlias.Columns.AddRange(new ColumnHeader[] { ColumnAliasName, ColumnAliasLocalPath, ColumnAliasOptions, ColumnAliasProfiles });
            listViewAlias.Dock = DockStyle.Fill;
            listViewAlias.FullRowSelect = true;
            listViewAlias.Location = new Point(5, 5);
            listViewAlias.Name = "listViewAlias";
            listViewAlias.Size = new Size(423, 0);
            listViewAlias.SmallImageList = imageAlias;
            listViewAlias.TabIndex = 2;
            listViewAlias.UseCompatibleStateImageBehavior = false;
            listViewAlias.View = View.Details;
            listViewAlias.MouseDoubleClick += listViewAlias_MouseDoubleClick;
            listViewAlias.Resize += listViewAlias_Resize;
            listViewAlias.SelectedIndexChanged += listViewAlias_SelectedIndexChanged;
            listViewAlias.DragDrop += listViewAlias_DragDrop;
            listViewAlias.DragEnter += listViewAlias_DragEnter;
            // 
            // ColumnAliasName
            // 
            ColumnAliasName.Text = "Name";
            ColumnAliasName.Width = 100;
            // 
            // ColumnAliasLocalPath
            // 
            ColumnAliasLocalPath.Text = "Local Path";
            ColumnAliasLocalPath.Width = 200;
            // 
            // ColumnAliasOptions
            // 
            ColumnAliasOptions.Text = "Options";
            ColumnAliasOptions.Width = 100;
            // 
            // ColumnAliasProfiles
            // 
            ColumnAliasProfiles.Text = "Profiles";
            ColumnAliasProfiles.Width = 150;
            // 
            // panelAliasOptions
            // 
            panelAliasOptions.BackColor = Color.Transparent;
            panelAliasOptions.Controls.Add(checkAliasShadowCopy);
            panelAliasOptions.Controls.Add(buttonAliasPostCancel);
            panelAliasOptions.Controls.Add(buttonAliasPreCancel);
            panelAliasOptions.Controls.Add(labelAliasPostScript);
            panelAliasOptions.Controls.Add(labelAliasPreScript);
            panelAliasOptions.Controls.Add(buttonAliasPostScript);
            panelAliasOptions.Controls.Add(buttonAliasPreScript);
            panelAliasOptions.Controls.Add(valueAliasPostScript);
            panelAliasOptions.Controls.Add(valueAliasPreScript);
            panelAliasOptions.Controls.Add(checkAliasProfile4);
            panelAliasOptions.Controls.Add(checkAliasProfile3);
            panelAliasOptions.Controls.Add(checkAliasProfile2);
            panelAliasOptions.Controls.Add(checkAliasProfile1);
            panelAliasOptions.Controls.Add(checkAliasEncryption);
            panelAliasOptions.Controls.Add(checkAliasCompresioning);
            panelAliasOptions.Controls.Add(checkAliasVersioning);
            panelAliasOptions.Dock = DockStyle.Bottom;
            panelAliasOptions.ForeColor = Color.Black;
            panelAliasOptions.Location = new Point(5, -63);
            panelAliasOptions.Name = "panelAliasOptions";
            panelAliasOptions.Size = new Size(423, 123);
            panelAliasOptions.TabIndex = 3;
            // 
            // checkAliasShadowCopy
            // 
            checkAliasShadowCopy.AutoSize = true;
            checkAliasShadowCopy.Location = new Point(204, 36);
            checkAliasShadowCopy.Name = "checkAliasShadowCopy";
            checkAliasShadowCopy.Padding = new Padding(3);
            checkAliasShadowCopy.Size = new Size(104, 23);
            checkAliasShadowCopy.TabIndex = 17;
            checkAliasShadowCopy.Text = "Copy Open File";
            checkAliasShadowCopy.UseVisualStyleBackColor = true;
            checkAliasShadowCopy.CheckedChanged += AliasOptionsCheckedChanged;
            // 
            // buttonAliasPostCancel
            // 
            buttonAliasPostCancel.FlatAppearance.BorderColor = Color.White;
            buttonAliasPostCancel.FlatAppearance.BorderSize = 0;
            buttonAliasPostCancel.FlatAppearance.CheckedBackColor = Color.White;
            buttonAliasPostCancel.FlatAppearance.MouseDownBackColor = Color.White;
            buttonAliasPostCancel.FlatAppearance.MouseOverBackColor = Color.White;
            buttonAliasPostCancel.Location = new Point(522, 93);
            buttonAliasPostCancel.Name = "buttonAliasPostCancel";
            buttonAliasPostCancel.Size = new Size(25, 20);
            buttonAliasPostCancel.TabIndex = 16;
            buttonAliasPostCancel.Text = "X";
            buttonAliasPostCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolInfo.SetToolTip(buttonAliasPostCancel, "Delete Post-backup script");
            buttonAliasPostCancel.UseVisualStyleBackColor = true;
            buttonAliasPostCancel.Click += buttonAliasPostCancel_Click;
            // 
            // buttonAliasPreCancel
            // 
            buttonAliasPreCancel.FlatAppearance.BorderColor = Color.White;
            buttonAliasPreCancel.FlatAppearance.BorderSize = 0;
            buttonAliasPreCancel.FlatAppearance.CheckedBackColor = Color.White;
            buttonAliasPreCancel.FlatAppearance.MouseDownBackColor = Color.White;
            buttonAliasPreCancel.FlatAppearance.MouseOverBackColor = Color.White;
            buttonAliasPreCancel.Location = new Point(522, 69);
            buttonAliasPreCancel.Name = "buttonAliasPreCancel";
            buttonAliasPreCancel.Size = new Size(25, 20);
            buttonAliasPreCancel.TabIndex = 15;
            buttonAliasPreCancel.Text = "X";
            toolInfo.SetToolTip(buttonAliasPreCancel, "Delete Pre-backup script");
            buttonAliasPreCancel.UseVisualStyleBackColor = true;
            buttonAliasPreCancel.Click += buttonAliasPreCancel_Click;
            // 
            // labelAliasPostScript
            // 
            labelAliasPostScript.AutoSize = true;
            labelAliasPostScript.Location = new Point(3, 95);
            labelAliasPostScript.Name = "labelAliasPostScript";
            labelAliasPostScript.Size = new Size(98, 13);
            labelAliasPostScript.TabIndex = 14;
            labelAliasPostScript.Text = "Post-backup script:";
            // 
            // labelAliasPreScript
            // 
            labelAliasPreScript.AutoSize = true;
            labelAliasPreScript.Location = new Point(3, 72);
            labelAliasPreScript.Name = "labelAliasPreScript";
            labelAliasPreScript.Size = new Size(93, 13);
            labelAliasPreScript.TabIndex = 13;
            labelAliasPreScript.Text = "Pre-backup script:";
            // 
            // buttonAliasPostScript
            // 
            buttonAliasPostScript.FlatAppearance.BorderColor = Color.White;
            buttonAliasPostScript.FlatAppearance.BorderSize = 0;
            buttonAliasPostScript.FlatAppearance.CheckedBackColor = Color.White;
            buttonAliasPostScript.FlatAppearance.MouseDownBackColor = Color.White;
            buttonAliasPostScript.FlatAppearance.MouseOverBackColor = Color.White;
            buttonAliasPostScript.Location = new Point(491, 93);
            buttonAliasPostScript.Name = "buttonAliasPostScript";
            buttonAliasPostScript.Size = new Size(25, 20);
            buttonAliasPostScript.TabIndex = 12;
            buttonAliasPostScript.Text = "...";
            toolInfo.SetToolTip(buttonAliasPostScript, "Select Post-backup script");
            buttonAliasPostScript.UseVisualStyleBackColor = true;
            buttonAliasPostScript.Click += buttonAliasPostScript_Click;
            // 
            // buttonAliasPreScript
            // 
            buttonAliasPreScript.FlatAppearance.BorderColor = Color.White;
            buttonAliasPreScript.FlatAppearance.BorderSize = 0;
            buttonAliasPreScript.FlatAppearance.CheckedBackColor = Color.White;
            buttonAliasPreScript.FlatAppearance.MouseDownBackColor = Color.White;
            buttonAliasPreScript.FlatAppearance.MouseOverBackColor = Color.White;
            buttonAliasPreScript.Location = new Point(491, 69);
            buttonAliasPreScript.Name = "buttonAliasPreScript";
            buttonAliasPreScript.Size = new Size(25, 20);
            buttonAliasPreScript.TabIndex = 11;
            buttonAliasPreScript.Text = "...";
            toolInfo.SetToolTip(buttonAliasPreScript, "Select Pre-backup script");
            buttonAliasPreScript.UseVisualStyleBackColor = true;
            buttonAliasPreScript.Click += buttonAliasPreScript_Click;
            // 
            // valueAliasPostScript
            // 
            valueAliasPostScript.BackColor = SystemColors.Window;
            valueAliasPostScript.Location = new Point(114, 92);
            valueAliasPostScript.Name = "valueAliasPostScript";
            valueAliasPostScript.ReadOnly = true;
            valueAliasPostScript.Size = new Size(372, 20);
            valueAliasPostScript.TabIndex = 10;
            // 
            // valueAliasPreScript
            // 
            valueAliasPreScript.BackColor = SystemColors.Window;
            valueAliasPreScript.Location = new Point(114, 69);
            valueAliasPreScript.Name = "valueAliasPreScript";
            valueAliasPreScript.ReadOnly = true;
            valueAliasPreScript.Size = new Size(372, 20);
            valueAliasPreScript.TabIndex = 9;
            // 
            // checkAliasProfile4
            // 
            checkAliasProfile4.AutoSize = true;
            checkAliasProfile4.Location = new Point(109, 36);
            checkAliasProfile4.Name = "checkAliasProfile4";
            checkAliasProfile4.Padding = new Padding(3);
            checkAliasProfile4.Size = new Size(67, 23);
            checkAliasProfile4.TabIndex = 6;
            checkAliasProfile4.Text = "Profile4";
            checkAliasProfile4.TextImageRelation = TextImageRelation.TextBeforeImage;
            checkAliasProfile4.UseVisualStyleBackColor = true;
            checkAliasProfile4.CheckedChanged += AliasOptionsCheckedChanged;
            // 
            // checkAliasProfile3
            // 
            checkAliasProfile3.AutoSize = true;
            checkAliasProfile3.Location = new Point(109, 7);
            checkAliasProfile3.Name = "checkAliasProfile3";
            checkAliasProfile3.Padding = new Padding(3);
            checkAliasProfile3.Size = new Size(67, 23);
            checkAliasProfile3.TabIndex = 5;
            checkAliasProfile3.Text = "Profile3";
            checkAliasProfile3.TextImageRelation = TextImageRelation.TextBeforeImage;
            checkAliasProfile3.UseVisualStyleBackColor = true;
            checkAliasProfile3.CheckedChanged += AliasOptionsCheckedChanged;
            // 
            // checkAliasProfile2
            // 
            checkAliasProfile2.AutoSize = true;
            checkAliasProfile2.Location = new Point(14, 36);
            checkAliasProfile2.Name = "checkAliasProfile2";
            checkAliasProfile2.Padding = new Padding(3);
            checkAliasProfile2.Size = new Size(67, 23);
            checkAliasProfile2.TabIndex = 4;
            checkAliasProfile2.Text = "Profile2";
            checkAliasProfile2.TextImageRelation = TextImageRelation.TextBeforeImage;
            checkAliasProfile2.UseVisualStyleBackColor = true;
            checkAliasProfile2.CheckedChanged += AliasOptionsCheckedChanged;
            // 
            // checkAliasProfile1
            // 
            checkAliasProfile1.AutoSize = true;
            checkAliasProfile1.ImageAlign = ContentAlignment.MiddleRight;
            checkAliasProfile1.Location = new Point(14, 7);
            checkAliasProfile1.Name = "checkAliasProfile1";
            checkAliasProfile1.Padding = new Padding(3);
            checkAliasProfile1.Size = new Size(67, 23);
            checkAliasProfile1.TabIndex = 3;
            checkAliasProfile1.Text = "Profile1";
            checkAliasProfile1.TextImageRelation = TextImageRelation.TextBeforeImage;
            checkAliasProfile1.UseVisualStyleBackColor = true;
            checkAliasProfile1.CheckedChanged += AliasOptionsCheckedChanged;
            // 
            // checkAliasEncryption
            // 
            checkAliasEncryption.AutoSize = true;
            checkAliasEncryption.Location = new Point(364, 36);
            checkAliasEncryption.Name = "checkAliasEncryption";
            checkAliasEncryption.Padding = new Padding(3);
            checkAliasEncryption.Size = new Size(82, 23);
            checkAliasEncryption.TabIndex = 2;
            checkAliasEncryption.Text = "Encryption";
            checkAliasEncryption.UseVisualStyleBackColor = true;
            checkAliasEncryption.CheckedChanged += AliasOptionsCheckedChanged;
            // 
            // checkAliasCompresioning
            // 
            checkAliasCompresioning.AutoSize = true;
            checkAliasCompresioning.Location = new Point(364, 7);
            checkAliasCompresioning.Name = "checkAliasCompresioning";
            checkAliasCompresioning.Padding = new Padding(3);
            checkAliasCompresioning.Size = new Size(92, 23);
            checkAliasCompresioning.TabIndex = 1;
            checkAliasCompresioning.Text = "Compression";
            checkAliasCompresioning.UseVisualStyleBackColor = true;
            checkAliasCompresioning.CheckedChanged += AliasOptionsCheckedChanged;
            // 
            // checkAliasVersioning
            // 
            checkAliasVersioning.AutoSize = true;
            checkAliasVersioning.Location = new Point(204, 7);
            checkAliasVersioning.Name = "checkAliasVersioning";
            checkAliasVersioning.Padding = new Padding(3);
            checkAliasVersioning.Size = new Size(81, 23);
            checkAliasVersioning.TabIndex = 0;
            checkAliasVersioning.Text = "Versioning";
            checkAliasVersioning.UseVisualStyleBackColor = true;
            checkAliasVersioning.CheckedChanged += AliasOptionsCheckedChanged;
            // 
            // panelAliasTools
            // 
            panelAliasTools.Controls.Add(buttonAliasDropZone);
            panelAliasTools.Controls.Add(buttonAliasAddShare);
            panelAliasTools.Controls.Add(buttonAliasAddFiles);
            panelAliasTools.Controls.Add(buttonAliasRemove);
            panelAliasTools.Controls.Add(buttonAliasAddFolder);
            panelAliasTools.Dock = DockStyle.Top;
            roundedContainerProperties9.Angle = 90F;
            roundedContainerProperties9.ColorLeft = Color.White;
            roundedContainerProperties9.ColorRight = Color.FromArgb(198, 198, 198);
            roundedContainerProperties9.Enable = true;
            panelAliasTools.GradientInner = roundedContainerProperties9;
            panelAliasTools.Location = new Point(0, 60);
            panelAliasTools.Name = "panelAliasTools";
            panelAliasTools.Padding = new Padding(13, 4, 13, 4);
            roundedContainerProperties10.CornerSize = 13;
            panelAliasTools.Rounds = roundedContainerProperties10;
            panelAliasTools.Size = new Size(433, 32);
            panelAliasTools.TabIndex = 5;
            // 
            // buttonAliasDropZone
            // 
            buttonAliasDropZone.AutoSize = true;
            buttonAliasDropZone.BackColor = Color.Transparent;
            buttonAliasDropZone.Dock = DockStyle.Left;
            buttonAliasDropZone.FlatAppearance.BorderColor = Color.White;
            buttonAliasDropZone.FlatAppearance.BorderSize = 0;
            buttonAliasDropZone.FlatAppearance.CheckedBackColor = Color.White;
            buttonAliasDropZone.FlatAppearance.MouseDownBackColor = Color.White;
            buttonAliasDropZone.FlatAppearance.MouseOverBackColor = Color.White;
            buttonAliasDropZone.FlatStyle = FlatStyle.Flat;
            buttonAliasDropZone.Image = Design.edit_copy;
            buttonAliasDropZone.Location = new Point(286, 4);
            buttonAliasDropZone.Name = "buttonAliasDropZone";
            buttonAliasDropZone.Size = new Size(94, 24);
            buttonAliasDropZone.TabIndex = 4;
            buttonAliasDropZone.Text = "Drop Zone";
            buttonAliasDropZone.TextImageRelation = TextImageRelation.TextBeforeImage;
            buttonAliasDropZone.UseVisualStyleBackColor = false;
            buttonAliasDropZone.Click += buttonAliasDropZone_Click;
            // 
            // buttonAliasAddShare
            // 
            buttonAliasAddShare.BackColor = Color.Transparent;
            buttonAliasAddShare.Dock = DockStyle.Left;
            buttonAliasAddShare.FlatAppearance.BorderColor = Color.White;
            buttonAliasAddShare.FlatAppearance.BorderSize = 0;
            buttonAliasAddShare.FlatAppearance.MouseDownBackColor = Color.White;
            buttonAliasAddShare.FlatAppearance.MouseOverBackColor = Color.White;
            buttonAliasAddShare.FlatStyle = FlatStyle.Flat;
            buttonAliasAddShare.Image = Design.add_sharer16;
            buttonAliasAddShare.Location = new Point(191, 4);
            buttonAliasAddShare.Name = "buttonAliasAddShare";
            buttonAliasAddShare.Size = new Size(95, 24);
            buttonAliasAddShare.TabIndex = 7;
            buttonAliasAddShare.Text = "Add Share";
            buttonAliasAddShare.TextImageRelation = TextImageRelation.TextBeforeImage;
            buttonAliasAddShare.UseVisualStyleBackColor = false;
            buttonAliasAddShare.Click += buttonAliasAddShare_Click;
            // 
            // buttonAliasAddFiles
            // 
            buttonAliasAddFiles.AutoSize = true;
            buttonAliasAddFiles.BackColor = Color.Transparent;
            buttonAliasAddFiles.Dock = DockStyle.Left;
            buttonAliasAddFiles.FlatAppearance.BorderColor = Color.White;
            buttonAliasAddFiles.FlatAppearance.BorderSize = 0;
            buttonAliasAddFiles.FlatAppearance.CheckedBackColor = Color.White;
            buttonAliasAddFiles.FlatAppearance.MouseDownBackColor = Color.White;
            buttonAliasAddFiles.FlatAppearance.MouseOverBackColor = Color.White;
            buttonAliasAddFiles.FlatStyle = FlatStyle.Flat;
            buttonAliasAddFiles.Image = Design.document_new;
            buttonAliasAddFiles.Location = new Point(108, 4);
            buttonAliasAddFiles.Name = "buttonAliasAddFiles";
            buttonAliasAddFiles.Size = new Size(83, 24);
            buttonAliasAddFiles.TabIndex = 6;
            buttonAliasAddFiles.Text = "Add Files";
            buttonAliasAddFiles.TextImageRelation = TextImageRelation.TextBeforeImage;
            buttonAliasAddFiles.UseVisualStyleBackColor = false;
            buttonAliasAddFiles.Click += buttonAliasAddFiles_Click;
            // 
            // buttonAliasRemove
            // 
            buttonAliasRemove.AutoSize = true;
            buttonAliasRemove.BackColor = Color.Transparent;
            buttonAliasRemove.Dock = DockStyle.Right;
            buttonAliasRemove.FlatAppearance.BorderColor = Color.White;
            buttonAliasRemove.FlatAppearance.BorderSize = 0;
            buttonAliasRemove.FlatAppearance.CheckedBackColor = Color.White;
            buttonAliasRemove.FlatAppearance.MouseDownBackColor = Color.White;
            buttonAliasRemove.FlatAppearance.MouseOverBackColor = Color.White;
            buttonAliasRemove.FlatStyle = FlatStyle.Flat;
            buttonAliasRemove.Image = Design.remove;
            buttonAliasRemove.Location = new Point(340, 4);
            buttonAliasRemove.Name = "buttonAliasRemove";
            buttonAliasRemove.Size = new Size(80, 24);
            buttonAliasRemove.TabIndex = 5;
            buttonAliasRemove.Text = "Remove";
            buttonAliasRemove.TextImageRelation = TextImageRelation.TextBeforeImage;
            buttonAliasRemove.UseVisualStyleBackColor = false;
            buttonAliasRemove.Click += buttonAliasRemove_Click;
            // 
            // buttonAliasAddFolder
            // 
            buttonAliasAddFolder.AutoSize = true;
            buttonAliasAddFolder.BackColor = Color.Transparent;
            buttonAliasAddFolder.Dock = DockStyle.Left;
            buttonAliasAddFolder.FlatAppearance.BorderColor = Color.White;
            buttonAliasAddFolder.FlatAppearance.BorderSize = 0;
            buttonAliasAddFolder.FlatAppearance.CheckedBackColor = Color.White;
            buttonAliasAddFolder.FlatAppearance.MouseDownBackColor = Color.White;
            buttonAliasAddFolder.FlatAppearance.MouseOverBackColor = Color.White;
            buttonAliasAddFolder.FlatStyle = FlatStyle.Flat;
            buttonAliasAddFolder.Image = Design.folder_new;
            buttonAliasAddFolder.Location = new Point(13, 4);
            buttonAliasAddFolder.Name = "buttonAliasAddFolder";
            buttonAliasAddFolder.Size = new Size(95, 24);
            buttonAliasAddFolder.TabIndex = 1;
            buttonAliasAddFolder.Text = "Add Folder";
            buttonAliasAddFolder.TextImageRelation = TextImageRelation.TextBeforeImage;
            buttonAliasAddFolder.UseVisualStyleBackColor = false;
            buttonAliasAddFolder.Click += buttonAliasAddFolder_Click;
            // 
            // panelAliasTitle
            // 
            panelAliasTitle.Controls.Add(titleLabelAlias);
            panelAliasTitle.Dock = DockStyle.Top;
            roundedContainerProperties11.Angle = 0F;
            roundedContainerProperties11.ColorLeft = Color.White;
            roundedContainerProperties11.ColorRight = Color.Black;
            panelAliasTitle.GradientInner = roundedContainerProperties11;
            panelAliasTitle.Location = new Point(0, 0);
            panelAliasTitle.Name = "panelAliasTitle";
            panelAliasTitle.Padding = new Padding(13, 1, 13, 1);
            roundedContainerProperties12.CornerSize = 13;
            roundedContainerProperties12.RectangleTopLeft = true;
            panelAliasTitle.Rounds = roundedContainerProperties12;
            panelAliasTitle.Size = new Size(433, 60);
            panelAliasTitle.TabIndex = 4;
            // 
            // titleLabelAlias
            // 
            titleLabelAlias.BackColor = Color.Transparent;
            titleLabelAlias.Dock = DockStyle.Fill;
            titleLabelAlias.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabelAlias.ForeColor = Color.FromArgb(204, 0, 0);
            titleLabelAlias.Location = new Point(13, 1);
            titleLabelAlias.Name = "titleLabelAlias";
            titleLabelAlias.Size = new Size(407, 58);
            titleLabelAlias.TabIndex = 1;
            titleLabelAlias.Text = "Data to backup";
            titleLabelAlias.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelScheduleFill
            // 
            panelScheduleFill.BackColorInner = Color.FromArgb(102, 102, 102);
            panelScheduleFill.Dock = DockStyle.Fill;
            roundedContainerProperties13.Angle = 0F;
            roundedContainerProperties13.ColorLeft = Color.White;
            roundedContainerProperties13.ColorRight = Color.Black;
            panelScheduleFill.GradientInner = roundedContainerProperties13;
            panelScheduleFill.Location = new Point(0, 592);
            panelScheduleFill.Name = "panelScheduleFill";
            roundedContainerProperties14.CornerSize = 13;
            roundedContainerProperties14.RectangleTopRight = true;
            panelScheduleFill.Rounds = roundedContainerProperties14;
            panelScheduleFill.Size = new Size(183, 0);
            panelScheduleFill.TabIndex = 10;
            // 
            // panelSchedule4Main
            // 
            panelSchedule4Main.Controls.Add(checkProfileShutdown4);
            panelSchedule4Main.Controls.Add(labelProfileShutdown4);
            panelSchedule4Main.Controls.Add(valueProfileNext4);
            panelSchedule4Main.Controls.Add(labelProfileNext4);
            panelSchedule4Main.Controls.Add(valueProfileHour4);
            panelSchedule4Main.Controls.Add(labelProfileHour4);
            panelSchedule4Main.Controls.Add(valueProfileFrequency4);
            panelSchedule4Main.Controls.Add(labelProfileFrequency4);
            panelSchedule4Main.Controls.Add(labelProfileName4);
            panelSchedule4Main.Controls.Add(valueProfileName4);
            panelSchedule4Main.Controls.Add(labelProfileSchedule4);
            panelSchedule4Main.Controls.Add(checkProfileSchedule4);
            panelSchedule4Main.Dock = DockStyle.Top;
            roundedContainerProperties15.Angle = 0F;
            roundedContainerProperties15.ColorLeft = Color.White;
            roundedContainerProperties15.ColorRight = Color.Black;
            panelSchedule4Main.GradientInner = roundedContainerProperties15;
            panelSchedule4Main.Location = new Point(0, 472);
            panelSchedule4Main.Name = "panelSchedule4Main";
            roundedContainerProperties16.CornerSize = 13;
            roundedContainerProperties16.RectangleBottomRight = true;
            panelSchedule4Main.Rounds = roundedContainerProperties16;
            panelSchedule4Main.Size = new Size(183, 120);
            panelSchedule4Main.TabIndex = 7;
            // 
            // checkProfileShutdown4
            // 
            checkProfileShutdown4.AutoSize = true;
            checkProfileShutdown4.BackColor = Color.White;
            checkProfileShutdown4.Location = new Point(119, 94);
            checkProfileShutdown4.Name = "checkProfileShutdown4";
            checkProfileShutdown4.Size = new Size(59, 17);
            checkProfileShutdown4.TabIndex = 36;
            checkProfileShutdown4.Text = "Enable";
            checkProfileShutdown4.UseVisualStyleBackColor = false;
            // 
            // labelProfileShutdown4
            // 
            labelProfileShutdown4.AutoSize = true;
            labelProfileShutdown4.BackColor = Color.White;
            labelProfileShutdown4.Location = new Point(15, 95);
            labelProfileShutdown4.Name = "labelProfileShutdown4";
            labelProfileShutdown4.Size = new Size(61, 13);
            labelProfileShutdown4.TabIndex = 35;
            labelProfileShutdown4.Text = "Shutdown: ";
            // 
            // valueProfileNext4
            // 
            valueProfileNext4.AutoSize = true;
            valueProfileNext4.BackColor = Color.White;
            valueProfileNext4.Location = new Point(358, 72);
            valueProfileNext4.Name = "valueProfileNext4";
            valueProfileNext4.Size = new Size(90, 13);
            valueProfileNext4.TabIndex = 26;
            valueProfileNext4.Text = "valueProfileNext4";
            // 
            // labelProfileNext4
            // 
            labelProfileNext4.AutoSize = true;
            labelProfileNext4.BackColor = Color.White;
            labelProfileNext4.Location = new Point(14, 72);
            labelProfileNext4.Name = "labelProfileNext4";
            labelProfileNext4.Size = new Size(71, 13);
            labelProfileNext4.TabIndex = 25;
            labelProfileNext4.Text = "Next backup:";
            // 
            // valueProfileHour4
            // 
            valueProfileHour4.BackColor = Color.White;
            valueProfileHour4.FormattingEnabled = true;
            valueProfileHour4.Location = new Point(360, 43);
            valueProfileHour4.Name = "valueProfileHour4";
            valueProfileHour4.Size = new Size(180, 21);
            valueProfileHour4.TabIndex = 24;
            valueProfileHour4.TextChanged += valueProfileHour4_TextChanged;
            // 
            // labelProfileHour4
            // 
            labelProfileHour4.AutoSize = true;
            labelProfileHour4.BackColor = Color.White;
            labelProfileHour4.Location = new Point(291, 46);
            labelProfileHour4.Name = "labelProfileHour4";
            labelProfileHour4.Size = new Size(33, 13);
            labelProfileHour4.TabIndex = 23;
            labelProfileHour4.Text = "Hour:";
            // 
            // valueProfileFrequency4
            // 
            valueProfileFrequency4.BackColor = Color.White;
            valueProfileFrequency4.FormattingEnabled = true;
            valueProfileFrequency4.Location = new Point(361, 18);
            valueProfileFrequency4.Name = "valueProfileFrequency4";
            valueProfileFrequency4.Size = new Size(180, 21);
            valueProfileFrequency4.TabIndex = 22;
            valueProfileFrequency4.SelectedIndexChanged += valueProfileFrequency4_SelectedIndexChanged;
            // 
            // labelProfileFrequency4
            // 
            labelProfileFrequency4.AutoSize = true;
            labelProfileFrequency4.BackColor = Color.White;
            labelProfileFrequency4.Location = new Point(291, 21);
            labelProfileFrequency4.Name = "labelProfileFrequency4";
            labelProfileFrequency4.Size = new Size(60, 13);
            labelProfileFrequency4.TabIndex = 21;
            labelProfileFrequency4.Text = "Frequency:";
            // 
            // labelProfileName4
            // 
            labelProfileName4.AutoSize = true;
            labelProfileName4.BackColor = Color.White;
            labelProfileName4.Location = new Point(14, 46);
            labelProfileName4.Name = "labelProfileName4";
            labelProfileName4.Size = new Size(38, 13);
            labelProfileName4.TabIndex = 18;
            labelProfileName4.Text = "Name:";
            // 
            // valueProfileName4
            // 
            valueProfileName4.BackColor = Color.White;
            valueProfileName4.Location = new Point(119, 42);
            valueProfileName4.Name = "valueProfileName4";
            valueProfileName4.Size = new Size(165, 20);
            valueProfileName4.TabIndex = 20;
            // 
            // labelProfileSchedule4
            // 
            labelProfileSchedule4.AutoSize = true;
            labelProfileSchedule4.BackColor = Color.White;
            labelProfileSchedule4.Location = new Point(14, 20);
            labelProfileSchedule4.Name = "labelProfileSchedule4";
            labelProfileSchedule4.Size = new Size(58, 13);
            labelProfileSchedule4.TabIndex = 19;
            labelProfileSchedule4.Text = "Schedule: ";
            // 
            // checkProfileSchedule4
            // 
            checkProfileSchedule4.AutoSize = true;
            checkProfileSchedule4.BackColor = Color.White;
            checkProfileSchedule4.Location = new Point(119, 19);
            checkProfileSchedule4.Name = "checkProfileSchedule4";
            checkProfileSchedule4.Size = new Size(59, 17);
            checkProfileSchedule4.TabIndex = 17;
            checkProfileSchedule4.Text = "Enable";
            checkProfileSchedule4.UseVisualStyleBackColor = false;
            checkProfileSchedule4.CheckedChanged += checkProfileSchedule4_CheckedChanged;
            // 
            // panelSchedule4Title
            // 
            panelSchedule4Title.BackColor = Color.Black;
            panelSchedule4Title.Controls.Add(labelSchedule4Title);
            panelSchedule4Title.Dock = DockStyle.Top;
            panelSchedule4Title.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            panelSchedule4Title.ForeColor = Color.White;
            roundedContainerProperties17.Angle = 0F;
            roundedContainerProperties17.ColorLeft = Color.FromArgb(48, 48, 48);
            roundedContainerProperties17.ColorRight = Color.FromArgb(153, 153, 153);
            roundedContainerProperties17.Enable = true;
            panelSchedule4Title.GradientInner = roundedContainerProperties17;
            panelSchedule4Title.Location = new Point(0, 444);
            panelSchedule4Title.Name = "panelSchedule4Title";
            panelSchedule4Title.Padding = new Padding(13, 0, 0, 0);
            roundedContainerProperties18.CornerSize = 13;
            panelSchedule4Title.Rounds = roundedContainerProperties18;
            panelSchedule4Title.Size = new Size(183, 28);
            panelSchedule4Title.TabIndex = 6;
            // 
            // labelSchedule4Title
            // 
            labelSchedule4Title.BackColor = Color.Transparent;
            labelSchedule4Title.Dock = DockStyle.Fill;
            labelSchedule4Title.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelSchedule4Title.Location = new Point(13, 0);
            labelSchedule4Title.Name = "labelSchedule4Title";
            labelSchedule4Title.Size = new Size(170, 28);
            labelSchedule4Title.TabIndex = 0;
            labelSchedule4Title.Text = "Profile 4";
            labelSchedule4Title.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelSchedule3Main
            // 
            panelSchedule3Main.Controls.Add(checkProfileShutdown3);
            panelSchedule3Main.Controls.Add(labelProfileShutdown3);
            panelSchedule3Main.Controls.Add(valueProfileNext3);
            panelSchedule3Main.Controls.Add(labelProfileNext3);
            panelSchedule3Main.Controls.Add(valueProfileHour3);
            panelSchedule3Main.Controls.Add(labelProfileHour3);
            panelSchedule3Main.Controls.Add(valueProfileFrequency3);
            panelSchedule3Main.Controls.Add(labelProfileFrequency3);
            panelSchedule3Main.Controls.Add(labelProfileName3);
            panelSchedule3Main.Controls.Add(valueProfileName3);
            panelSchedule3Main.Controls.Add(labelProfileSchedule3);
            panelSchedule3Main.Controls.Add(checkProfileSchedule3);
            panelSchedule3Main.Dock = DockStyle.Top;
            roundedContainerProperties19.Angle = 0F;
            roundedContainerProperties19.ColorLeft = Color.White;
            roundedContainerProperties19.ColorRight = Color.Black;
            panelSchedule3Main.GradientInner = roundedContainerProperties19;
            panelSchedule3Main.Location = new Point(0, 324);
            panelSchedule3Main.Name = "panelSchedule3Main";
            roundedContainerProperties20.CornerSize = 13;
            panelSchedule3Main.Rounds = roundedContainerProperties20;
            panelSchedule3Main.Size = new Size(183, 120);
            panelSchedule3Main.TabIndex = 5;
            // 
            // checkProfileShutdown3
            // 
            checkProfileShutdown3.AutoSize = true;
            checkProfileShutdown3.BackColor = Color.White;
            checkProfileShutdown3.Location = new Point(119, 89);
            checkProfileShutdown3.Name = "checkProfileShutdown3";
            checkProfileShutdown3.Size = new Size(59, 17);
            checkProfileShutdown3.TabIndex = 34;
            checkProfileShutdown3.Text = "Enable";
            checkProfileShutdown3.UseVisualStyleBackColor = false;
            // 
            // labelProfileShutdown3
            // 
            labelProfileShutdown3.AutoSize = true;
            labelProfileShutdown3.BackColor = Color.White;
            labelProfileShutdown3.Location = new Point(15, 90);
            labelProfileShutdown3.Name = "labelProfileShutdown3";
            labelProfileShutdown3.Size = new Size(61, 13);
            labelProfileShutdown3.TabIndex = 33;
            labelProfileShutdown3.Text = "Shutdown: ";
            // 
            // valueProfileNext3
            // 
            valueProfileNext3.AutoSize = true;
            valueProfileNext3.BackColor = Color.White;
            valueProfileNext3.Location = new Point(358, 66);
            valueProfileNext3.Name = "valueProfileNext3";
            valueProfileNext3.Size = new Size(90, 13);
            valueProfileNext3.TabIndex = 26;
            valueProfileNext3.Text = "valueProfileNext3";
            // 
            // labelProfileNext3
            // 
            labelProfileNext3.AutoSize = true;
            labelProfileNext3.BackColor = Color.White;
            labelProfileNext3.Location = new Point(14, 66);
            labelProfileNext3.Name = "labelProfileNext3";
            labelProfileNext3.Size = new Size(71, 13);
            labelProfileNext3.TabIndex = 25;
            labelProfileNext3.Text = "Next backup:";
            // 
            // valueProfileHour3
            // 
            valueProfileHour3.BackColor = Color.White;
            valueProfileHour3.FormattingEnabled = true;
            valueProfileHour3.Location = new Point(360, 39);
            valueProfileHour3.Name = "valueProfileHour3";
            valueProfileHour3.Size = new Size(180, 21);
            valueProfileHour3.TabIndex = 24;
            valueProfileHour3.TextChanged += valueProfileHour3_TextChanged;
            // 
            // labelProfileHour3
            // 
            labelProfileHour3.AutoSize = true;
            labelProfileHour3.BackColor = Color.White;
            labelProfileHour3.Location = new Point(291, 42);
            labelProfileHour3.Name = "labelProfileHour3";
            labelProfileHour3.Size = new Size(33, 13);
            labelProfileHour3.TabIndex = 23;
            labelProfileHour3.Text = "Hour:";
            // 
            // valueProfileFrequency3
            // 
            valueProfileFrequency3.BackColor = Color.White;
            valueProfileFrequency3.FormattingEnabled = true;
            valueProfileFrequency3.Location = new Point(361, 15);
            valueProfileFrequency3.Name = "valueProfileFrequency3";
            valueProfileFrequency3.Size = new Size(180, 21);
            valueProfileFrequency3.TabIndex = 22;
            valueProfileFrequency3.SelectedIndexChanged += valueProfileFrequency3_SelectedIndexChanged;
            // 
            // labelProfileFrequency3
            // 
            labelProfileFrequency3.AutoSize = true;
            labelProfileFrequency3.BackColor = Color.White;
            labelProfileFrequency3.Location = new Point(291, 18);
            labelProfileFrequency3.Name = "labelProfileFrequency3";
            labelProfileFrequency3.Size = new Size(60, 13);
            labelProfileFrequency3.TabIndex = 21;
            labelProfileFrequency3.Text = "Frequency:";
            // 
            // labelProfileName3
            // 
            labelProfileName3.AutoSize = true;
            labelProfileName3.BackColor = Color.White;
            labelProfileName3.Location = new Point(14, 42);
            labelProfileName3.Name = "labelProfileName3";
            labelProfileName3.Size = new Size(38, 13);
            labelProfileName3.TabIndex = 18;
            labelProfileName3.Text = "Name:";
            // 
            // valueProfileName3
            // 
            valueProfileName3.BackColor = Color.White;
            valueProfileName3.Location = new Point(119, 39);
            valueProfileName3.Name = "valueProfileName3";
            valueProfileName3.Size = new Size(165, 20);
            valueProfileName3.TabIndex = 20;
            // 
            // labelProfileSchedule3
            // 
            labelProfileSchedule3.AutoSize = true;
            labelProfileSchedule3.BackColor = Color.White;
            labelProfileSchedule3.Location = new Point(14, 18);
            labelProfileSchedule3.Name = "labelProfileSchedule3";
            labelProfileSchedule3.Size = new Size(58, 13);
            labelProfileSchedule3.TabIndex = 19;
            labelProfileSchedule3.Text = "Schedule: ";
            // 
            // checkProfileSchedule3
            // 
            checkProfileSchedule3.AutoSize = true;
            checkProfileSchedule3.BackColor = Color.White;
            checkProfileSchedule3.Location = new Point(119, 17);
            checkProfileSchedule3.Name = "checkProfileSchedule3";
            checkProfileSchedule3.Size = new Size(59, 17);
            checkProfileSchedule3.TabIndex = 17;
            checkProfileSchedule3.Text = "Enable";
            checkProfileSchedule3.UseVisualStyleBackColor = false;
            checkProfileSchedule3.CheckedChanged += checkProfileSchedule3_CheckedChanged;
            // 
            // panelSchedule3Title
            // 
            panelSchedule3Title.BackColor = Color.Black;
            panelSchedule3Title.Controls.Add(labelSchedule3Title);
            panelSchedule3Title.Dock = DockStyle.Top;
            panelSchedule3Title.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            panelSchedule3Title.ForeColor = Color.White;
            roundedContainerProperties21.Angle = 0F;
            roundedContainerProperties21.ColorLeft = Color.FromArgb(48, 48, 48);
            roundedContainerProperties21.ColorRight = Color.FromArgb(153, 153, 153);
            roundedContainerProperties21.Enable = true;
            panelSchedule3Title.GradientInner = roundedContainerProperties21;
            panelSchedule3Title.Location = new Point(0, 296);
            panelSchedule3Title.Name = "panelSchedule3Title";
            panelSchedule3Title.Padding = new Padding(13, 0, 0, 0);
            roundedContainerProperties22.CornerSize = 13;
            panelSchedule3Title.Rounds = roundedContainerProperties22;
            panelSchedule3Title.Size = new Size(183, 28);
            panelSchedule3Title.TabIndex = 4;
            // 
            // labelSchedule3Title
            // 
            labelSchedule3Title.BackColor = Color.Transparent;
            labelSchedule3Title.Dock = DockStyle.Fill;
            labelSchedule3Title.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelSchedule3Title.Location = new Point(13, 0);
            labelSchedule3Title.Name = "labelSchedule3Title";
            labelSchedule3Title.Size = new Size(170, 28);
            labelSchedule3Title.TabIndex = 0;
            labelSchedule3Title.Text = "Profile 3";
            labelSchedule3Title.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelSchedule2Main
            // 
            panelSchedule2Main.Controls.Add(checkProfileShutdown2);
            panelSchedule2Main.Controls.Add(labelProfileShutdown2);
            panelSchedule2Main.Controls.Add(valueProfileNext2);
            panelSchedule2Main.Controls.Add(labelProfileNext2);
            panelSchedule2Main.Controls.Add(valueProfileHour2);
            panelSchedule2Main.Controls.Add(labelProfileHour2);
            panelSchedule2Main.Controls.Add(valueProfileFrequency2);
            panelSchedule2Main.Controls.Add(labelProfileFrequency2);
            panelSchedule2Main.Controls.Add(labelProfileName2);
            panelSchedule2Main.Controls.Add(valueProfileName2);
            panelSchedule2Main.Controls.Add(labelProfileSchedule2);
            panelSchedule2Main.Controls.Add(checkProfileSchedule2);
            panelSchedule2Main.Dock = DockStyle.Top;
            roundedContainerProperties23.Angle = 0F;
            roundedContainerProperties23.ColorLeft = Color.White;
            roundedContainerProperties23.ColorRight = Color.Black;
            panelSchedule2Main.GradientInner = roundedContainerProperties23;
            panelSchedule2Main.Location = new Point(0, 176);
            panelSchedule2Main.Name = "panelSchedule2Main";
            roundedContainerProperties24.CornerSize = 13;
            panelSchedule2Main.Rounds = roundedContainerProperties24;
            panelSchedule2Main.Size = new Size(183, 120);
            panelSchedule2Main.TabIndex = 3;
            // 
            // checkProfileShutdown2
            // 
            checkProfileShutdown2.AutoSize = true;
            checkProfileShutdown2.BackColor = Color.White;
            checkProfileShutdown2.Location = new Point(119, 91);
            checkProfileShutdown2.Name = "checkProfileShutdown2";
            checkProfileShutdown2.Size = new Size(59, 17);
            checkProfileShutdown2.TabIndex = 32;
            checkProfileShutdown2.Text = "Enable";
            checkProfileShutdown2.UseVisualStyleBackColor = false;
            // 
            // labelProfileShutdown2
            // 
            labelProfileShutdown2.AutoSize = true;
            labelProfileShutdown2.BackColor = Color.White;
            labelProfileShutdown2.Location = new Point(15, 92);
            labelProfileShutdown2.Name = "labelProfileShutdown2";
            labelProfileShutdown2.Size = new Size(61, 13);
            labelProfileShutdown2.TabIndex = 31;
            labelProfileShutdown2.Text = "Shutdown: ";
            // 
            // valueProfileNext2
            // 
            valueProfileNext2.AutoSize = true;
            valueProfileNext2.BackColor = Color.White;
            valueProfileNext2.Location = new Point(358, 67);
            valueProfileNext2.Name = "valueProfileNext2";
            valueProfileNext2.Size = new Size(90, 13);
            valueProfileNext2.TabIndex = 30;
            valueProfileNext2.Text = "valueProfileNext2";
            // 
            // labelProfileNext2
            // 
            labelProfileNext2.AutoSize = true;
            labelProfileNext2.BackColor = Color.White;
            labelProfileNext2.Location = new Point(14, 67);
            labelProfileNext2.Name = "labelProfileNext2";
            labelProfileNext2.Size = new Size(71, 13);
            labelProfileNext2.TabIndex = 29;
            labelProfileNext2.Text = "Next backup:";
            // 
            // valueProfileHour2
            // 
            valueProfileHour2.BackColor = Color.White;
            valueProfileHour2.FormattingEnabled = true;
            valueProfileHour2.Location = new Point(361, 37);
            valueProfileHour2.Name = "valueProfileHour2";
            valueProfileHour2.Size = new Size(180, 21);
            valueProfileHour2.TabIndex = 28;
            valueProfileHour2.TextChanged += valueProfileHour2_TextChanged;
            // 
            // labelProfileHour2
            // 
            labelProfileHour2.AutoSize = true;
            labelProfileHour2.BackColor = Color.White;
            labelProfileHour2.Location = new Point(290, 42);
            labelProfileHour2.Name = "labelProfileHour2";
            labelProfileHour2.Size = new Size(33, 13);
            labelProfileHour2.TabIndex = 27;
            labelProfileHour2.Text = "Hour:";
            // 
            // valueProfileFrequency2
            // 
            valueProfileFrequency2.BackColor = Color.White;
            valueProfileFrequency2.FormattingEnabled = true;
            valueProfileFrequency2.Location = new Point(361, 13);
            valueProfileFrequency2.Name = "valueProfileFrequency2";
            valueProfileFrequency2.Size = new Size(180, 21);
            valueProfileFrequency2.TabIndex = 26;
            valueProfileFrequency2.SelectedIndexChanged += valueProfileFrequency2_SelectedIndexChanged;
            // 
            // labelProfileFrequency2
            // 
            labelProfileFrequency2.AutoSize = true;
            labelProfileFrequency2.BackColor = Color.White;
            labelProfileFrequency2.Location = new Point(291, 16);
            labelProfileFrequency2.Name = "labelProfileFrequency2";
            labelProfileFrequency2.Size = new Size(60, 13);
            labelProfileFrequency2.TabIndex = 25;
            labelProfileFrequency2.Text = "Frequency:";
            // 
            // labelProfileName2
            // 
            labelProfileName2.AutoSize = true;
            labelProfileName2.BackColor = Color.White;
            labelProfileName2.Location = new Point(14, 42);
            labelProfileName2.Name = "labelProfileName2";
            labelProfileName2.Size = new Size(38, 13);
            labelProfileName2.TabIndex = 22;
            labelProfileName2.Text = "Name:";
            // 
            // valueProfileName2
            // 
            valueProfileName2.BackColor = Color.White;
            valueProfileName2.Location = new Point(119, 39);
            valueProfileName2.Name = "valueProfileName2";
            valueProfileName2.Size = new Size(165, 20);
            valueProfileName2.TabIndex = 24;
            // 
            // labelProfileSchedule2
            // 
            labelProfileSchedule2.AutoSize = true;
            labelProfileSchedule2.BackColor = Color.White;
            labelProfileSchedule2.Location = new Point(14, 17);
            labelProfileSchedule2.Name = "labelProfileSchedule2";
            labelProfileSchedule2.Size = new Size(58, 13);
            labelProfileSchedule2.TabIndex = 23;
            labelProfileSchedule2.Text = "Schedule: ";
            // 
            // checkProfileSchedule2
            // 
            checkProfileSchedule2.AutoSize = true;
            checkProfileSchedule2.BackColor = Color.White;
            checkProfileSchedule2.Location = new Point(119, 16);
            checkProfileSchedule2.Name = "checkProfileSchedule2";
            checkProfileSchedule2.Size = new Size(59, 17);
            checkProfileSchedule2.TabIndex = 21;
            checkProfileSchedule2.Text = "Enable";
            checkProfileSchedule2.UseVisualStyleBackColor = false;
            checkProfileSchedule2.CheckedChanged += checkProfileSchedule2_CheckedChanged;
            // 
            // panelSchedule2Title
            // 
            panelSchedule2Title.BackColor = Color.Black;
            panelSchedule2Title.Controls.Add(labelSchedule2Title);
            panelSchedule2Title.Dock = DockStyle.Top;
            panelSchedule2Title.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            panelSchedule2Title.ForeColor = Color.White;
            roundedContainerProperties25.Angle = 0F;
            roundedContainerProperties25.ColorLeft = Color.FromArgb(48, 48, 48);
            roundedContainerProperties25.ColorRight = Color.FromArgb(153, 153, 153);
            roundedContainerProperties25.Enable = true;
            panelSchedule2Title.GradientInner = roundedContainerProperties25;
            panelSchedule2Title.Location = new Point(0, 148);
            panelSchedule2Title.Name = "panelSchedule2Title";
            panelSchedule2Title.Padding = new Padding(13, 0, 0, 0);
            roundedContainerProperties26.CornerSize = 13;
            panelSchedule2Title.Rounds = roundedContainerProperties26;
            panelSchedule2Title.Size = new Size(183, 28);
            panelSchedule2Title.TabIndex = 2;
            // 
            // labelSchedule2Title
            // 
            labelSchedule2Title.BackColor = Color.Transparent;
            labelSchedule2Title.Dock = DockStyle.Fill;
            labelSchedule2Title.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelSchedule2Title.Location = new Point(13, 0);
            labelSchedule2Title.Name = "labelSchedule2Title";
            labelSchedule2Title.Size = new Size(170, 28);
            labelSchedule2Title.TabIndex = 0;
            labelSchedule2Title.Text = "Profile 2";
            labelSchedule2Title.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelSchedule1Main
            // 
            panelSchedule1Main.Controls.Add(checkProfileShutdown1);
            panelSchedule1Main.Controls.Add(labelProfileShutdown1);
            panelSchedule1Main.Controls.Add(valueProfileNext1);
            panelSchedule1Main.Controls.Add(labelProfileNext1);
            panelSchedule1Main.Controls.Add(valueProfileHour1);
            panelSchedule1Main.Controls.Add(labelProfileHour1);
            panelSchedule1Main.Controls.Add(valueProfileFrequency1);
            panelSchedule1Main.Controls.Add(labelProfileFrequency1);
            panelSchedule1Main.Controls.Add(labelProfileName1);
            panelSchedule1Main.Controls.Add(valueProfileName1);
            panelSchedule1Main.Controls.Add(labelProfileSchedule1);
            panelSchedule1Main.Controls.Add(checkProfileSchedule1);
            panelSchedule1Main.Dock = DockStyle.Top;
            roundedContainerProperties27.Angle = 0F;
            roundedContainerProperties27.ColorLeft = Color.White;
            roundedContainerProperties27.ColorRight = Color.Black;
            panelSchedule1Main.GradientInner = roundedContainerProperties27;
            panelSchedule1Main.Location = new Point(0, 28);
            panelSchedule1Main.Name = "panelSchedule1Main";
            roundedContainerProperties28.CornerSize = 13;
            panelSchedule1Main.Rounds = roundedContainerProperties28;
            panelSchedule1Main.Size = new Size(183, 120);
            panelSchedule1Main.TabIndex = 1;
            // 
            // checkProfileShutdown1
            // 
            checkProfileShutdown1.AutoSize = true;
            checkProfileShutdown1.BackColor = Color.White;
            checkProfileShutdown1.Location = new Point(119, 91);
            checkProfileShutdown1.Name = "checkProfileShutdown1";
            checkProfileShutdown1.Size = new Size(59, 17);
            checkProfileShutdown1.TabIndex = 30;
            checkProfileShutdown1.Text = "Enable";
            checkProfileShutdown1.UseVisualStyleBackColor = false;
            // 
            // labelProfileShutdown1
            // 
            labelProfileShutdown1.AutoSize = true;
            labelProfileShutdown1.BackColor = Color.White;
            labelProfileShutdown1.Location = new Point(15, 92);
            labelProfileShutdown1.Name = "labelProfileShutdown1";
            labelProfileShutdown1.Size = new Size(61, 13);
            labelProfileShutdown1.TabIndex = 29;
            labelProfileShutdown1.Text = "Shutdown: ";
            // 
            // valueProfileNext1
            // 
            valueProfileNext1.AutoSize = true;
            valueProfileNext1.BackColor = Color.White;
            valueProfileNext1.Location = new Point(358, 67);
            valueProfileNext1.Name = "valueProfileNext1";
            valueProfileNext1.Size = new Size(90, 13);
            valueProfileNext1.TabIndex = 28;
            valueProfileNext1.Text = "valueProfileNext1";
            // 
            // labelProfileNext1
            // 
            labelProfileNext1.AutoSize = true;
            labelProfileNext1.BackColor = Color.White;
            labelProfileNext1.Location = new Point(14, 67);
            labelProfileNext1.Name = "labelProfileNext1";
            labelProfileNext1.Size = new Size(71, 13);
            labelProfileNext1.TabIndex = 27;
            labelProfileNext1.Text = "Next backup:";
            // 
            // valueProfileHour1
            // 
            valueProfileHour1.BackColor = Color.White;
            valueProfileHour1.FormattingEnabled = true;
            valueProfileHour1.Location = new Point(360, 39);
            valueProfileHour1.Name = "valueProfileHour1";
            valueProfileHour1.Size = new Size(180, 21);
            valueProfileHour1.TabIndex = 26;
            valueProfileHour1.TextChanged += valueProfileHour1_TextChanged;
            // 
            // labelProfileHour1
            // 
            labelProfileHour1.AutoSize = true;
            labelProfileHour1.BackColor = Color.White;
            labelProfileHour1.Location = new Point(291, 42);
            labelProfileHour1.Name = "labelProfileHour1";
            labelProfileHour1.Size = new Size(33, 13);
            labelProfileHour1.TabIndex = 25;
            labelProfileHour1.Text = "Hour:";
            // 
            // valueProfileFrequency1
            // 
            valueProfileFrequency1.BackColor = Color.White;
            valueProfileFrequency1.FormattingEnabled = true;
            valueProfileFrequency1.Location = new Point(360, 12);
            valueProfileFrequency1.Name = "valueProfileFrequency1";
            valueProfileFrequency1.Size = new Size(180, 21);
            valueProfileFrequency1.TabIndex = 24;
            valueProfileFrequency1.SelectedIndexChanged += valueProfileFrequency1_SelectedValueChanged;
            // 
            // labelProfileFrequency1
            // 
            labelProfileFrequency1.AutoSize = true;
            labelProfileFrequency1.BackColor = Color.White;
            labelProfileFrequency1.Location = new Point(291, 17);
            labelProfileFrequency1.Name = "labelProfileFrequency1";
            labelProfileFrequency1.Size = new Size(60, 13);
            labelProfileFrequency1.TabIndex = 23;
            labelProfileFrequency1.Text = "Frequency:";
            // 
            // labelProfileName1
            // 
            labelProfileName1.AutoSize = true;
            labelProfileName1.BackColor = Color.White;
            labelProfileName1.Location = new Point(14, 42);
            labelProfileName1.Name = "labelProfileName1";
            labelProfileName1.Size = new Size(38, 13);
            labelProfileName1.TabIndex = 20;
            labelProfileName1.Text = "Name:";
            // 
            // valueProfileName1
            // 
            valueProfileName1.BackColor = Color.White;
            valueProfileName1.Location = new Point(119, 39);
            valueProfileName1.Name = "valueProfileName1";
            valueProfileName1.Size = new Size(165, 20);
            valueProfileName1.TabIndex = 22;
            // 
            // labelProfileSchedule1
            // 
            labelProfileSchedule1.AutoSize = true;
            labelProfileSchedule1.BackColor = Color.White;
            labelProfileSchedule1.Location = new Point(14, 17);
            labelProfileSchedule1.Name = "labelProfileSchedule1";
            labelProfileSchedule1.Size = new Size(58, 13);
            labelProfileSchedule1.TabIndex = 21;
            labelProfileSchedule1.Text = "Schedule: ";
            // 
            // checkProfileSchedule1
            // 
            checkProfileSchedule1.AutoSize = true;
            checkProfileSchedule1.BackColor = Color.White;
            checkProfileSchedule1.Location = new Point(119, 16);
            checkProfileSchedule1.Name = "checkProfileSchedule1";
            checkProfileSchedule1.Size = new Size(59, 17);
            checkProfileSchedule1.TabIndex = 19;
            checkProfileSchedule1.Text = "Enable";
            checkProfileSchedule1.UseVisualStyleBackColor = false;
            checkProfileSchedule1.CheckedChanged += checkProfileSchedule1_CheckedChanged;
            // 
            // panelSchedule1Title
            // 
            panelSchedule1Title.BackColor = Color.Black;
            panelSchedule1Title.Controls.Add(labelSchedule1Title);
            panelSchedule1Title.Dock = DockStyle.Top;
            panelSchedule1Title.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            panelSchedule1Title.ForeColor = Color.White;
            roundedContainerProperties29.Angle = 0F;
            roundedContainerProperties29.ColorLeft = Color.FromArgb(48, 48, 48);
            roundedContainerProperties29.ColorRight = Color.FromArgb(153, 153, 153);
            roundedContainerProperties29.Enable = true;
            panelSchedule1Title.GradientInner = roundedContainerProperties29;
            panelSchedule1Title.Location = new Point(0, 0);
            panelSchedule1Title.Name = "panelSchedule1Title";
            panelSchedule1Title.Padding = new Padding(13, 0, 0, 0);
            roundedContainerProperties30.CornerSize = 13;
            panelSchedule1Title.Rounds = roundedContainerProperties30;
            panelSchedule1Title.Size = new Size(183, 28);
            panelSchedule1Title.TabIndex = 0;
            // 
            // labelSchedule1Title
            // 
            labelSchedule1Title.BackColor = Color.Transparent;
            labelSchedule1Title.Dock = DockStyle.Fill;
            labelSchedule1Title.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelSchedule1Title.Location = new Point(13, 0);
            labelSchedule1Title.Name = "labelSchedule1Title";
            labelSchedule1Title.Size = new Size(170, 28);
            labelSchedule1Title.TabIndex = 0;
            labelSchedule1Title.Text = "Profile 1";
            labelSchedule1Title.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelScheduleTitle
            // 
            panelScheduleTitle.Controls.Add(titleLabelProfiles);
            panelScheduleTitle.Dock = DockStyle.Top;
            roundedContainerProperties31.Angle = 0F;
            roundedContainerProperties31.ColorLeft = Color.White;
            roundedContainerProperties31.ColorRight = Color.Black;
            panelScheduleTitle.GradientInner = roundedContainerProperties31;
            panelScheduleTitle.Location = new Point(0, 0);
            panelScheduleTitle.Name = "panelScheduleTitle";
            panelScheduleTitle.Padding = new Padding(13, 1, 13, 1);
            roundedContainerProperties32.CornerSize = 13;
            roundedContainerProperties32.RectangleTopLeft = true;
            panelScheduleTitle.Rounds = roundedContainerProperties32;
            panelScheduleTitle.Size = new Size(200, 60);
            panelScheduleTitle.TabIndex = 57;
            // 
            // titleLabelProfiles
            // 
            titleLabelProfiles.BackColor = Color.Transparent;
            titleLabelProfiles.Dock = DockStyle.Fill;
            titleLabelProfiles.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabelProfiles.ForeColor = Color.FromArgb(204, 0, 0);
            titleLabelProfiles.Location = new Point(13, 1);
            titleLabelProfiles.Name = "titleLabelProfiles";
            titleLabelProfiles.Size = new Size(174, 58);
            titleLabelProfiles.TabIndex = 1;
            titleLabelProfiles.Text = "Schedule";
            titleLabelProfiles.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelLicenceFill
            // 
            panelLicenceFill.BackColorInner = Color.FromArgb(102, 102, 102);
            panelLicenceFill.Dock = DockStyle.Fill;
            roundedContainerProperties33.Angle = 0F;
            roundedContainerProperties33.ColorLeft = Color.White;
            roundedContainerProperties33.ColorRight = Color.Black;
            panelLicenceFill.GradientInner = roundedContainerProperties33;
            panelLicenceFill.Location = new Point(0, 521);
            panelLicenceFill.Name = "panelLicenceFill";
            roundedContainerProperties34.CornerSize = 13;
            roundedContainerProperties34.RectangleTopRight = true;
            panelLicenceFill.Rounds = roundedContainerProperties34;
            panelLicenceFill.Size = new Size(200, 0);
            panelLicenceFill.TabIndex = 40;
            // 
            // panelLicenceMain
            // 
            panelLicenceMain.Controls.Add(label1);
            panelLicenceMain.Controls.Add(radioActivationOffline);
            panelLicenceMain.Controls.Add(radioActivationOnline);
            panelLicenceMain.Controls.Add(labelLicenceActivation);
            panelLicenceMain.Controls.Add(valueLicenseKey);
            panelLicenceMain.Controls.Add(labelLicenseKey);
            panelLicenceMain.Controls.Add(labelLicenceInformation);
            panelLicenceMain.Controls.Add(valueLicenseHid);
            panelLicenceMain.Controls.Add(valueLicenseCustomer);
            panelLicenceMain.Controls.Add(label4);
            panelLicenceMain.Controls.Add(valueLicenseEdition);
            panelLicenceMain.Controls.Add(labelLicenseEdition);
            panelLicenceMain.Controls.Add(valueTokenExpire);
            panelLicenceMain.Controls.Add(labelTokenExpire);
            panelLicenceMain.Controls.Add(valueLicenseExpire);
            panelLicenceMain.Controls.Add(labelLicenseExpire);
            panelLicenceMain.Controls.Add(labelLicenseHid);
            panelLicenceMain.Controls.Add(panelLicenceActivationOnline);
            panelLicenceMain.Controls.Add(panelLicenceActivationOffline);
            panelLicenceMain.Dock = DockStyle.Top;
            roundedContainerProperties35.Angle = 0F;
            roundedContainerProperties35.ColorLeft = Color.White;
            roundedContainerProperties35.ColorRight = Color.Black;
            panelLicenceMain.GradientInner = roundedContainerProperties35;
            panelLicenceMain.Location = new Point(0, 60);
            panelLicenceMain.Name = "panelLicenceMain";
            roundedContainerProperties36.CornerSize = 13;
            roundedContainerProperties36.RectangleBottomRight = true;
            panelLicenceMain.Rounds = roundedContainerProperties36;
            panelLicenceMain.Size = new Size(200, 461);
            panelLicenceMain.TabIndex = 39;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.White;
            label1.Location = new Point(25, 232);
            label1.Name = "label1";
            label1.Size = new Size(46, 13);
            label1.TabIndex = 80;
            label1.Text = "Method:";
            // 
            // radioActivationOffline
            // 
            radioActivationOffline.AutoSize = true;
            radioActivationOffline.BackColor = Color.White;
            radioActivationOffline.Location = new Point(269, 230);
            radioActivationOffline.Name = "radioActivationOffline";
            radioActivationOffline.Size = new Size(55, 17);
            radioActivationOffline.TabIndex = 79;
            radioActivationOffline.TabStop = true;
            radioActivationOffline.Text = "Offline";
            radioActivationOffline.UseVisualStyleBackColor = false;
            radioActivationOffline.CheckedChanged += radioActivationOffline_CheckedChanged;
            // 
            // radioActivationOnline
            // 
            radioActivationOnline.AutoSize = true;
            radioActivationOnline.BackColor = Color.White;
            radioActivationOnline.Location = new Point(176, 230);
            radioActivationOnline.Name = "radioActivationOnline";
            radioActivationOnline.Size = new Size(55, 17);
            radioActivationOnline.TabIndex = 78;
            radioActivationOnline.TabStop = true;
            radioActivationOnline.Text = "Online";
            radioActivationOnline.UseVisualStyleBackColor = false;
            radioActivationOnline.CheckedChanged += radioActivationOnline_CheckedChanged;
            // 
            // labelLicenceActivation
            // 
            labelLicenceActivation.AutoSize = true;
            labelLicenceActivation.BackColor = Color.White;
            labelLicenceActivation.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelLicenceActivation.ForeColor = Color.FromArgb(204, 0, 0);
            labelLicenceActivation.Location = new Point(16, 181);
            labelLicenceActivation.Name = "labelLicenceActivation";
            labelLicenceActivation.Size = new Size(134, 16);
            labelLicenceActivation.TabIndex = 77;
            labelLicenceActivation.Text = "Licence Activation";
            // 
            // valueLicenseKey
            // 
            valueLicenseKey.BackColor = Color.White;
            valueLicenseKey.Location = new Point(176, 204);
            valueLicenseKey.MaxLength = 0;
            valueLicenseKey.Name = "valueLicenseKey";
            valueLicenseKey.Size = new Size(264, 20);
            valueLicenseKey.TabIndex = 71;
            // 
            // labelLicenseKey
            // 
            labelLicenseKey.AutoSize = true;
            labelLicenseKey.BackColor = Color.White;
            labelLicenseKey.Location = new Point(26, 207);
            labelLicenseKey.Name = "labelLicenseKey";
            labelLicenseKey.Size = new Size(47, 13);
            labelLicenseKey.TabIndex = 70;
            labelLicenseKey.Text = "License:";
            // 
            // labelLicenceInformation
            // 
            labelLicenceInformation.AutoSize = true;
            labelLicenceInformation.BackColor = Color.White;
            labelLicenceInformation.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelLicenceInformation.ForeColor = Color.FromArgb(204, 0, 0);
            labelLicenceInformation.Location = new Point(15, 13);
            labelLicenceInformation.Name = "labelLicenceInformation";
            labelLicenceInformation.Size = new Size(150, 16);
            labelLicenceInformation.TabIndex = 68;
            labelLicenceInformation.Text = "Licence Informations";
            // 
            // valueLicenseHid
            // 
            valueLicenseHid.AutoSize = true;
            valueLicenseHid.BackColor = Color.White;
            valueLicenseHid.Location = new Point(172, 145);
            valueLicenseHid.Name = "valueLicenseHid";
            valueLicenseHid.Size = new Size(86, 13);
            valueLicenseHid.TabIndex = 66;
            valueLicenseHid.Text = "valueLicenseHid";
            // 
            // valueLicenseCustomer
            // 
            valueLicenseCustomer.AutoSize = true;
            valueLicenseCustomer.BackColor = Color.White;
            valueLicenseCustomer.Location = new Point(172, 67);
            valueLicenseCustomer.Name = "valueLicenseCustomer";
            valueLicenseCustomer.Size = new Size(114, 13);
            valueLicenseCustomer.TabIndex = 65;
            valueLicenseCustomer.Text = "valueLicenseCustomer";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = Color.White;
            label4.Location = new Point(26, 67);
            label4.Name = "label4";
            label4.Size = new Size(85, 13);
            label4.TabIndex = 64;
            label4.Text = "Customer Name:";
            // 
            // valueLicenseEdition
            // 
            valueLicenseEdition.AutoSize = true;
            valueLicenseEdition.BackColor = Color.White;
            valueLicenseEdition.Location = new Point(172, 41);
            valueLicenseEdition.Name = "valueLicenseEdition";
            valueLicenseEdition.Size = new Size(102, 13);
            valueLicenseEdition.TabIndex = 63;
            valueLicenseEdition.Text = "valueLicenseEdition";
            // 
            // labelLicenseEdition
            // 
            labelLicenseEdition.AutoSize = true;
            labelLicenseEdition.BackColor = Color.White;
            labelLicenseEdition.Location = new Point(25, 41);
            labelLicenseEdition.Name = "labelLicenseEdition";
            labelLicenseEdition.Size = new Size(45, 13);
            labelLicenseEdition.TabIndex = 62;
            labelLicenseEdition.Text = "Edition: ";
            // 
            // valueTokenExpire
            // 
            valueTokenExpire.AutoSize = true;
            valueTokenExpire.BackColor = Color.White;
            valueTokenExpire.Location = new Point(172, 94);
            valueTokenExpire.Name = "valueTokenExpire";
            valueTokenExpire.Size = new Size(93, 13);
            valueTokenExpire.TabIndex = 47;
            valueTokenExpire.Text = "valueTokenExpire";
            // 
            // labelTokenExpire
            // 
            labelTokenExpire.AutoSize = true;
            labelTokenExpire.BackColor = Color.White;
            labelTokenExpire.Location = new Point(25, 94);
            labelTokenExpire.Name = "labelTokenExpire";
            labelTokenExpire.Size = new Size(90, 13);
            labelTokenExpire.TabIndex = 46;
            labelTokenExpire.Text = "Token Expiration:";
            // 
            // valueLicenseExpire
            // 
            valueLicenseExpire.AutoSize = true;
            valueLicenseExpire.BackColor = Color.White;
            valueLicenseExpire.Location = new Point(172, 120);
            valueLicenseExpire.Name = "valueLicenseExpire";
            valueLicenseExpire.Size = new Size(99, 13);
            valueLicenseExpire.TabIndex = 45;
            valueLicenseExpire.Text = "valueLicenseExpire";
            // 
            // labelLicenseExpire
            // 
            labelLicenseExpire.AutoSize = true;
            labelLicenseExpire.BackColor = Color.White;
            labelLicenseExpire.Location = new Point(25, 120);
            labelLicenseExpire.Name = "labelLicenseExpire";
            labelLicenseExpire.Size = new Size(99, 13);
            labelLicenseExpire.TabIndex = 44;
            labelLicenseExpire.Text = "License Expiration: ";
            // 
            // labelLicenseHid
            // 
            labelLicenseHid.AutoSize = true;
            labelLicenseHid.BackColor = Color.White;
            labelLicenseHid.Location = new Point(25, 145);
            labelLicenseHid.Name = "labelLicenseHid";
            labelLicenseHid.Size = new Size(73, 13);
            labelLicenseHid.TabIndex = 42;
            labelLicenseHid.Text = "Hardware ID: ";
            // 
            // panelLicenceActivationOnline
            // 
            panelLicenceActivationOnline.BackColor = Color.White;
            panelLicenceActivationOnline.Controls.Add(labelIdserverAuth);
            panelLicenceActivationOnline.Controls.Add(labelIdserverPassword);
            panelLicenceActivationOnline.Controls.Add(labelIdserverUsername);
            panelLicenceActivationOnline.Controls.Add(valueIdserverPassword);
            panelLicenceActivationOnline.Controls.Add(valueIdserverUsername);
            panelLicenceActivationOnline.Controls.Add(buttonLicenseValid);
            panelLicenceActivationOnline.Location = new Point(1, 250);
            panelLicenceActivationOnline.Name = "panelLicenceActivationOnline";
            panelLicenceActivationOnline.Size = new Size(558, 121);
            panelLicenceActivationOnline.TabIndex = 81;
            panelLicenceActivationOnline.Visible = false;
            // 
            // labelIdserverAuth
            // 
            labelIdserverAuth.AutoSize = true;
            labelIdserverAuth.BackColor = Color.White;
            labelIdserverAuth.ForeColor = Color.Black;
            labelIdserverAuth.Location = new Point(25, 10);
            labelIdserverAuth.Name = "labelIdserverAuth";
            labelIdserverAuth.Size = new Size(140, 13);
            labelIdserverAuth.TabIndex = 82;
            labelIdserverAuth.Text = "Authentification on IDServer";
            // 
            // labelIdserverPassword
            // 
            labelIdserverPassword.AutoSize = true;
            labelIdserverPassword.BackColor = Color.White;
            labelIdserverPassword.Location = new Point(25, 60);
            labelIdserverPassword.Name = "labelIdserverPassword";
            labelIdserverPassword.Size = new Size(56, 13);
            labelIdserverPassword.TabIndex = 81;
            labelIdserverPassword.Text = "Password:";
            // 
            // labelIdserverUsername
            // 
            labelIdserverUsername.AutoSize = true;
            labelIdserverUsername.BackColor = Color.White;
            labelIdserverUsername.Location = new Point(25, 34);
            labelIdserverUsername.Name = "labelIdserverUsername";
            labelIdserverUsername.Size = new Size(58, 13);
            labelIdserverUsername.TabIndex = 80;
            labelIdserverUsername.Text = "Username:";
            // 
            // valueIdserverPassword
            // 
            valueIdserverPassword.Location = new Point(176, 57);
            valueIdserverPassword.Name = "valueIdserverPassword";
            valueIdserverPassword.PasswordChar = '●';
            valueIdserverPassword.Size = new Size(264, 20);
            valueIdserverPassword.TabIndex = 79;
            // 
            // valueIdserverUsername
            // 
            valueIdserverUsername.Location = new Point(176, 31);
            valueIdserverUsername.Name = "valueIdserverUsername";
            valueIdserverUsername.Size = new Size(264, 20);
            valueIdserverUsername.TabIndex = 78;
            // 
            // buttonLicenseValid
            // 
            buttonLicenseValid.AutoSize = true;
            buttonLicenseValid.BackColor = Color.White;
            buttonLicenseValid.Image = Design.dialog_apply;
            buttonLicenseValid.Location = new Point(368, 85);
            buttonLicenseValid.Name = "buttonLicenseValid";
            buttonLicenseValid.Size = new Size(72, 24);
            buttonLicenseValid.TabIndex = 77;
            buttonLicenseValid.Text = "Activate";
            buttonLicenseValid.TextImageRelation = TextImageRelation.TextBeforeImage;
            buttonLicenseValid.UseVisualStyleBackColor = false;
            buttonLicenseValid.Click += buttonLicenseValid_Click;
            // 
            // panelLicenceActivationOffline
            // 
            panelLicenceActivationOffline.BackColor = Color.White;
            panelLicenceActivationOffline.Controls.Add(buttonLicenseValidOffline);
            panelLicenceActivationOffline.Controls.Add(valueLicenceActivationResponse);
            panelLicenceActivationOffline.Controls.Add(labelLicenceActivationResponse);
            panelLicenceActivationOffline.Controls.Add(valueLicenceActivationRequest);
            panelLicenceActivationOffline.Controls.Add(labelLicenceActivationRequest);
            panelLicenceActivationOffline.Location = new Point(1, 250);
            panelLicenceActivationOffline.Name = "panelLicenceActivationOffline";
            panelLicenceActivationOffline.Size = new Size(558, 204);
            panelLicenceActivationOffline.TabIndex = 82;
            panelLicenceActivationOffline.Visible = false;
            // 
            // buttonLicenseValidOffline
            // 
            buttonLicenseValidOffline.AutoSize = true;
            buttonLicenseValidOffline.Image = Design.dialog_apply;
            buttonLicenseValidOffline.Location = new Point(365, 172);
            buttonLicenseValidOffline.Name = "buttonLicenseValidOffline";
            buttonLicenseValidOffline.Size = new Size(75, 23);
            buttonLicenseValidOffline.TabIndex = 4;
            buttonLicenseValidOffline.Text = "Activate";
            buttonLicenseValidOffline.TextImageRelation = TextImageRelation.TextBeforeImage;
            buttonLicenseValidOffline.UseVisualStyleBackColor = false;
            buttonLicenseValidOffline.Click += buttonLicenseValidOffline_Click;
            // 
            // valueLicenceActivationResponse
            // 
            valueLicenceActivationResponse.Location = new Point(176, 92);
            valueLicenceActivationResponse.Multiline = true;
            valueLicenceActivationResponse.Name = "valueLicenceActivationResponse";
            valueLicenceActivationResponse.Size = new Size(264, 70);
            valueLicenceActivationResponse.TabIndex = 3;
            // 
            // labelLicenceActivationResponse
            // 
            labelLicenceActivationResponse.AutoSize = true;
            labelLicenceActivationResponse.Location = new Point(25, 96);
            labelLicenceActivationResponse.Name = "labelLicenceActivationResponse";
            labelLicenceActivationResponse.Size = new Size(105, 13);
            labelLicenceActivationResponse.TabIndex = 2;
            labelLicenceActivationResponse.Text = "Activation Response";
            // 
            // valueLicenceActivationRequest
            // 
            valueLicenceActivationRequest.Location = new Point(176, 7);
            valueLicenceActivationRequest.Multiline = true;
            valueLicenceActivationRequest.Name = "valueLicenceActivationRequest";
            valueLicenceActivationRequest.Size = new Size(264, 70);
            valueLicenceActivationRequest.TabIndex = 1;
            // 
            // labelLicenceActivationRequest
            // 
            labelLicenceActivationRequest.AutoSize = true;
            labelLicenceActivationRequest.Location = new Point(25, 10);
            labelLicenceActivationRequest.Name = "labelLicenceActivationRequest";
            labelLicenceActivationRequest.Size = new Size(97, 13);
            labelLicenceActivationRequest.TabIndex = 0;
            labelLicenceActivationRequest.Text = "Activation Request";
            // 
            // panelLicenceTitle
            // 
            panelLicenceTitle.Controls.Add(titleLabelLicense);
            panelLicenceTitle.Dock = DockStyle.Top;
            roundedContainerProperties37.Angle = 0F;
            roundedContainerProperties37.ColorLeft = Color.White;
            roundedContainerProperties37.ColorRight = Color.Black;
            panelLicenceTitle.GradientInner = roundedContainerProperties37;
            panelLicenceTitle.Location = new Point(0, 0);
            panelLicenceTitle.Name = "panelLicenceTitle";
            panelLicenceTitle.Padding = new Padding(13, 1, 13, 1);
            roundedContainerProperties38.CornerSize = 13;
            roundedContainerProperties38.RectangleTopLeft = true;
            panelLicenceTitle.Rounds = roundedContainerProperties38;
            panelLicenceTitle.Size = new Size(200, 60);
            panelLicenceTitle.TabIndex = 38;
            // 
            // titleLabelLicense
            // 
            titleLabelLicense.BackColor = Color.Transparent;
            titleLabelLicense.Dock = DockStyle.Fill;
            titleLabelLicense.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabelLicense.ForeColor = Color.FromArgb(204, 0, 0);
            titleLabelLicense.Location = new Point(13, 1);
            titleLabelLicense.Name = "titleLabelLicense";
            titleLabelLicense.Size = new Size(174, 58);
            titleLabelLicense.TabIndex = 1;
            titleLabelLicense.Text = "License";
            titleLabelLicense.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelOptionMain
            // 
            panelOptionMain.Controls.Add(buttonOptionAfterScriptSelect);
            panelOptionMain.Controls.Add(buttonOptionBeforScriptClear);
            panelOptionMain.Controls.Add(buttonOptionAfterScriptClear);
            panelOptionMain.Controls.Add(buttonOptionBeforScriptSelect);
            panelOptionMain.Controls.Add(valueOptionsAfterScript);
            panelOptionMain.Controls.Add(valueOptionsBeforScript);
            panelOptionMain.Controls.Add(labelOptionsAfterScript);
            panelOptionMain.Controls.Add(labelOptionsBeforScript);
            panelOptionMain.Controls.Add(valueOptionsEncryptionStatus);
            panelOptionMain.Controls.Add(labelOptionsEncryptionStatus);
            panelOptionMain.Controls.Add(ButtonOptionEncryptionLoad);
            panelOptionMain.Controls.Add(ButtonOptionEncryptionCreate);
            panelOptionMain.Controls.Add(valueOptionsEncryptionKeyStatus);
            panelOptionMain.Controls.Add(labelOptionsEncryptionKeyStatus);
            panelOptionMain.Controls.Add(labelOptionEncryption);
            panelOptionMain.Controls.Add(checkOptionsEncryption);
            panelOptionMain.Controls.Add(labelOptionsLaptop);
            panelOptionMain.Controls.Add(checkOptionsLaptop);
            panelOptionMain.Dock = DockStyle.Top;
            roundedContainerProperties39.Angle = 0F;
            roundedContainerProperties39.ColorLeft = Color.White;
            roundedContainerProperties39.ColorRight = Color.Black;
            panelOptionMain.GradientInner = roundedContainerProperties39;
            panelOptionMain.Location = new Point(0, 60);
            panelOptionMain.Name = "panelOptionMain";
            roundedContainerProperties40.CornerSize = 13;
            roundedContainerProperties40.RectangleBottomRight = true;
            panelOptionMain.Rounds = roundedContainerProperties40;
            panelOptionMain.Size = new Size(200, 277);
            panelOptionMain.TabIndex = 17;
            // 
            // buttonOptionAfterScriptSelect
            // 
            buttonOptionAfterScriptSelect.BackColor = Color.White;
            buttonOptionAfterScriptSelect.Location = new Point(490, 205);
            buttonOptionAfterScriptSelect.Name = "buttonOptionAfterScriptSelect";
            buttonOptionAfterScriptSelect.Size = new Size(25, 23);
            buttonOptionAfterScriptSelect.TabIndex = 41;
            buttonOptionAfterScriptSelect.Text = "...";
            buttonOptionAfterScriptSelect.UseVisualStyleBackColor = false;
            buttonOptionAfterScriptSelect.Click += buttonOptionAfterScriptSelect_Click;
            // 
            // buttonOptionBeforScriptClear
            // 
            buttonOptionBeforScriptClear.BackColor = Color.White;
            buttonOptionBeforScriptClear.Location = new Point(521, 180);
            buttonOptionBeforScriptClear.Name = "buttonOptionBeforScriptClear";
            buttonOptionBeforScriptClear.Size = new Size(25, 23);
            buttonOptionBeforScriptClear.TabIndex = 40;
            buttonOptionBeforScriptClear.Text = "X";
            buttonOptionBeforScriptClear.UseVisualStyleBackColor = false;
            buttonOptionBeforScriptClear.Click += buttonOptionBeforScriptClear_Click;
            // 
            // buttonOptionAfterScriptClear
            // 
            buttonOptionAfterScriptClear.BackColor = Color.White;
            buttonOptionAfterScriptClear.Location = new Point(521, 205);
            buttonOptionAfterScriptClear.Name = "buttonOptionAfterScriptClear";
            buttonOptionAfterScriptClear.Size = new Size(25, 23);
            buttonOptionAfterScriptClear.TabIndex = 39;
            buttonOptionAfterScriptClear.Text = "X";
            buttonOptionAfterScriptClear.UseVisualStyleBackColor = false;
            buttonOptionAfterScriptClear.Click += buttonOptionAfterScriptClear_Click;
            // 
            // buttonOptionBeforScriptSelect
            // 
            buttonOptionBeforScriptSelect.BackColor = Color.White;
            buttonOptionBeforScriptSelect.Location = new Point(490, 180);
            buttonOptionBeforScriptSelect.Name = "buttonOptionBeforScriptSelect";
            buttonOptionBeforScriptSelect.Size = new Size(25, 23);
            buttonOptionBeforScriptSelect.TabIndex = 38;
            buttonOptionBeforScriptSelect.Text = "...";
            buttonOptionBeforScriptSelect.UseVisualStyleBackColor = false;
            buttonOptionBeforScriptSelect.Click += buttonOptionBeforScriptSelect_Click;
            // 
            // valueOptionsAfterScript
            // 
            valueOptionsAfterScript.BackColor = Color.White;
            valueOptionsAfterScript.Location = new Point(157, 207);
            valueOptionsAfterScript.Name = "valueOptionsAfterScript";
            valueOptionsAfterScript.ReadOnly = true;
            valueOptionsAfterScript.Size = new Size(327, 20);
            valueOptionsAfterScript.TabIndex = 37;
            // 
            // valueOptionsBeforScript
            // 
            valueOptionsBeforScript.BackColor = Color.White;
            valueOptionsBeforScript.Location = new Point(157, 182);
            valueOptionsBeforScript.Name = "valueOptionsBeforScript";
            valueOptionsBeforScript.ReadOnly = true;
            valueOptionsBeforScript.Size = new Size(327, 20);
            valueOptionsBeforScript.TabIndex = 36;
            // 
            // labelOptionsAfterScript
            // 
            labelOptionsAfterScript.AutoSize = true;
            labelOptionsAfterScript.BackColor = Color.White;
            labelOptionsAfterScript.Location = new Point(15, 210);
            labelOptionsAfterScript.Name = "labelOptionsAfterScript";
            labelOptionsAfterScript.Size = new Size(102, 13);
            labelOptionsAfterScript.TabIndex = 35;
            labelOptionsAfterScript.Text = "Script After Backup:";
            // 
            // labelOptionsBeforScript
            // 
            labelOptionsBeforScript.AutoSize = true;
            labelOptionsBeforScript.BackColor = Color.White;
            labelOptionsBeforScript.Location = new Point(15, 185);
            labelOptionsBeforScript.Name = "labelOptionsBeforScript";
            labelOptionsBeforScript.Size = new Size(114, 13);
            labelOptionsBeforScript.TabIndex = 34;
            labelOptionsBeforScript.Text = "Script Before Backup: ";
            // 
            // valueOptionsEncryptionStatus
            // 
            valueOptionsEncryptionStatus.AutoSize = true;
            valueOptionsEncryptionStatus.BackColor = Color.White;
            valueOptionsEncryptionStatus.Location = new Point(162, 91);
            valueOptionsEncryptionStatus.Name = "valueOptionsEncryptionStatus";
            valueOptionsEncryptionStatus.Size = new Size(64, 13);
            valueOptionsEncryptionStatus.TabIndex = 33;
            valueOptionsEncryptionStatus.Text = "Not Defined";
            // 
            // labelOptionsEncryptionStatus
            // 
            labelOptionsEncryptionStatus.AutoSize = true;
            labelOptionsEncryptionStatus.BackColor = Color.White;
            labelOptionsEncryptionStatus.Location = new Point(15, 91);
            labelOptionsEncryptionStatus.Name = "labelOptionsEncryptionStatus";
            labelOptionsEncryptionStatus.Size = new Size(96, 13);
            labelOptionsEncryptionStatus.TabIndex = 32;
            labelOptionsEncryptionStatus.Text = "Encryption Status: ";
            // 
            // ButtonOptionEncryptionLoad
            // 
            ButtonOptionEncryptionLoad.BackColor = Color.White;
            ButtonOptionEncryptionLoad.Location = new Point(101, 135);
            ButtonOptionEncryptionLoad.Name = "ButtonOptionEncryptionLoad";
            ButtonOptionEncryptionLoad.Size = new Size(80, 23);
            ButtonOptionEncryptionLoad.TabIndex = 31;
            ButtonOptionEncryptionLoad.Text = "Load";
            ButtonOptionEncryptionLoad.UseVisualStyleBackColor = false;
            ButtonOptionEncryptionLoad.Click += ButtonOptionEncryptionLoad_Click;
            // 
            // ButtonOptionEncryptionCreate
            // 
            ButtonOptionEncryptionCreate.BackColor = Color.White;
            ButtonOptionEncryptionCreate.Location = new Point(15, 135);
            ButtonOptionEncryptionCreate.Name = "ButtonOptionEncryptionCreate";
            ButtonOptionEncryptionCreate.Size = new Size(80, 23);
            ButtonOptionEncryptionCreate.TabIndex = 22;
            ButtonOptionEncryptionCreate.Text = "Create keys";
            ButtonOptionEncryptionCreate.UseVisualStyleBackColor = false;
            ButtonOptionEncryptionCreate.Click += ButtonOptionEncryptionCreate_Click;
            // 
            // valueOptionsEncryptionKeyStatus
            // 
            valueOptionsEncryptionKeyStatus.AutoSize = true;
            valueOptionsEncryptionKeyStatus.BackColor = Color.White;
            valueOptionsEncryptionKeyStatus.Location = new Point(162, 112);
            valueOptionsEncryptionKeyStatus.Name = "valueOptionsEncryptionKeyStatus";
            valueOptionsEncryptionKeyStatus.Size = new Size(64, 13);
            valueOptionsEncryptionKeyStatus.TabIndex = 21;
            valueOptionsEncryptionKeyStatus.Text = "Not Defined";
            // 
            // labelOptionsEncryptionKeyStatus
            // 
            labelOptionsEncryptionKeyStatus.AutoSize = true;
            labelOptionsEncryptionKeyStatus.BackColor = Color.White;
            labelOptionsEncryptionKeyStatus.Location = new Point(15, 112);
            labelOptionsEncryptionKeyStatus.Name = "labelOptionsEncryptionKeyStatus";
            labelOptionsEncryptionKeyStatus.Size = new Size(61, 13);
            labelOptionsEncryptionKeyStatus.TabIndex = 20;
            labelOptionsEncryptionKeyStatus.Text = "Key Status:";
            // 
            // labelOptionEncryption
            // 
            labelOptionEncryption.AutoSize = true;
            labelOptionEncryption.BackColor = Color.White;
            labelOptionEncryption.Location = new Point(15, 68);
            labelOptionEncryption.Name = "labelOptionEncryption";
            labelOptionEncryption.Size = new Size(60, 13);
            labelOptionEncryption.TabIndex = 19;
            labelOptionEncryption.Text = "Encryption:";
            // 
            // checkOptionsEncryption
            // 
            checkOptionsEncryption.AutoSize = true;
            checkOptionsEncryption.BackColor = Color.White;
            checkOptionsEncryption.Location = new Point(165, 67);
            checkOptionsEncryption.Name = "checkOptionsEncryption";
            checkOptionsEncryption.Size = new Size(59, 17);
            checkOptionsEncryption.TabIndex = 18;
            checkOptionsEncryption.Text = "Enable";
            checkOptionsEncryption.UseVisualStyleBackColor = false;
            checkOptionsEncryption.CheckedChanged += checkOptionsEncryption_CheckedChanged;
            // 
            // labelOptionsLaptop
            // 
            labelOptionsLaptop.AutoSize = true;
            labelOptionsLaptop.BackColor = Color.White;
            labelOptionsLaptop.Location = new Point(15, 20);
            labelOptionsLaptop.Name = "labelOptionsLaptop";
            labelOptionsLaptop.Size = new Size(73, 13);
            labelOptionsLaptop.TabIndex = 17;
            labelOptionsLaptop.Text = "Laptop Mode:";
            // 
            // checkOptionsLaptop
            // 
            checkOptionsLaptop.AutoSize = true;
            checkOptionsLaptop.BackColor = Color.White;
            checkOptionsLaptop.Location = new Point(165, 19);
            checkOptionsLaptop.Name = "checkOptionsLaptop";
            checkOptionsLaptop.Size = new Size(59, 17);
            checkOptionsLaptop.TabIndex = 16;
            checkOptionsLaptop.Text = "Enable";
            checkOptionsLaptop.UseVisualStyleBackColor = false;
            // 
            // panelOptionFill
            // 
            panelOptionFill.BackColorInner = Color.FromArgb(102, 102, 102);
            panelOptionFill.Dock = DockStyle.Fill;
            roundedContainerProperties41.Angle = 0F;
            roundedContainerProperties41.ColorLeft = Color.White;
            roundedContainerProperties41.ColorRight = Color.Black;
            panelOptionFill.GradientInner = roundedContainerProperties41;
            panelOptionFill.Location = new Point(0, 60);
            panelOptionFill.Name = "panelOptionFill";
            roundedContainerProperties42.CornerSize = 13;
            roundedContainerProperties42.RectangleTopRight = true;
            panelOptionFill.Rounds = roundedContainerProperties42;
            panelOptionFill.Size = new Size(200, 40);
            panelOptionFill.TabIndex = 18;
            // 
            // panelOptionTitle
            // 
            panelOptionTitle.Controls.Add(titleLabelOptions);
            panelOptionTitle.Dock = DockStyle.Top;
            roundedContainerProperties43.Angle = 0F;
            roundedContainerProperties43.ColorLeft = Color.White;
            roundedContainerProperties43.ColorRight = Color.Black;
            panelOptionTitle.GradientInner = roundedContainerProperties43;
            panelOptionTitle.Location = new Point(0, 0);
            panelOptionTitle.Name = "panelOptionTitle";
            panelOptionTitle.Padding = new Padding(13, 1, 13, 1);
            roundedContainerProperties44.CornerSize = 13;
            roundedContainerProperties44.RectangleTopLeft = true;
            panelOptionTitle.Rounds = roundedContainerProperties44;
            panelOptionTitle.Size = new Size(200, 60);
            panelOptionTitle.TabIndex = 16;
            // 
            // titleLabelOptions
            // 
            titleLabelOptions.BackColor = Color.Transparent;
            titleLabelOptions.Dock = DockStyle.Fill;
            titleLabelOptions.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabelOptions.ForeColor = Color.FromArgb(204, 0, 0);
            titleLabelOptions.Location = new Point(13, 1);
            titleLabelOptions.Name = "titleLabelOptions";
            titleLabelOptions.Size = new Size(174, 58);
            titleLabelOptions.TabIndex = 1;
            titleLabelOptions.Text = "Options";
            titleLabelOptions.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelNotificationFill
            // 
            panelNotificationFill.BackColorInner = Color.FromArgb(102, 102, 102);
            panelNotificationFill.Dock = DockStyle.Fill;
            roundedContainerProperties45.Angle = 0F;
            roundedContainerProperties45.ColorLeft = Color.White;
            roundedContainerProperties45.ColorRight = Color.Black;
            panelNotificationFill.GradientInner = roundedContainerProperties45;
            panelNotificationFill.Location = new Point(0, 502);
            panelNotificationFill.Name = "panelNotificationFill";
            roundedContainerProperties46.CornerSize = 13;
            roundedContainerProperties46.RectangleTopRight = true;
            panelNotificationFill.Rounds = roundedContainerProperties46;
            panelNotificationFill.Size = new Size(200, 0);
            panelNotificationFill.TabIndex = 32;
            // 
            // panelNotificationMain
            // 
            panelNotificationMain.Controls.Add(labelNotificationSubject);
            panelNotificationMain.Controls.Add(valueNotificationSubject);
            panelNotificationMain.Controls.Add(checkNotificationEnable);
            panelNotificationMain.Controls.Add(labelNotificationEnable);
            panelNotificationMain.Controls.Add(valueNotificationTest);
            panelNotificationMain.Controls.Add(labelNotificationTest);
            panelNotificationMain.Controls.Add(buttonNotificationTest);
            panelNotificationMain.Controls.Add(labelNotificationValidation);
            panelNotificationMain.Controls.Add(valueNotificationValidation);
            panelNotificationMain.Controls.Add(valueNotificationEmail4);
            panelNotificationMain.Controls.Add(valueNotificationEmail3);
            panelNotificationMain.Controls.Add(valueNotificationEmail2);
            panelNotificationMain.Controls.Add(valueNotificationEmail1);
            panelNotificationMain.Controls.Add(labelNotificationEmail);
            panelNotificationMain.Controls.Add(valueNotificationPassword);
            panelNotificationMain.Controls.Add(valueNotificationUsername);
            panelNotificationMain.Controls.Add(labelNotificationPassword);
            panelNotificationMain.Controls.Add(labelNotificationUsername);
            panelNotificationMain.Controls.Add(checkNotificationAuthentification);
            panelNotificationMain.Controls.Add(labelNotificationAuthentification);
            panelNotificationMain.Controls.Add(checkNotificationSSL);
            panelNotificationMain.Controls.Add(labelNotificationSSL);
            panelNotificationMain.Controls.Add(valueNotificationPort);
            panelNotificationMain.Controls.Add(labelNotificationPort);
            panelNotificationMain.Controls.Add(valueNotificationAddress);
            panelNotificationMain.Controls.Add(labelNotificationAddress);
            panelNotificationMain.Dock = DockStyle.Top;
            roundedContainerProperties47.Angle = 0F;
            roundedContainerProperties47.ColorLeft = Color.White;
            roundedContainerProperties47.ColorRight = Color.Black;
            panelNotificationMain.GradientInner = roundedContainerProperties47;
            panelNotificationMain.Location = new Point(0, 60);
            panelNotificationMain.Name = "panelNotificationMain";
            roundedContainerProperties48.CornerSize = 13;
            roundedContainerProperties48.RectangleBottomRight = true;
            panelNotificationMain.Rounds = roundedContainerProperties48;
            panelNotificationMain.Size = new Size(200, 442);
            panelNotificationMain.TabIndex = 31;
            // 
            // labelNotificationSubject
            // 
            labelNotificationSubject.AutoSize = true;
            labelNotificationSubject.BackColor = Color.White;
            labelNotificationSubject.Location = new Point(15, 254);
            labelNotificationSubject.Name = "labelNotificationSubject";
            labelNotificationSubject.Size = new Size(46, 13);
            labelNotificationSubject.TabIndex = 58;
            labelNotificationSubject.Text = "Subject:";
            // 
            // valueNotificationSubject
            // 
            valueNotificationSubject.BackColor = Color.White;
            valueNotificationSubject.Location = new Point(165, 251);
            valueNotificationSubject.Name = "valueNotificationSubject";
            valueNotificationSubject.Size = new Size(235, 20);
            valueNotificationSubject.TabIndex = 47;
            // 
            // checkNotificationEnable
            // 
            checkNotificationEnable.AutoSize = true;
            checkNotificationEnable.BackColor = Color.White;
            checkNotificationEnable.Location = new Point(165, 19);
            checkNotificationEnable.Name = "checkNotificationEnable";
            checkNotificationEnable.Size = new Size(59, 17);
            checkNotificationEnable.TabIndex = 57;
            checkNotificationEnable.Text = "Enable";
            checkNotificationEnable.UseVisualStyleBackColor = false;
            checkNotificationEnable.CheckedChanged += checkNotificationEnable_CheckedChanged;
            // 
            // labelNotificationEnable
            // 
            labelNotificationEnable.AutoSize = true;
            labelNotificationEnable.BackColor = Color.White;
            labelNotificationEnable.Location = new Point(15, 20);
            labelNotificationEnable.Name = "labelNotificationEnable";
            labelNotificationEnable.Size = new Size(63, 13);
            labelNotificationEnable.TabIndex = 56;
            labelNotificationEnable.Text = "Notification:";
            // 
            // valueNotificationTest
            // 
            valueNotificationTest.AutoSize = true;
            valueNotificationTest.BackColor = Color.White;
            valueNotificationTest.Location = new Point(165, 394);
            valueNotificationTest.Name = "valueNotificationTest";
            valueNotificationTest.Size = new Size(107, 13);
            valueNotificationTest.TabIndex = 55;
            valueNotificationTest.Text = "valueNotificationTest";
            // 
            // labelNotificationTest
            // 
            labelNotificationTest.AutoSize = true;
            labelNotificationTest.BackColor = Color.White;
            labelNotificationTest.Location = new Point(15, 394);
            labelNotificationTest.Name = "labelNotificationTest";
            labelNotificationTest.Size = new Size(34, 13);
            labelNotificationTest.TabIndex = 54;
            labelNotificationTest.Text = "Test: ";
            // 
            // buttonNotificationTest
            // 
            buttonNotificationTest.AutoSize = true;
            buttonNotificationTest.BackColor = Color.White;
            buttonNotificationTest.Enabled = false;
            buttonNotificationTest.Image = Design.dialog_apply;
            buttonNotificationTest.Location = new Point(332, 388);
            buttonNotificationTest.Name = "buttonNotificationTest";
            buttonNotificationTest.Size = new Size(70, 24);
            buttonNotificationTest.TabIndex = 53;
            buttonNotificationTest.Text = "Test";
            buttonNotificationTest.TextImageRelation = TextImageRelation.TextBeforeImage;
            buttonNotificationTest.UseVisualStyleBackColor = false;
            buttonNotificationTest.Click += buttonNotificationTest_Click;
            // 
            // labelNotificationValidation
            // 
            labelNotificationValidation.AutoSize = true;
            labelNotificationValidation.BackColor = Color.White;
            labelNotificationValidation.Location = new Point(15, 218);
            labelNotificationValidation.Name = "labelNotificationValidation";
            labelNotificationValidation.Size = new Size(68, 13);
            labelNotificationValidation.TabIndex = 52;
            labelNotificationValidation.Text = "Confirmation:";
            // 
            // valueNotificationValidation
            // 
            valueNotificationValidation.BackColor = Color.White;
            valueNotificationValidation.Location = new Point(165, 215);
            valueNotificationValidation.Name = "valueNotificationValidation";
            valueNotificationValidation.PasswordChar = '●';
            valueNotificationValidation.Size = new Size(235, 20);
            valueNotificationValidation.TabIndex = 45;
            valueNotificationValidation.Leave += valueNotificationValidation_Leave;
            valueNotificationValidation.Enter += valueNotificationValidation_Enter;
            // 
            // valueNotificationEmail4
            // 
            valueNotificationEmail4.BackColor = Color.White;
            valueNotificationEmail4.Location = new Point(165, 364);
            valueNotificationEmail4.Name = "valueNotificationEmail4";
            valueNotificationEmail4.Size = new Size(235, 20);
            valueNotificationEmail4.TabIndex = 51;
            // 
            // valueNotificationEmail3
            // 
            valueNotificationEmail3.BackColor = Color.White;
            valueNotificationEmail3.Location = new Point(165, 338);
            valueNotificationEmail3.Name = "valueNotificationEmail3";
            valueNotificationEmail3.Size = new Size(235, 20);
            valueNotificationEmail3.TabIndex = 50;
            // 
            // valueNotificationEmail2
            // 
            valueNotificationEmail2.BackColor = Color.White;
            valueNotificationEmail2.Location = new Point(165, 312);
            valueNotificationEmail2.Name = "valueNotificationEmail2";
            valueNotificationEmail2.Size = new Size(235, 20);
            valueNotificationEmail2.TabIndex = 49;
            // 
            // valueNotificationEmail1
            // 
            valueNotificationEmail1.BackColor = Color.White;
            valueNotificationEmail1.Location = new Point(165, 286);
            valueNotificationEmail1.Name = "valueNotificationEmail1";
            valueNotificationEmail1.Size = new Size(235, 20);
            valueNotificationEmail1.TabIndex = 48;
            // 
            // labelNotificationEmail
            // 
            labelNotificationEmail.AutoSize = true;
            labelNotificationEmail.BackColor = Color.White;
            labelNotificationEmail.Location = new Point(15, 289);
            labelNotificationEmail.Name = "labelNotificationEmail";
            labelNotificationEmail.Size = new Size(79, 13);
            labelNotificationEmail.TabIndex = 46;
            labelNotificationEmail.Text = "Email Address: ";
            // 
            // valueNotificationPassword
            // 
            valueNotificationPassword.BackColor = Color.White;
            valueNotificationPassword.Location = new Point(165, 189);
            valueNotificationPassword.Name = "valueNotificationPassword";
            valueNotificationPassword.PasswordChar = '●';
            valueNotificationPassword.Size = new Size(235, 20);
            valueNotificationPassword.TabIndex = 44;
            valueNotificationPassword.Leave += valueNotificationPassword_Leave;
            valueNotificationPassword.Enter += valueNotificationPassword_Enter;
            // 
            // valueNotificationUsername
            // 
            valueNotificationUsername.BackColor = Color.White;
            valueNotificationUsername.Location = new Point(165, 163);
            valueNotificationUsername.Name = "valueNotificationUsername";
            valueNotificationUsername.Size = new Size(235, 20);
            valueNotificationUsername.TabIndex = 43;
            // 
            // labelNotificationPassword
            // 
            labelNotificationPassword.AutoSize = true;
            labelNotificationPassword.BackColor = Color.White;
            labelNotificationPassword.Location = new Point(15, 192);
            labelNotificationPassword.Name = "labelNotificationPassword";
            labelNotificationPassword.Size = new Size(59, 13);
            labelNotificationPassword.TabIndex = 42;
            labelNotificationPassword.Text = "Password: ";
            // 
            // labelNotificationUsername
            // 
            labelNotificationUsername.AutoSize = true;
            labelNotificationUsername.BackColor = Color.White;
            labelNotificationUsername.Location = new Point(15, 166);
            labelNotificationUsername.Name = "labelNotificationUsername";
            labelNotificationUsername.Size = new Size(61, 13);
            labelNotificationUsername.TabIndex = 41;
            labelNotificationUsername.Text = "Username: ";
            // 
            // checkNotificationAuthentification
            // 
            checkNotificationAuthentification.AutoSize = true;
            checkNotificationAuthentification.BackColor = Color.White;
            checkNotificationAuthentification.Location = new Point(165, 140);
            checkNotificationAuthentification.Name = "checkNotificationAuthentification";
            checkNotificationAuthentification.Size = new Size(59, 17);
            checkNotificationAuthentification.TabIndex = 40;
            checkNotificationAuthentification.Text = "Enable";
            checkNotificationAuthentification.UseVisualStyleBackColor = false;
            checkNotificationAuthentification.CheckedChanged += checkNotificationAuthentification_CheckedChanged;
            // 
            // labelNotificationAuthentification
            // 
            labelNotificationAuthentification.AutoSize = true;
            labelNotificationAuthentification.BackColor = Color.White;
            labelNotificationAuthentification.Location = new Point(15, 141);
            labelNotificationAuthentification.Name = "labelNotificationAuthentification";
            labelNotificationAuthentification.Size = new Size(78, 13);
            labelNotificationAuthentification.TabIndex = 39;
            labelNotificationAuthentification.Text = "Authentication:";
            // 
            // checkNotificationSSL
            // 
            checkNotificationSSL.AutoSize = true;
            checkNotificationSSL.BackColor = Color.White;
            checkNotificationSSL.Location = new Point(165, 92);
            checkNotificationSSL.Name = "checkNotificationSSL";
            checkNotificationSSL.Size = new Size(59, 17);
            checkNotificationSSL.TabIndex = 38;
            checkNotificationSSL.Text = "Enable";
            checkNotificationSSL.UseVisualStyleBackColor = false;
            // 
            // labelNotificationSSL
            // 
            labelNotificationSSL.AutoSize = true;
            labelNotificationSSL.BackColor = Color.White;
            labelNotificationSSL.Location = new Point(15, 93);
            labelNotificationSSL.Name = "labelNotificationSSL";
            labelNotificationSSL.Size = new Size(90, 13);
            labelNotificationSSL.TabIndex = 37;
            labelNotificationSSL.Text = "SSL Connection: ";
            // 
            // valueNotificationPort
            // 
            valueNotificationPort.BackColor = Color.White;
            valueNotificationPort.Location = new Point(165, 66);
            valueNotificationPort.Name = "valueNotificationPort";
            valueNotificationPort.Size = new Size(235, 20);
            valueNotificationPort.TabIndex = 36;
            // 
            // labelNotificationPort
            // 
            labelNotificationPort.AutoSize = true;
            labelNotificationPort.BackColor = Color.White;
            labelNotificationPort.Location = new Point(15, 69);
            labelNotificationPort.Name = "labelNotificationPort";
            labelNotificationPort.Size = new Size(65, 13);
            labelNotificationPort.TabIndex = 35;
            labelNotificationPort.Text = "SMTP Port: ";
            // 
            // valueNotificationAddress
            // 
            valueNotificationAddress.BackColor = Color.White;
            valueNotificationAddress.Location = new Point(165, 40);
            valueNotificationAddress.Name = "valueNotificationAddress";
            valueNotificationAddress.Size = new Size(235, 20);
            valueNotificationAddress.TabIndex = 34;
            // 
            // labelNotificationAddress
            // 
            labelNotificationAddress.AutoSize = true;
            labelNotificationAddress.BackColor = Color.White;
            labelNotificationAddress.Location = new Point(15, 43);
            labelNotificationAddress.Name = "labelNotificationAddress";
            labelNotificationAddress.Size = new Size(77, 13);
            labelNotificationAddress.TabIndex = 33;
            labelNotificationAddress.Text = "SMTP Server: ";
            // 
            // panelNotificationTitle
            // 
            panelNotificationTitle.Controls.Add(titleLabelNotification);
            panelNotificationTitle.Dock = DockStyle.Top;
            roundedContainerProperties49.Angle = 0F;
            roundedContainerProperties49.ColorLeft = Color.White;
            roundedContainerProperties49.ColorRight = Color.Black;
            panelNotificationTitle.GradientInner = roundedContainerProperties49;
            panelNotificationTitle.Location = new Point(0, 0);
            panelNotificationTitle.Name = "panelNotificationTitle";
            panelNotificationTitle.Padding = new Padding(13, 1, 13, 1);
            roundedContainerProperties50.CornerSize = 13;
            roundedContainerProperties50.RectangleTopLeft = true;
            panelNotificationTitle.Rounds = roundedContainerProperties50;
            panelNotificationTitle.Size = new Size(200, 60);
            panelNotificationTitle.TabIndex = 30;
            // 
            // titleLabelNotification
            // 
            titleLabelNotification.BackColor = Color.Transparent;
            titleLabelNotification.Dock = DockStyle.Fill;
            titleLabelNotification.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabelNotification.ForeColor = Color.FromArgb(204, 0, 0);
            titleLabelNotification.Location = new Point(13, 1);
            titleLabelNotification.Name = "titleLabelNotification";
            titleLabelNotification.Size = new Size(174, 58);
            titleLabelNotification.TabIndex = 1;
            titleLabelNotification.Text = "Notification";
            titleLabelNotification.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelToolsFill
            // 
            panelToolsFill.BackColorInner = Color.FromArgb(102, 102, 102);
            panelToolsFill.Dock = DockStyle.Fill;
            roundedContainerProperties51.Angle = 0F;
            roundedContainerProperties51.ColorLeft = Color.White;
            roundedContainerProperties51.ColorRight = Color.Black;
            panelToolsFill.GradientInner = roundedContainerProperties51;
            panelToolsFill.Location = new Point(0, 216);
            panelToolsFill.Name = "panelToolsFill";
            roundedContainerProperties52.CornerSize = 13;
            roundedContainerProperties52.RectangleTopRight = true;
            panelToolsFill.Rounds = roundedContainerProperties52;
            panelToolsFill.Size = new Size(200, 0);
            panelToolsFill.TabIndex = 13;
            // 
            // panelToolsMain
            // 
            panelToolsMain.Controls.Add(labelToolsLogs);
            panelToolsMain.Controls.Add(labelToolsConfiguration);
            panelToolsMain.Controls.Add(buttonToolsDeletePurge);
            panelToolsMain.Controls.Add(buttonToolsDeleteConfiguration);
            panelToolsMain.Controls.Add(labelToolsPurge);
            panelToolsMain.Controls.Add(buttonToolsDeleteDebug);
            panelToolsMain.Controls.Add(labelToolsDebug);
            panelToolsMain.Controls.Add(buttonToolsDeleteLog);
            panelToolsMain.Dock = DockStyle.Top;
            roundedContainerProperties53.Angle = 0F;
            roundedContainerProperties53.ColorLeft = Color.White;
            roundedContainerProperties53.ColorRight = Color.Black;
            panelToolsMain.GradientInner = roundedContainerProperties53;
            panelToolsMain.Location = new Point(0, 60);
            panelToolsMain.Name = "panelToolsMain";
            roundedContainerProperties54.CornerSize = 13;
            roundedContainerProperties54.RectangleBottomRight = true;
            panelToolsMain.Rounds = roundedContainerProperties54;
            panelToolsMain.Size = new Size(200, 156);
            panelToolsMain.TabIndex = 12;
            panelToolsMain.Visible = false;
            // 
            // labelToolsLogs
            // 
            labelToolsLogs.AutoSize = true;
            labelToolsLogs.BackColor = Color.White;
            labelToolsLogs.Location = new Point(15, 15);
            labelToolsLogs.Name = "labelToolsLogs";
            labelToolsLogs.Size = new Size(33, 13);
            labelToolsLogs.TabIndex = 30;
            labelToolsLogs.Text = "Logs:";
            // 
            // labelToolsConfiguration
            // 
            labelToolsConfiguration.AutoSize = true;
            labelToolsConfiguration.BackColor = Color.White;
            labelToolsConfiguration.Location = new Point(15, 73);
            labelToolsConfiguration.Name = "labelToolsConfiguration";
            labelToolsConfiguration.Size = new Size(75, 13);
            labelToolsConfiguration.TabIndex = 25;
            labelToolsConfiguration.Text = "Configuration: ";
            // 
            // buttonToolsDeletePurge
            // 
            buttonToolsDeletePurge.BackColor = SystemColors.Control;
            buttonToolsDeletePurge.FlatStyle = FlatStyle.Popup;
            buttonToolsDeletePurge.Image = Design.dialog_cancel;
            buttonToolsDeletePurge.Location = new Point(367, 116);
            buttonToolsDeletePurge.Name = "buttonToolsDeletePurge";
            buttonToolsDeletePurge.Size = new Size(75, 23);
            buttonToolsDeletePurge.TabIndex = 29;
            buttonToolsDeletePurge.Text = "Purge";
            buttonToolsDeletePurge.TextImageRelation = TextImageRelation.TextBeforeImage;
            buttonToolsDeletePurge.UseVisualStyleBackColor = false;
            // 
            // buttonToolsDeleteConfiguration
            // 
            buttonToolsDeleteConfiguration.BackColor = SystemColors.Control;
            buttonToolsDeleteConfiguration.FlatStyle = FlatStyle.Popup;
            buttonToolsDeleteConfiguration.Image = Design.dialog_cancel;
            buttonToolsDeleteConfiguration.Location = new Point(367, 68);
            buttonToolsDeleteConfiguration.Name = "buttonToolsDeleteConfiguration";
            buttonToolsDeleteConfiguration.Size = new Size(75, 23);
            buttonToolsDeleteConfiguration.TabIndex = 23;
            buttonToolsDeleteConfiguration.Text = "Delete";
            buttonToolsDeleteConfiguration.TextImageRelation = TextImageRelation.TextBeforeImage;
            buttonToolsDeleteConfiguration.UseVisualStyleBackColor = false;
            buttonToolsDeleteConfiguration.Click += buttonToolsDeleteConfiguration_Click;
            // 
            // labelToolsPurge
            // 
            labelToolsPurge.AutoSize = true;
            labelToolsPurge.BackColor = Color.White;
            labelToolsPurge.Location = new Point(15, 121);
            labelToolsPurge.Name = "labelToolsPurge";
            labelToolsPurge.Size = new Size(41, 13);
            labelToolsPurge.TabIndex = 28;
            labelToolsPurge.Text = "Purge: ";
            // 
            // buttonToolsDeleteDebug
            // 
            buttonToolsDeleteDebug.BackColor = SystemColors.Control;
            buttonToolsDeleteDebug.FlatStyle = FlatStyle.Popup;
            buttonToolsDeleteDebug.Image = (Image)resources.GetObject("buttonToolsDeleteDebug.Image");
            buttonToolsDeleteDebug.Location = new Point(367, 39);
            buttonToolsDeleteDebug.Name = "buttonToolsDeleteDebug";
            buttonToolsDeleteDebug.Size = new Size(75, 23);
            buttonToolsDeleteDebug.TabIndex = 27;
            buttonToolsDeleteDebug.Text = "Delete";
            buttonToolsDeleteDebug.TextImageRelation = TextImageRelation.TextBeforeImage;
            buttonToolsDeleteDebug.UseVisualStyleBackColor = false;
            buttonToolsDeleteDebug.Click += buttonToolsDeleteDebug_Click;
            // 
            // labelToolsDebug
            // 
            labelToolsDebug.AutoSize = true;
            labelToolsDebug.BackColor = Color.White;
            labelToolsDebug.Location = new Point(15, 44);
            labelToolsDebug.Name = "labelToolsDebug";
            labelToolsDebug.Size = new Size(45, 13);
            labelToolsDebug.TabIndex = 26;
            labelToolsDebug.Text = "Debug: ";
            // 
            // buttonToolsDeleteLog
            // 
            buttonToolsDeleteLog.BackColor = SystemColors.Control;
            buttonToolsDeleteLog.FlatStyle = FlatStyle.Popup;
            buttonToolsDeleteLog.Image = (Image)resources.GetObject("buttonToolsDeleteLog.Image");
            buttonToolsDeleteLog.Location = new Point(367, 10);
            buttonToolsDeleteLog.Name = "buttonToolsDeleteLog";
            buttonToolsDeleteLog.Size = new Size(75, 23);
            buttonToolsDeleteLog.TabIndex = 24;
            buttonToolsDeleteLog.Text = "Delete";
            buttonToolsDeleteLog.TextImageRelation = TextImageRelation.TextBeforeImage;
            buttonToolsDeleteLog.UseVisualStyleBackColor = false;
            buttonToolsDeleteLog.Click += buttonToolsDeleteLog_Click;
            // 
            // panelToolsTitle
            // 
            panelToolsTitle.Controls.Add(titleLabelTools);
            panelToolsTitle.Dock = DockStyle.Top;
            roundedContainerProperties55.Angle = 0F;
            roundedContainerProperties55.ColorLeft = Color.White;
            roundedContainerProperties55.ColorRight = Color.Black;
            panelToolsTitle.GradientInner = roundedContainerProperties55;
            panelToolsTitle.Location = new Point(0, 0);
            panelToolsTitle.Name = "panelToolsTitle";
            panelToolsTitle.Padding = new Padding(13, 1, 13, 1);
            roundedContainerProperties56.CornerSize = 13;
            roundedContainerProperties56.RectangleTopLeft = true;
            panelToolsTitle.Rounds = roundedContainerProperties56;
            panelToolsTitle.Size = new Size(200, 60);
            panelToolsTitle.TabIndex = 11;
            // 
            // titleLabelTools
            // 
            titleLabelTools.BackColor = Color.Transparent;
            titleLabelTools.Dock = DockStyle.Fill;
            titleLabelTools.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabelTools.ForeColor = Color.FromArgb(204, 0, 0);
            titleLabelTools.Location = new Point(13, 1);
            titleLabelTools.Name = "titleLabelTools";
            titleLabelTools.Size = new Size(174, 58);
            titleLabelTools.TabIndex = 2;
            titleLabelTools.Text = "Tools";
            titleLabelTools.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelMenu
            // 
            panelMenu.Controls.Add(panelActions);
            panelMenu.Controls.Add(panelConfiguration);
            panelMenu.Dock = DockStyle.Left;
            roundedContainerProperties57.Angle = 0F;
            roundedContainerProperties57.ColorLeft = Color.FromArgb(51, 51, 51);
            roundedContainerProperties57.ColorRight = Color.Black;
            roundedContainerProperties57.Enable = true;
            panelMenu.GradientInner = roundedContainerProperties57;
            panelMenu.Location = new Point(0, 0);
            panelMenu.Name = "panelMenu";
            panelMenu.Padding = new Padding(10);
            panelMenu.Rounds = roundedContainerProperties58;
            panelMenu.Size = new Size(220, 562);
            panelMenu.TabIndex = 0;
            // 
            // panelActions
            // 
            panelActions.BackColor = Color.Transparent;
            panelActions.BackColorInner = Color.FromArgb(132, 132, 132);
            panelActions.Controls.Add(panelActionsMain);
            panelActions.Controls.Add(panelActionsTitle);
            panelActions.Dock = DockStyle.Bottom;
            roundedContainerProperties59.Angle = 0F;
            roundedContainerProperties59.ColorLeft = Color.White;
            roundedContainerProperties59.ColorRight = Color.Black;
            panelActions.GradientInner = roundedContainerProperties59;
            panelActions.Location = new Point(10, 390);
            panelActions.Name = "panelActions";
            roundedContainerProperties60.CornerSize = 13;
            roundedContainerProperties60.RectangleAll = true;
            roundedContainerProperties60.RectangleBottomLeft = true;
            roundedContainerProperties60.RectangleBottomRight = true;
            roundedContainerProperties60.RectangleTopLeft = true;
            roundedContainerProperties60.RectangleTopRight = true;
            panelActions.Rounds = roundedContainerProperties60;
            panelActions.Size = new Size(200, 162);
            panelActions.TabIndex = 9;
            // 
            // panelActionsMain
            // 
            panelActionsMain.Controls.Add(linkHelp);
            panelActionsMain.Controls.Add(linkCancel);
            panelActionsMain.Controls.Add(linkSave);
            panelActionsMain.Dock = DockStyle.Fill;
            panelActionsMain.Location = new Point(0, 30);
            panelActionsMain.Name = "panelActionsMain";
            panelActionsMain.Padding = new Padding(10, 5, 10, 5);
            panelActionsMain.Size = new Size(200, 132);
            panelActionsMain.TabIndex = 9;
            // 
            // linkHelp
            // 
            linkHelp.BackColor = Color.Transparent;
            linkHelp.Dock = DockStyle.Top;
            linkHelp.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            linkHelp.Image = Design.ico_help32;
            linkHelp.ImageAlign = ContentAlignment.MiddleLeft;
            linkHelp.LinkBehavior = LinkBehavior.HoverUnderline;
            linkHelp.LinkColor = Color.White;
            linkHelp.Location = new Point(10, 81);
            linkHelp.Name = "linkHelp";
            linkHelp.Padding = new Padding(40, 0, 0, 0);
            linkHelp.Size = new Size(180, 38);
            linkHelp.TabIndex = 21;
            linkHelp.TabStop = true;
            linkHelp.Text = "Help";
            linkHelp.TextAlign = ContentAlignment.MiddleLeft;
            linkHelp.LinkClicked += linkHelp_LinkClicked;
            // 
            // linkCancel
            // 
            linkCancel.BackColor = Color.Transparent;
            linkCancel.Dock = DockStyle.Top;
            linkCancel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            linkCancel.Image = Design.ico_quit32;
            linkCancel.ImageAlign = ContentAlignment.MiddleLeft;
            linkCancel.LinkBehavior = LinkBehavior.HoverUnderline;
            linkCancel.LinkColor = Color.White;
            linkCancel.Location = new Point(10, 43);
            linkCancel.Name = "linkCancel";
            linkCancel.Padding = new Padding(40, 0, 0, 0);
            linkCancel.Size = new Size(180, 38);
            linkCancel.TabIndex = 20;
            linkCancel.TabStop = true;
            linkCancel.Text = "Cancel";
            linkCancel.TextAlign = ContentAlignment.MiddleLeft;
            linkCancel.LinkClicked += linkCancel_LinkClicked;
            // 
            // linkSave
            // 
            linkSave.BackColor = Color.Transparent;
            linkSave.Dock = DockStyle.Top;
            linkSave.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            linkSave.Image = Design.dialog_apply32;
            linkSave.ImageAlign = ContentAlignment.MiddleLeft;
            linkSave.LinkBehavior = LinkBehavior.HoverUnderline;
            linkSave.LinkColor = Color.White;
            linkSave.Location = new Point(10, 5);
            linkSave.Name = "linkSave";
            linkSave.Padding = new Padding(40, 0, 0, 0);
            linkSave.Size = new Size(180, 38);
            linkSave.TabIndex = 19;
            linkSave.TabStop = true;
            linkSave.Text = "Save";
            linkSave.TextAlign = ContentAlignment.MiddleLeft;
            linkSave.LinkClicked += linkSave_LinkClicked;
            // 
            // panelActionsTitle
            // 
            panelActionsTitle.BackColor = Color.Transparent;
            panelActionsTitle.BackColorInner = Color.FromArgb(204, 204, 204);
            panelActionsTitle.Controls.Add(labelActionsTitle);
            panelActionsTitle.Dock = DockStyle.Top;
            roundedContainerProperties61.Angle = 0F;
            roundedContainerProperties61.ColorLeft = Color.White;
            roundedContainerProperties61.ColorRight = Color.Black;
            panelActionsTitle.GradientInner = roundedContainerProperties61;
            panelActionsTitle.Location = new Point(0, 0);
            panelActionsTitle.Name = "panelActionsTitle";
            panelActionsTitle.Padding = new Padding(10, 5, 10, 5);
            roundedContainerProperties62.CornerSize = 13;
            roundedContainerProperties62.RectangleTopLeft = true;
            roundedContainerProperties62.RectangleTopRight = true;
            panelActionsTitle.Rounds = roundedContainerProperties62;
            panelActionsTitle.Size = new Size(200, 30);
            panelActionsTitle.TabIndex = 9;
            // 
            // labelActionsTitle
            // 
            labelActionsTitle.BackColor = Color.Transparent;
            labelActionsTitle.Dock = DockStyle.Fill;
            labelActionsTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelActionsTitle.Location = new Point(10, 5);
            labelActionsTitle.Name = "labelActionsTitle";
            labelActionsTitle.Size = new Size(180, 20);
            labelActionsTitle.TabIndex = 5;
            labelActionsTitle.Text = "Actions";
            labelActionsTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelConfiguration
            // 
            panelConfiguration.BackColor = Color.Transparent;
            panelConfiguration.BackColorInner = Color.FromArgb(132, 132, 132);
            panelConfiguration.Controls.Add(panelConfigurationMain);
            panelConfiguration.Controls.Add(panelConfigurationTitle);
            panelConfiguration.Dock = DockStyle.Top;
            roundedContainerProperties63.Angle = 0F;
            roundedContainerProperties63.ColorLeft = Color.White;
            roundedContainerProperties63.ColorRight = Color.Black;
            panelConfiguration.GradientInner = roundedContainerProperties63;
            panelConfiguration.Location = new Point(10, 10);
            panelConfiguration.Name = "panelConfiguration";
            roundedContainerProperties64.CornerSize = 13;
            roundedContainerProperties64.RectangleAll = true;
            roundedContainerProperties64.RectangleBottomLeft = true;
            roundedContainerProperties64.RectangleBottomRight = true;
            roundedContainerProperties64.RectangleTopLeft = true;
            roundedContainerProperties64.RectangleTopRight = true;
            panelConfiguration.Rounds = roundedContainerProperties64;
            panelConfiguration.Size = new Size(200, 320);
            panelConfiguration.TabIndex = 4;
            // 
            // panelConfigurationMain
            // 
            panelConfigurationMain.Controls.Add(linkTools);
            panelConfigurationMain.Controls.Add(linkLicence);
            panelConfigurationMain.Controls.Add(linkAlias);
            panelConfigurationMain.Controls.Add(linkSchedule);
            panelConfigurationMain.Controls.Add(linkOptions);
            panelConfigurationMain.Controls.Add(linkNotification);
            panelConfigurationMain.Controls.Add(linkFennotro);
            panelConfigurationMain.Dock = DockStyle.Fill;
            panelConfigurationMain.Location = new Point(0, 30);
            panelConfigurationMain.Name = "panelConfigurationMain";
            panelConfigurationMain.Padding = new Padding(10, 5, 10, 5);
            panelConfigurationMain.Size = new Size(200, 290);
            panelConfigurationMain.TabIndex = 4;
            // 
            // linkTools
            // 
            linkTools.BackColor = Color.Transparent;
            linkTools.Dock = DockStyle.Top;
            linkTools.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            linkTools.Image = Design.ico_tools32;
            linkTools.ImageAlign = ContentAlignment.MiddleLeft;
            linkTools.LinkBehavior = LinkBehavior.HoverUnderline;
            linkTools.LinkColor = Color.White;
            linkTools.Location = new Point(10, 281);
            linkTools.Name = "linkTools";
            linkTools.Padding = new Padding(40, 0, 0, 0);
            linkTools.Size = new Size(180, 46);
            linkTools.TabIndex = 17;
            linkTools.TabStop = true;
            linkTools.Text = "Tools";
            linkTools.TextAlign = ContentAlignment.MiddleLeft;
            linkTools.Visible = false;
            linkTools.LinkClicked += linkTools_LinkClicked;
            // 
            // linkLicence
            // 
            linkLicence.BackColor = Color.Transparent;
            linkLicence.Dock = DockStyle.Top;
            linkLicence.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            linkLicence.Image = Design.ico_licence32;
            linkLicence.ImageAlign = ContentAlignment.MiddleLeft;
            linkLicence.LinkBehavior = LinkBehavior.HoverUnderline;
            linkLicence.LinkColor = Color.White;
            linkLicence.Location = new Point(10, 235);
            linkLicence.Name = "linkLicence";
            linkLicence.Padding = new Padding(40, 0, 0, 0);
            linkLicence.Size = new Size(180, 46);
            linkLicence.TabIndex = 16;
            linkLicence.TabStop = true;
            linkLicence.Text = "License";
            linkLicence.TextAlign = ContentAlignment.MiddleLeft;
            linkLicence.LinkClicked += linkLicence_LinkClicked;
            // 
            // linkAlias
            // 
            linkAlias.BackColor = Color.Transparent;
            linkAlias.Dock = DockStyle.Top;
            linkAlias.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            linkAlias.Image = Design.ico_alias32;
            linkAlias.ImageAlign = ContentAlignment.MiddleLeft;
            linkAlias.LinkBehavior = LinkBehavior.HoverUnderline;
            linkAlias.LinkColor = Color.White;
            linkAlias.Location = new Point(10, 189);
            linkAlias.Name = "linkAlias";
            linkAlias.Padding = new Padding(40, 0, 0, 0);
            linkAlias.Size = new Size(180, 46);
            linkAlias.TabIndex = 15;
            linkAlias.TabStop = true;
            linkAlias.Text = "Data to backup";
            linkAlias.TextAlign = ContentAlignment.MiddleLeft;
            linkAlias.LinkClicked += linkAlias_LinkClicked;
            // 
            // linkSchedule
            // 
            linkSchedule.BackColor = Color.Transparent;
            linkSchedule.Dock = DockStyle.Top;
            linkSchedule.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            linkSchedule.Image = Design.ico_profiles32;
            linkSchedule.ImageAlign = ContentAlignment.MiddleLeft;
            linkSchedule.LinkBehavior = LinkBehavior.HoverUnderline;
            linkSchedule.LinkColor = Color.White;
            linkSchedule.Location = new Point(10, 143);
            linkSchedule.Name = "linkSchedule";
            linkSchedule.Padding = new Padding(40, 0, 0, 0);
            linkSchedule.Size = new Size(180, 46);
            linkSchedule.TabIndex = 14;
            linkSchedule.TabStop = true;
            linkSchedule.Text = "Schedule";
            linkSchedule.TextAlign = ContentAlignment.MiddleLeft;
            linkSchedule.LinkClicked += linkSchedule_LinkClicked;
            // 
            // linkOptions
            // 
            linkOptions.BackColor = Color.Transparent;
            linkOptions.Dock = DockStyle.Top;
            linkOptions.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            linkOptions.Image = Design.ico_options32;
            linkOptions.ImageAlign = ContentAlignment.MiddleLeft;
            linkOptions.LinkBehavior = LinkBehavior.HoverUnderline;
            linkOptions.LinkColor = Color.White;
            linkOptions.Location = new Point(10, 97);
            linkOptions.Name = "linkOptions";
            linkOptions.Padding = new Padding(40, 0, 0, 0);
            linkOptions.Size = new Size(180, 46);
            linkOptions.TabIndex = 13;
            linkOptions.TabStop = true;
            linkOptions.Text = "Options";
            linkOptions.TextAlign = ContentAlignment.MiddleLeft;
            linkOptions.LinkClicked += linkOptions_LinkClicked;
            // 
            // linkNotification
            // 
            linkNotification.BackColor = Color.Transparent;
            linkNotification.Dock = DockStyle.Top;
            linkNotification.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            linkNotification.Image = Design.ico_notification32;
            linkNotification.ImageAlign = ContentAlignment.MiddleLeft;
            linkNotification.LinkBehavior = LinkBehavior.HoverUnderline;
            linkNotification.LinkColor = Color.White;
            linkNotification.Location = new Point(10, 51);
            linkNotification.Name = "linkNotification";
            linkNotification.Padding = new Padding(40, 0, 0, 0);
            linkNotification.Size = new Size(180, 46);
            linkNotification.TabIndex = 12;
            linkNotification.TabStop = true;
            linkNotification.Text = "Notification";
            linkNotification.TextAlign = ContentAlignment.MiddleLeft;
            linkNotification.LinkClicked += linkNotification_LinkClicked;
            // 
            // linkFennotro
            // 
            linkFennotro.ActiveLinkColor = Color.Silver;
            linkFennotro.BackColor = Color.Transparent;
            linkFennotro.Dock = DockStyle.Top;
            linkFennotro.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            linkFennotro.Image = Design.logo32;
            linkFennotro.ImageAlign = ContentAlignment.MiddleLeft;
            linkFennotro.LinkBehavior = LinkBehavior.HoverUnderline;
            linkFennotro.LinkColor = Color.White;
            linkFennotro.Location = new Point(10, 5);
            linkFennotro.Name = "linkFennotro";
            linkFennotro.Padding = new Padding(40, 0, 0, 0);
            linkFennotro.Size = new Size(180, 46);
            linkFennotro.TabIndex = 11;
            linkFennotro.TabStop = true;
            linkFennotro.Text = "FennoTro";
            linkFennotro.TextAlign = ContentAlignment.MiddleLeft;
            linkFennotro.LinkClicked += linkFennotro_LinkClicked;
            // 
            // panelConfigurationTitle
            // 
            panelConfigurationTitle.BackColorInner = Color.FromArgb(204, 204, 204);
            panelConfigurationTitle.Controls.Add(labelConfigurationTitle);
            panelConfigurationTitle.Dock = DockStyle.Top;
            roundedContainerProperties65.Angle = 0F;
            roundedContainerProperties65.ColorLeft = Color.White;
            roundedContainerProperties65.ColorRight = Color.Black;
            panelConfigurationTitle.GradientInner = roundedContainerProperties65;
            panelConfigurationTitle.Location = new Point(0, 0);
            panelConfigurationTitle.Name = "panelConfigurationTitle";
            panelConfigurationTitle.Padding = new Padding(10, 5, 10, 5);
            roundedContainerProperties66.CornerSize = 13;
            roundedContainerProperties66.RectangleTopLeft = true;
            roundedContainerProperties66.RectangleTopRight = true;
            panelConfigurationTitle.Rounds = roundedContainerProperties66;
            panelConfigurationTitle.Size = new Size(200, 30);
            panelConfigurationTitle.TabIndex = 4;
            // 
            // labelConfigurationTitle
            // 
            labelConfigurationTitle.BackColor = Color.Transparent;
            labelConfigurationTitle.Dock = DockStyle.Fill;
            labelConfigurationTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelConfigurationTitle.Location = new Point(10, 5);
            labelConfigurationTitle.Name = "labelConfigurationTitle";
            labelConfigurationTitle.Size = new Size(180, 20);
            labelConfigurationTitle.TabIndex = 4;
            labelConfigurationTitle.Text = "Configuration";
            labelConfigurationTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ConfigForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            ClientSize = new Size(784, 562);
            Controls.Add(panelMain);
            Controls.Add(panelMenu);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(800, 600);
            Name = "ConfigForm";
            SizeGripStyle = SizeGripStyle.Show;
            Text = "Configuration";
            Load += ConfigForm_Load;
            FormClosing += ConfigForm_FormClosing;
            panelMain.ResumeLayout(false);
            panelFennoTro.ResumeLayout(false);
            panelAlias.ResumeLayout(false);
            panelProfiles.ResumeLayout(false);
            panelScheduleMain.ResumeLayout(false);
            panelLicense.ResumeLayout(false);
            panelOptions.ResumeLayout(false);
            panelNotification.ResumeLayout(false);
            panelTools.ResumeLayout(false);
            panelFennotroMain.ResumeLayout(false);
            panelFennotroMain.PerformLayout();
            panelFennotroTitle.ResumeLayout(false);
            panelAliasMain.ResumeLayout(false);
            panelAliasOptions.ResumeLayout(false);
            panelAliasOptions.PerformLayout();
            panelAliasTools.ResumeLayout(false);
            panelAliasTools.PerformLayout();
            panelAliasTitle.ResumeLayout(false);
            panelSchedule4Main.ResumeLayout(false);
            panelSchedule4Main.PerformLayout();
            panelSchedule4Title.ResumeLayout(false);
            panelSchedule3Main.ResumeLayout(false);
            panelSchedule3Main.PerformLayout();
            panelSchedule3Title.ResumeLayout(false);
            panelSchedule2Main.ResumeLayout(false);
            panelSchedule2Main.PerformLayout();
            panelSchedule2Title.ResumeLayout(false);
            panelSchedule1Main.ResumeLayout(false);
            panelSchedule1Main.PerformLayout();
            panelSchedule1Title.ResumeLayout(false);
            panelScheduleTitle.ResumeLayout(false);
            panelLicenceMain.ResumeLayout(false);
            panelLicenceMain.PerformLayout();
            panelLicenceActivationOnline.ResumeLayout(false);
            panelLicenceActivationOnline.PerformLayout();
            panelLicenceActivationOffline.ResumeLayout(false);
            panelLicenceActivationOffline.PerformLayout();
            panelLicenceTitle.ResumeLayout(false);
            panelOptionMain.ResumeLayout(false);
            panelOptionMain.PerformLayout();
            panelOptionTitle.ResumeLayout(false);
            panelNotificationMain.ResumeLayout(false);
            panelNotificationMain.PerformLayout();
            panelNotificationTitle.ResumeLayout(false);
            panelToolsMain.ResumeLayout(false);
            panelToolsMain.PerformLayout();
            panelToolsTitle.ResumeLayout(false);
            panelMenu.ResumeLayout(false);
            panelActions.ResumeLayout(false);
            panelActionsMain.ResumeLayout(false);
            panelActionsTitle.ResumeLayout(false);
            panelConfiguration.ResumeLayout(false);
            panelConfigurationMain.ResumeLayout(false);
            panelConfigurationTitle.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
