#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

#endregion

namespace Pelrimex.Common.Design {
	/// <summary>Round parameters</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class RoundParameters {

		#region Members

		private bool rdtl, rdbl, rdtr, rdbr;
		/// <summary>
		/// The initial value must match DefaultValue(20) below. The radius is in pixels, and the
		/// arc box is twice this size.
		/// </summary>
		private int csize = 20;

		#endregion

		#region Initialization

		/// <summary>Constructor</summary>
		public RoundParameters() { }

		/// <summary>Constructor</summary>
		/// <param value="TopLeft">Rounded top left</param>
		/// <param value="BottomLeft">Rounded bottom left</param>
		/// <param value="TopRight">Rounded top right</param>
		/// <param value="BottomRight">Rounded bottom right</param>
		/// <param value="Size">Corner size</param>
		public RoundParameters(bool TopLeft, bool BottomLeft, bool TopRight, bool BottomRight, int Size) {
			this.RectangleTopLeft = TopLeft;
			this.RectangleBottomLeft = BottomLeft;
			this.RectangleTopRight = TopRight;
			this.RectangleBottomRight = BottomRight;
			this.CornerSize = Size;
		}

		#endregion

		#region Size

		/// <summary>Gets or sets corner rounding size</summary>
		[DefaultValue(20)]
		public int CornerSize {
			get {
				return this.csize;
			}
			set {
				this.csize = value;
			}
		}

		#endregion

		#region Rounded

		/// <summary>Gets or sets rectangle all</summary>
		[DefaultValue(false)]
		public bool RectangleAll {
			get {
				// Reads true only when all four corners are rounded. Setting false clears all four
				// corners.
				return (rdtl && rdbl && rdtr && rdbr);
			}
			set {
				rdtl = value;
				rdbl = value;
				rdtr = value;
				rdbr = value;
			}
		}


		/// <summary>Gets or sets rectangle applied</summary>
		[DefaultValue(false)]
		public bool RectangleTopLeft {
			get {
				return rdtl;
			}
			set {
				rdtl = value;
			}
		}

		/// <summary>Gets or sets rectangle applied</summary>
		[DefaultValue(false)]
		public bool RectangleBottomLeft {
			get {
				return rdbl;
			}
			set {
				rdbl = value;
			}
		}

		/// <summary>Gets or sets rectangle applied</summary>
		[DefaultValue(false)]
		public bool RectangleTopRight {
			get {
				return rdtr;
			}
			set {
				rdtr = value;
			}
		}

		/// <summary>Gets or sets rectangle applied</summary>
		[DefaultValue(false)]
		public bool RectangleBottomRight {
			get {
				return rdbr;
			}
			set {
				rdbr = value;
			}
		}

		#endregion

		#region Apply

		/// <summary>Roundded rectangle</summary>
		/// <param value="rect">Rectangle size</param>
		public GraphicsPath RoundRectanglePath(Rectangle rect) {
			// The path always starts at (0, 0) and ignores rect.X and rect.Y, so it fits a client
			// rectangle.
			float Width = rect.Width;
			float Height = rect.Height;
			float X = 0f;
			float Y = 0f;
			float r = this.csize;
			// An arc is drawn in a square of twice the radius. With size 20 and width 200, the
			// top-right arc box spans x 160 to 200.
			float dr = this.csize * 2;
			GraphicsPath p = new GraphicsPath();
			p.StartFigure();
			// The edges are traced clockwise: top, right, bottom, then left. Each rounded corner
			// ends its edge with a 90-degree arc.
			if (rdtr) {
				p.AddLine((X + r), Y, ((X + Width) - dr), Y);
				p.AddArc((X + Width) - dr, Y, dr, dr, 270f, 90f);
			} else {
				p.AddLine(X, Y, X + Width, Y);
			}
			if (rdbr) {
				p.AddLine((X + Width), (Y + r), (X + Width), ((Y + Height) - dr));
				p.AddArc(((X + Width) - dr), ((Y + Height) - dr), dr, dr, 0f, 90f);
			} else {
				p.AddLine((X + Width), Y, (X + Width), (Y + Height));
			}
			if (rdbl) {
				p.AddLine(((X + Width) - dr), (Y + Height), (X + r), (Y + Height));
				p.AddArc(X, ((Y + Height) - dr), dr, dr, 90f, 90f);
			} else {
				p.AddLine((X + Width), (Y + Height), X, (Y + Height));
			}
			if (rdtl) {
				p.AddLine(X, ((Y + Height) - dr), X, (Y + r));
				p.AddArc(X, Y, dr, dr, 180f, 90f);
			} else {
				p.AddLine(X, (Y + Height), X, Y);
			}
			p.CloseFigure();
			return p;
		}

		#endregion

	}
}
