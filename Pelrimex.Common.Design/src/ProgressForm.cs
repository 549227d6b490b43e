using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelrimex.Common.Design
{
	public partial class ProgressForm : Form
	{
		public ProgressForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Called to set the 'Task' text
		/// </summary>
		public string Title
		{
			get {
				return TaskLabel.Text;
			}
			set {
				TaskLabel.Text = value;
			}
		}

		/// <summary>
		/// Called to set the label in the 'Task' window
		/// </summary>
		public string Label0
		{
			get {
				return TaskLabel0.Text;
			}
			set {
				TaskLabel0.Text = value;
			}
		}
		
		//Singles
		
		/// <summary>
		/// Called to set the Task progress (single)
		/// </summary>
		public int Progress
		{
			
			get {
				return TaskProgress.Value;
			}
			set {
				// -1 means unknown progress: the bar scrolls and the getter returns 0. Any other
				// value must lie within the bar's range, 0 to 100 by default, or the setter
				// throws.
				if (value == -1) {
					TaskProgress.Style = ProgressBarStyle.Marquee;
					TaskProgress.Value = 0;
				} else {
					TaskProgress.Style = ProgressBarStyle.Continuous;
					TaskProgress.Value = value;
				}
			}
		}

		public TextBox TextValue
		{
			get {
				return TaskText;
			}
		}

		//Multi
		
		/// <summary>
		/// Called to set the Task1 label in the 'MultiTask' window
		/// </summary>
		public string Label1
		{
			get {
				return TaskLabel1.Text;
			}
			set {
				TaskLabel1.Text = value;
			}
		}

		/// <summary>
		/// Called to set the Task1 progress (multi)
		/// </summary>
		public int Progress1
		{
			get {
				return TaskProgress1.Value;
			}
			set {
				if (value == -1) {
					TaskProgress1.Style = ProgressBarStyle.Marquee;
					TaskProgress1.Value = 0;
				} else {
					TaskProgress1.Style = ProgressBarStyle.Continuous;
					TaskProgress1.Value = value;
				}
			}
		}
		
		/// <summary>
		/// Called to set the Task2 label in the 'MultiTask' window
		/// </summary>
		public string Label2
		{
			get {
				return TaskLabel2.Text;
			}
			set {
				TaskLabel2.Text = value;
			}
		}
		
		/// <summary>
		/// Called to set the Task2 progress (multi)
		/// </summary>
		public int Progress2
		{
			get {
				return TaskProgress2.Value;
			}
			set {
				if (value == -1) {
					TaskProgress2.Style = ProgressBarStyle.Marquee;
					TaskProgress2.Value = 0;
				} else {
					TaskProgress2.Style = ProgressBarStyle.Continuous;
					TaskProgress2.Value = value;
				}
			}
		}
		
		//Visible

		public void TaskVisible()
		{
			// Each view resizes the whole window: 360x160 here, 520x340 for text, 360x210 for two
			// tasks.
			this.Size = new Size(360, 160);
			
			TaskText.Hide();
			panelMultiTask.Hide();
			
			panelProgress.Show();
			// Docking and bringing to front let the shown view fill the main panel over the hidden
			// ones.
			panelProgress.Dock = DockStyle.Fill;
			panelProgress.BringToFront();
		}

		public void TextVisible()
		{
			this.Size = new Size(520, 340);
			
			panelMultiTask.Hide();
			panelProgress.Hide();
     
			TaskText.Show();
			TaskText.Dock = DockStyle.Fill;
			TaskText.BringToFront();
		}

		public void MultiTaskVisible()
		{
			this.Size = new Size(360, 210);
			
			panelProgress.Hide();
			TaskText.Hide();
			
			panelMultiTask.Show();
			panelMultiTask.Dock = DockStyle.Fill;
			panelMultiTask.BringToFront();
		}

		///////////////////////////////////////////////////////////////////////////
		// This is the 'top-level' static function that you would call from outside
		// of this class
		///////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Hide the 'Please wait...' panel (this closes the single progress form)
		/// </summary>
		public static void HideTask()
		{
			// One window is shared by all callers. Closing it disposes it, so the next Show call
			// builds a fresh one.
			if ((Current == null) || Current.IsDisposed) {
				return;
			}

			Current.Close();
		}

		public static void CenterByForm(Form parent)
		{
			if ((Current != null) && !Current.IsDisposed) {
				Point l = parent.Location;
				// Puts the window's top-left 150 px left of and 60 px above the parent's center.
				// For a parent at (100, 100) sized 800x600 this gives (350, 340). Does nothing
				// when no window is open.
				int width = parent.Size.Width / 2 - 150;
				int height = parent.Size.Height / 2 - 60;
				Current.Location = new Point(l.X + width, l.Y + height);
			}
		}
		
		/// <summary>
		/// Put the form in the valid state (open or create new one)
		/// </summary>
		private static void ManageCurrent()
		{
			if ((Current == null) || Current.IsDisposed) {
				Current = new ProgressForm();
			}

			// A reused window keeps labels, bars and text from earlier calls, and switching views
			// clears none of them.
			Current.Show();
		}

		/// <summary>
		/// Show the 'Task...' progress label
		/// </summary>
		public static void ShowTask(string title, //window title
		                             string label, //task label
		                             int progress) //task progress
		{
			ManageCurrent();
			Current.TaskVisible();
			Current.Title = title;
			Current.Label0 = label;
			Current.Progress = progress;
		}

		/// <summary>
		/// Show the 'Text...' progress label
		/// </summary>
		public static void ShowText(string title, //window title
		                             string text) //text
		{
			ManageCurrent();
			Current.TextVisible();
			Current.Title = title;
			// Text builds up across calls until the window is closed. No separator is added, so
			// callers supply their own line breaks.
			if (Current.TextValue.Text == "") {
				Current.TextValue.Text = text;
			} else {
				Current.TextValue.AppendText(text);
			}
		}

		/// <summary>
		/// Show the 'Multitask...' window
		/// </summary>
		public static void ShowTask1(string title, //window title
		                             string label, //task1 label
		                             int progress) //task1 progress
		{
			ManageCurrent();
			// ShowTask1 and ShowTask2 share one view, and each updates only its own row.
			Current.MultiTaskVisible();
			Current.Title = title;
			Current.Label1 = label;
			Current.Progress1 = progress;
		}

		/// <summary>
		/// Show the 'Multitask...' window
		/// </summary>
		public static void ShowTask2(string title, //window title
		                             string label, //task2 label
		                             int progress) //task2 progress
		{
			ManageCurrent();
			Current.MultiTaskVisible();
			Current.Title = title;
			Current.Label2 = label;
			Current.Progress2 = progress;
		}

		private void panelTaskMain_Paint(object sender, PaintEventArgs e)
		{
			
		}
	}
}
