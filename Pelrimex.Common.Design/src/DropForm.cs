/*
 * Shows a small borderless, top-most, see-through square that takes files dropped on it and passes
 * them to the ConfigForm that owns it. It goes fully opaque while a drag is over it, can be moved
 * by dragging with the mouse, and closes on a double-click.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;


using Pelrimex.Common.Configuration;
using Pelrimex.Common.Runtime;
using Pelrimex.Common.VFS;

namespace Pelrimex.Common.Design
{
	public class DropForm : Form
	{
		private System.ComponentModel.IContainer components;

		private bool IsMouseDown;
		private Point LastCursorPosition;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			SuspendLayout();
			
			AllowDrop = true;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Gray;
			BackgroundImage = Design.drag_drop;
			BackgroundImageLayout = ImageLayout.Center;
			ClientSize = new Size( 70, 70);
			DoubleBuffered = true;
			FormBorderStyle = FormBorderStyle.None;
			MaximizeBox = false;
			MaximumSize = new Size(70, 70);
			MinimizeBox = false;
			MinimumSize = new Size(70, 70);
			Name = "DropForm";
			Opacity = 0.8;
			ShowIcon = false;
			ShowInTaskbar = false;
			Text = i18n.GetString( "Drop Zone" );
			TopMost = true;

			MouseUp += DropForm_MouseUp;
			MouseDoubleClick += DropForm_MouseDoubleClick;
			DragLeave += DropForm_DragLeave;
			DragDrop += DropForm_DragDrop;
			MouseDown += DropForm_MouseDown;
			DragEnter += DropForm_DragEnter;
			MouseMove += DropForm_MouseMove;
			
			ResumeLayout(false);
		}
		
		public DropForm()
		{
			InitializeComponent();
		}

		private void DropForm_DragDrop( object sender, DragEventArgs e )
		{
			((ConfigForm)Owner).listViewAlias_DragDrop( sender, e );
			Opacity = 0.8;
		}

		private void DropForm_DragEnter( object sender, DragEventArgs e )
		{
			Opacity = 1;
			// Any data and any effect are accepted here. The owner's handler decides what to do
			// with the drop.
			e.Effect = DragDropEffects.All;
		}
		
		private void DropForm_DragLeave( object sender, EventArgs e )
		{
			Opacity = 0.8;
		}
		
		private void DropForm_MouseDown( object sender, MouseEventArgs e )
		{
			IsMouseDown = true;
			LastCursorPosition = new Point( e.X, e.Y );
		}
		
		private void DropForm_MouseUp( object sender, MouseEventArgs e )
		{
			IsMouseDown = false;
		}

		private void DropForm_MouseMove( object sender, MouseEventArgs e )
		{
			if( IsMouseDown )
			{
				// The event's coordinates stay relative to the form, so the form is moved by the
				// difference from the pressed point. For example, pressed at X 10 and now at X 15
				// means Left grows by 5, which keeps the cursor over the same spot.
				Location = new Point( Left - ( LastCursorPosition.X - e.X ), Top - ( LastCursorPosition.Y - e.Y ) );
				Invalidate();
			}
		}

		private void DropForm_MouseDoubleClick( object sender, MouseEventArgs e )
		{
			Close();
		}
	}
}
