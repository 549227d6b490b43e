/*
 * Paints a panel in layers: BackColor over the whole client area, then a filled inner shape with
 * optional rounded corners, then extra straight lines on top. On each Paint, the Render status may
 * first overwrite gradient settings. The inner shape is then filled with either a solid
 * BackColorInner brush or the gradient brush. The gradient, round and line objects are held by
 * reference and edited in place through properties. Only Render, BackColorInner and resizing
 * repaint the control on their own.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

#endregion

namespace Pelrimex.Common.Design {
	/// <summary>A rounded container</summary>
	public class RoundedContainer : Panel {

		#region Internal forms

		private System.ComponentModel.IContainer components;

		#endregion

		#region Members

		/// <summary>
		/// Read on every paint; while it is not None it rewrites fields of GradientParams, and
		/// those values stay in place even after it is set back to None.
		/// </summary>
		private SpecialRender srender;
		private GradientParameters GradientParams;
		private RoundParameters RoundParams;
		private List<LineParameters> LineParams;

		#endregion

		#region DoDispose

		/// <summary>Public destructor</summary>
		/// <param value="disposing">True if manual done</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>Init component designer</summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// RoundedContainer
			// 
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.RoundedContainer_Paint);
			this.Resize += new System.EventHandler(this.RoundedContainer_Resize);
			this.ResumeLayout(false);
		}

		#endregion

		#region Initialize

		/// <summary>Constructor</summary>
		public RoundedContainer() {
			InitializeComponent();
			RoundParams = new RoundParameters();
			GradientParams = new GradientParameters();
			// Default values
			LineParams = new List<LineParameters>();
			// The resize handler repaints the whole control each time, so each repaint is drawn
			// off-screen before it is shown.
			base.DoubleBuffered = true;
		}

		#endregion

		#region Paint

		/// <summary>Resize</summary>
		/// <param value="sender">Unknown</param>
		/// <param value="e">Args</param>
		private void RoundedContainer_Resize(object sender, EventArgs e) {
			this.Refresh();
		}

		/// <summary>Paint control</summary>
		/// <param value="sender">Unknown</param>
		/// <param value="e">Args</param>
		private void RoundedContainer_Paint(object sender, PaintEventArgs e) {
			// Runs before any brush is built, so the gradient values it writes take effect in this
			// same paint.
			ApplySpecialRender();
			Graphics gfx = e.Graphics;
			gfx.SmoothingMode = SmoothingMode.AntiAlias;
			using (SolidBrush back = new SolidBrush(base.BackColor))
				gfx.FillRectangle(back, base.ClientRectangle);
			Brush brush = new SolidBrush(BackColorInner);
			// When the gradient is on, the solid brush is disposed and replaced. GradientBrush
			// returns null for a zero-width or zero-height area, such as a panel sized 0 by 40,
			// and the null check then skips the inner fill while lines are still drawn.
			if (GradientParams.Enable) {
				brush.Dispose();
				brush = GradientParams.GradientBrush(this.ClientRectangle);
			}
			if (brush != null) {
				using (GraphicsPath path = RoundParams.RoundRectanglePath(this.ClientRectangle))
					gfx.FillPath(brush, path);
				brush.Dispose();
			}
			ApplyLinesDraw(gfx);
		}

		#endregion

		#region Render

		/// <summary>Specific render to apply</summary>
		[DefaultValue(typeof(SpecialRender), "None")]
		public SpecialRender Render {
			get {
				return srender;
			}
			set {
				srender = value;
				this.Refresh();
			}
		}

		/// <summary>Apply special rendering</summary>
		private void ApplySpecialRender() {
			if (srender != SpecialRender.None) {
				// Exclusive
				switch (srender) {
					case SpecialRender.StatusOk:
						this.GradientParams.Enable = true;
						this.GradientParams.Angle = 0;
						this.GradientParams.ColorRight = Color.Green;
						this.ForeColor = Color.Black;
						break;
					case SpecialRender.StatusFailed:
						this.GradientParams.Enable = true;
						this.GradientParams.Angle = 0;
						this.GradientParams.ColorRight = Color.Red;
						break;
					case SpecialRender.StatusWarning:
						this.GradientParams.Enable = true;
						this.GradientParams.Angle = 0;
						this.GradientParams.ColorRight = Color.Orange;
						break;
				}
				// A disabled control falls back to the solid inner color; once it is enabled
				// again, the next paint turns the gradient back on through the switch.
				if (!this.Enabled) {
					this.GradientParams.Enable = false;
				}
			}
		}

		#endregion

		#region Properties

		/// <summary>Inner color</summary>
		[DefaultValue(typeof(Color), "White")]
		public Color BackColorInner {
			get {
				return BColorInner;
			}
			set {
				BColorInner = value;
				this.Refresh();
			}
		}
		private Color BColorInner = Color.White;

		/// <summary>Gradient inner</summary>
		public GradientParameters GradientInner {
			get {
				return this.GradientParams;
			}
			set {
				// No repaint happens here, and Paint reads this object every time, so it must not
				// be null.
				this.GradientParams = value;
			}
		}

		/// <summary>Gets round applied</summary>
		public RoundParameters Rounds {
			get {
				return RoundParams;
			}
			set {
				RoundParams = value;
			}
		}

		/// <summary>Additionnals lines</summary>
		public List<LineParameters> Lines {
			// There is only a getter: entries are added or removed on the returned list, and
			// changes appear at the next repaint.
			get {
				return LineParams;
			}
		}

		#endregion

		#region Draws

		/// <summary>Apply lines tracing</summary>
		/// <param value="gfx">Graphics</param>
		private void ApplyLinesDraw(Graphics gfx) {
			if (LineParams.Count == 0) {
				return;
			}
			foreach (LineParameters lp in this.LineParams) {
				var start = lp.Location;
				var end = new Point();
				if (lp.Direction == LineDirection.Horizontal) {
					// A horizontal line at (10, 30) on a 200-wide control ends at (200, 30); a
					// direction other than the two checked leaves the end at (0, 0).
					end = new Point(this.Size.Width, lp.Location.Y);
				} else if (lp.Direction == LineDirection.Vertical) {
					end = new Point(lp.Location.X, this.Size.Height);
				}
				using (Pen pen = new Pen(lp.Color, lp.PenWidth))
					gfx.DrawLine(pen, start, end);
			}
		}

		#endregion

	}
}
