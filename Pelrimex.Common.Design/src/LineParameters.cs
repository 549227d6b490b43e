#region Using directives

using System.ComponentModel;
using System.Drawing;

#endregion

namespace Pelrimex.Common.Design {
	/// <summary>Additional line draw</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class LineParameters {

		#region Members

		/// <summary>
		/// The line start is in client coordinates of the container, with (0, 0) at the top-left
		/// corner.
		/// </summary>
		private Point location = new Point(0, 0);
		/// <summary>
		/// Direction decides which edge the line runs to. Horizontal keeps Y and ends at the right
		/// edge; vertical keeps X and ends at the bottom edge.
		/// </summary>
		private LineDirection direct = LineDirection.Horizontal;
		private Color color = Color.White;
		/// <summary>
		/// The default pen is 1 pixel wide, the same as the constructor without a width.
		/// </summary>
		private float width = 1;

		#endregion

		#region Initialization

		/// <summary>Constructor</summary>
		public LineParameters() { }

		/// <summary>Constructor</summary>
		/// <param value="location">Line start</param>
		/// <param value="direct">Direction</param>
		/// <param value="color">Color</param>
		public LineParameters(Point location, LineDirection direct, Color color) {
			this.location = location;
			this.direct = direct;
			this.color = color;
			// This overload always uses a 1-pixel pen.
			this.width = 1;
		}

		/// <summary>Constructor</summary>
		/// <param value="location">Line start</param>
		/// <param value="direct">Direction</param>
		/// <param value="color">Color</param>
		/// <param value="width">Width</param>
		public LineParameters(Point location, LineDirection direct, Color color, float width) {
			this.location = location;
			this.direct = direct;
			this.color = color;
			this.width = width;
		}

		#endregion

		#region Properties

		/// <summary>Gets or sets location (line start)</summary>
		public Point Location {
			get {
				return this.location;
			}
			set {
				this.location = value;
			}
		}

		/// <summary>Gets or set direction of line tracing</summary>
		public LineDirection Direction {
			get {
				return this.direct;
			}
			set {
				this.direct = value;
			}
		}

		/// <summary>Gets or sets color used to draw line</summary>
		public Color Color {
			get {
				return this.color;
			}
			set {
				this.color = value;
			}
		}

		/// <summary>Gets or sets size of pen</summary>
		public float PenWidth {
			get {
				return this.width;
			}
			set {
				this.width = value;
			}
		}

		#endregion

	}
}
