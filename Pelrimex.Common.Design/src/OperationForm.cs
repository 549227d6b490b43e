/*
 * Shows the progress of a long operation in a fixed-size window centred on the form that opens it,
 * with a title line, a progress bar, a list of errors and Cancel, Close and Ok buttons. Callers
 * drive it through write-only properties, setting Title, Progress and Errors as the work runs. Ok
 * and Close only close the window, while Cancel is passed on to the parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace Pelrimex.Common.Design
{
	public class OperationForm : Form
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Panel panelList;
		private System.Windows.Forms.ListBox valueList;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.ProgressBar valueProgress;
		private System.Windows.Forms.Label valueTitle;
		
		private Form parent;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( OperationForm ) );
			this.panelList = new System.Windows.Forms.Panel();
			this.valueList = new System.Windows.Forms.ListBox();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.valueProgress = new System.Windows.Forms.ProgressBar();
			this.valueTitle = new System.Windows.Forms.Label();
			this.panelList.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelList
			// 
			this.panelList.Controls.Add( this.valueList );
			this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelList.Location = new System.Drawing.Point( 5, 50 );
			this.panelList.Name = "panelList";
			this.panelList.Padding = new System.Windows.Forms.Padding( 0, 5, 0, 3 );
			this.panelList.Size = new System.Drawing.Size( 514, 161 );
			this.panelList.TabIndex = 12;
			// 
			// valueList
			// 
			this.valueList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.valueList.FormattingEnabled = true;
			this.valueList.IntegralHeight = false;
			this.valueList.Location = new System.Drawing.Point( 0, 5 );
			this.valueList.Name = "valueList";
			this.valueList.Size = new System.Drawing.Size( 514, 153 );
			this.valueList.TabIndex = 0;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add( this.buttonCancel );
			this.panelButtons.Controls.Add( this.buttonClose );
			this.panelButtons.Controls.Add( this.buttonOk );
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point( 5, 211 );
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Padding = new System.Windows.Forms.Padding( 0, 2, 0, 2 );
			this.panelButtons.Size = new System.Drawing.Size( 514, 28 );
			this.panelButtons.TabIndex = 11;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Left;
			this.buttonCancel.Location = new System.Drawing.Point( 0, 2 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size( 75, 24 );
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );
			// 
			// buttonClose
			// 
			this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonClose.Location = new System.Drawing.Point( 364, 2 );
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size( 75, 24 );
			this.buttonClose.TabIndex = 3;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler( this.buttonClose_Click );
			// 
			// buttonOk
			// 
			this.buttonOk.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonOk.Location = new System.Drawing.Point( 439, 2 );
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size( 75, 24 );
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "Ok";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler( this.buttonOk_Click );
			// 
			// valueProgress
			// 
			this.valueProgress.Dock = System.Windows.Forms.DockStyle.Top;
			this.valueProgress.Location = new System.Drawing.Point( 5, 27 );
			this.valueProgress.Name = "valueProgress";
			this.valueProgress.Size = new System.Drawing.Size( 514, 23 );
			this.valueProgress.TabIndex = 9;
			// 
			// valueTitle
			// 
			this.valueTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.valueTitle.Location = new System.Drawing.Point( 5, 5 );
			this.valueTitle.Name = "valueTitle";
			this.valueTitle.Size = new System.Drawing.Size( 514, 22 );
			this.valueTitle.TabIndex = 10;
			this.valueTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// OperationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 524, 244 );
			this.Controls.Add( this.panelList );
			this.Controls.Add( this.panelButtons );
			this.Controls.Add( this.valueProgress );
			this.Controls.Add( this.valueTitle );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size( 530, 270 );
			this.MinimumSize = new System.Drawing.Size( 530, 270 );
			this.Name = "OperationForm";
			this.Padding = new System.Windows.Forms.Padding( 5 );
			this.Text = "OperationForm";
			this.panelList.ResumeLayout( false );
			this.panelButtons.ResumeLayout( false );
			this.ResumeLayout( false );

		}

		/// <summary>
		/// Opens with every button disabled and with Close and Ok hidden. Callers enable what the
		/// operation needs.
		/// </summary>
		public OperationForm( Form parent )
		{
			InitializeComponent();

			this.parent = parent;
			
			Point p = parent.Location;
			int x, y;
			// MinimumSize and MaximumSize hold the form at 530 by 270, so a parent 800 wide gives
			// x = 400 - 265 = 135, added to the parent's left edge.
			x = parent.Size.Width / 2 - Size.Width / 2;
			y = parent.Size.Height / 2 - Size.Height / 2;
			Location = new Point( p.X + x, p.Y + y );
			
			EnableCancel = false;
			EnableClose = false;
			EnableOk = false;
		}

		public bool EnableCancel
		{
			set { buttonCancel.Enabled = value; }
		}

		public bool EnableClose
		{
			// A hidden docked button gives up its space, so hiding Ok lets Close move to the right
			// edge.
			set { buttonClose.Enabled = value; buttonClose.Visible = value; }
		}
		
		public bool EnableOk
		{
			set { buttonOk.Enabled = value; buttonOk.Visible = value; }
		}

		public string Title
		{
			set
			{
				// Longer titles are cut to 88 characters plus "...", which makes 91 in all.
				if( value.Length > 88 )
				{
					valueTitle.Text = value.Substring( 0, 88 ) + "...";
				}
				else
				{
					valueTitle.Text = value;
				}
			}
		}

		public string Errors
		{
			set
			{
				// The newest error goes first. Past 200 entries, the oldest one, at index 200, is
				// dropped.
				valueList.Items.Insert( 0, value );

				if( valueList.Items.Count > 200 )
					valueList.Items.RemoveAt( 200 );
			}
		}

		public float Progress
		{
			set
			{
				// -1 means unknown progress and switches to a marquee. Other values are fractions,
				// so 0.25 shows 25.
				if( value == -1 )
				{
					valueProgress.Value = 0;
					valueProgress.Style = ProgressBarStyle.Marquee;
				}
				else
				{
					// The bar keeps its default 0 to 100 range, so a fraction below 0 or above 1
					// gives a value the ProgressBar rejects with an exception.
					valueProgress.Value = ( int )( 100f * value );
					valueProgress.Style = ProgressBarStyle.Continuous; 
				}
			}
		}

		private void buttonOk_Click( object sender, EventArgs e )
		{
			Close();
		}

		private void buttonClose_Click( object sender, EventArgs e )
		{
			Close();
		}

		private void buttonCancel_Click( object sender, EventArgs e )
		{
			// Cancel does nothing unless the parent is a BrowserForm.
			if( parent is BrowserForm )
				( ( BrowserForm )parent ).CancelOperation();
		}
	}
}
