/*
 * Turns a finished backup's BackupReport, the host configuration, an ending exception and the
 * launch context into a mail summary item and an XML report file. The constructor makes the stop
 * mode agree with whether an ending error was passed. CreateMessage fills a ReportItem and then
 * calls CreateXml with that item's ReportFile, so the XML is rewritten each time a message is
 * built. TotalError sums the error lists of every node type, and AddOnSubject combines it with the
 * stop mode to form a mail subject suffix.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using Pelrimex.Common.Configuration;
using System.Xml;


namespace Pelrimex.Common.VFS
{

	//
	// Rapport d'une exécution d'une sauvegarde
	//
	public class OperationReport
	{
		private BackupReport	report;
		private string	fennotro;
		private string	host;
		private Exception error;
		private BackupContextInformation info;
		public StopStatus TermineMode;

		public OperationReport(
			BackupReport report,
			FennoTro	config,
			Exception end_error,
			BackupContextInformation info
		){
			error = end_error;
			this.report = report;
			host = System.Environment.MachineName;
			// Username and Host joined by @ identify the configured target in the report.
			fennotro = config.Username + "@" + config.Host;
			this.info = info;

			TermineMode = this.report.TermineMode;
			// An ending error turns Terminate into Cancel, and no error turns Cancel into
			// Terminate; other modes pass through unchanged.
			if ( error != null && TermineMode == StopStatus.Terminate ) TermineMode = StopStatus.Cancel;
			if ( error == null && TermineMode == StopStatus.Cancel) TermineMode = StopStatus.Terminate;
		}

		//
		// Nombre d'erreurs
		//
		private long TotalError {
			get {
				int cnt = 0;
				// GetValues lists a value once per name, so aliased names repeat it; Distinct
				// keeps each error list from being counted twice.
				foreach (NodeType nt in Enum.GetValues(typeof(NodeType)).Cast<NodeType>().Distinct()) {
					cnt += report.Error(nt).Count;
				}
				return cnt;
			}
		}

		//
		// Crée le rapport XML
		//
		public void CreateXml(string filename)
		{

			// FileMode.Create overwrites an existing report of the same name.
			FileStream outFile = new FileStream(filename, FileMode.Create, FileAccess.Write);
			XmlTextWriter xmlOut = new XmlTextWriter( outFile, Encoding.UTF8 ); 
			xmlOut.Formatting = Formatting.Indented;
			xmlOut.WriteStartDocument();
			// The stylesheet instruction is written raw just after the declaration and points at
			// report.xsl under Settings.StyleReportPath.
			xmlOut.WriteRaw(@"<?xml-stylesheet type=""text/xsl"" href=""" + Path.Combine(Settings.StyleReportPath, "report.xsl" ) + @"""?>");
			xmlOut.WriteStartElement("Report");
			xmlOut.WriteStartElement("Information");

				xmlOut.WriteStartElement("Profile");
				// The empty-string prefix forces string concatenation, so a null profileName
				// prints as nothing after the dash.
				xmlOut.WriteString( "" + report.BackupProfile + " - " + info.profileName );
				xmlOut.WriteEndElement();

				xmlOut.WriteStartElement("TimeStart");
				xmlOut.WriteString( l10i.FormatDate(report.Start) );
				xmlOut.WriteEndElement();

				xmlOut.WriteStartElement("TimeStop");
				xmlOut.WriteString( l10i.FormatDate(report.Stop) );
				xmlOut.WriteEndElement();

				xmlOut.WriteStartElement("Delta");
				xmlOut.WriteString( l10i.FormatLength(report.Delta) );
				xmlOut.WriteEndElement();

				xmlOut.WriteStartElement("TerminateMode");
				xmlOut.WriteString( "" +  TermineMode );
				xmlOut.WriteEndElement();

				xmlOut.WriteStartElement("TerminateError");
				if (error == null) xmlOut.WriteString( "None" );
				else xmlOut.WriteString( error.Message );
				xmlOut.WriteEndElement();

				xmlOut.WriteStartElement("Fennotro");
				xmlOut.WriteString( fennotro );
				xmlOut.WriteEndElement();

				xmlOut.WriteStartElement("Host");
				xmlOut.WriteString( host );
				xmlOut.WriteEndElement();

			xmlOut.WriteEndElement();


			xmlOut.WriteStartElement("Statistics");

				xmlOut.WriteStartElement("FileBackup");
				xmlOut.WriteString( "" + report.Counter(NodeType.File, BackupStatus.Added) );
				xmlOut.WriteEndElement();

				xmlOut.WriteStartElement("SizeBackup");
				xmlOut.WriteString( l10i.FormatSize(report.Transfers(BackupStatus.Added)) );
				xmlOut.WriteEndElement();

				xmlOut.WriteStartElement("FileStable");
				xmlOut.WriteString( "" + report.Counter(NodeType.File, BackupStatus.Unchanged) );
				xmlOut.WriteEndElement();

				xmlOut.WriteStartElement("FileUpdate");
				xmlOut.WriteString(  "" + report.Counter(NodeType.File, BackupStatus.Updated) );
				xmlOut.WriteEndElement();

				xmlOut.WriteStartElement("SizeUpdate");
				xmlOut.WriteString(  l10i.FormatSize(report.Transfers(BackupStatus.Updated)) );
				xmlOut.WriteEndElement();

				xmlOut.WriteStartElement("FileFailed");
				// Failed files are counted under NodeType.Version, the same type whose list feeds
				// the FailedFile entries below.
				xmlOut.WriteString(  "" + report.Counter(NodeType.Version, BackupStatus.Error) );
				xmlOut.WriteEndElement();

				xmlOut.WriteStartElement("FolderFailed");
				xmlOut.WriteString(  "" + report.Counter(NodeType.Directory, BackupStatus.Error) );
				xmlOut.WriteEndElement();

			xmlOut.WriteEndElement();


			// Add every failed files to report
			List<string>	fileList;
			// A null list writes no element; each path gets its own FailedFile wrapper.
			if ( (fileList = report.Error(NodeType.Version)) != null ) {
				foreach( string e in fileList )
				{
					xmlOut.WriteStartElement("FailedFile");
					xmlOut.WriteStartElement("LocalPath");
					xmlOut.WriteString(e);
					xmlOut.WriteEndElement();
					xmlOut.WriteEndElement();
				}
			}

			// Same for every failed folders
			if ( (fileList = report.Error(NodeType.Directory)) != null ) {
				foreach( string e in fileList )
				{
					xmlOut.WriteStartElement("FailedFolder");
					xmlOut.WriteStartElement("LocalPath");
					xmlOut.WriteString(e);
					xmlOut.WriteEndElement();
					xmlOut.WriteEndElement();
				}
			}

			// Add every other errors
			foreach (NodeType nt in Enum.GetValues(typeof(NodeType)).Cast<NodeType>().Distinct()) {
				// Directory and Version errors were written above, so only the remaining types go
				// into OtherErrors, one wrapper per message.
				if (nt == NodeType.Directory || nt == NodeType.Version) continue;
				if ( (fileList = report.Error(nt)) != null ) {
					foreach( string e in fileList ) {
						xmlOut.WriteStartElement("OtherErrors");
						xmlOut.WriteStartElement("Error");
						xmlOut.WriteString(e);
						xmlOut.WriteEndElement();
						xmlOut.WriteEndElement();
					}
				}
			}

			// Closes Report, the root element.
			xmlOut.WriteEndElement();

			xmlOut.WriteEndDocument();
			xmlOut.Flush();
			xmlOut.Close();
			outFile.Close();
		}

		//
		// Création du message de rapport mail
		//
		public ReportItem CreateMessage()
		{
			// This local shadows the report field, so the BackupReport is reached through
			// this.report below.
			ReportItem report = new ReportItem();

			// Durée et error
			report.Delta = this.report.Delta;
			report.Error = "None";
			if (error != null) report.Error = error.Message;

			// Erreur totale
			report.ErrorCount = TotalError;

			// Profile
			report.Profile = "" + info.profileName;

			// Heure
			report.Start = this.report.Start;

			// Automatic launches are Late when delayed and Auto otherwise; a manual launch is
			// Manual whatever delayed holds.
			if(info.automatique)
			{
				if(info.delayed)
				{
					// Lancement tardif
					 report.StartStat = StartStatus.Late;
				}
				else
				{
					// Lancement normal
					 report.StartStat = StartStatus.Auto;
				}
			}
			else
			{
				// Lancement manuel
				report.StartStat=StartStatus.Manual;
			}

			// Status d'arrêt
			report.StopStat = TermineMode;

			// Creation du rapport XML
			CreateXml(report.ReportFile);

			// The XML has already been written to ReportFile by the time the item is returned.
			return report;
		}

		//
		// To add on the subject of the mail
		//
		public string AddOnSubject()
		{
			// Normal termination
			if(TermineMode==StopStatus.Terminate && TotalError!=0)
			{
				// With [warning]
				return " [ " + TermineMode + " with errors ] ";
			}
			else
			{
				// Example: Terminate with three errors gives " [ Terminate with errors ] ", while
				// Cancel gives " [ Cancel ] " whatever the error count.
				return " [ " + TermineMode + " ] ";
			}
		}
	}
}
