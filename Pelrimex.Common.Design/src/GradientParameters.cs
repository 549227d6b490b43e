#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

#endregion

namespace Pelrimex.Common.Design {
	/// <summary>Gradient parameters</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GradientParameters {

		#region Members

		private float angle;
		/// <summary>
		/// With the defaults, an enabled gradient runs from white to black.
		/// </summary>
		private Color color1 = Color.White;
		private Color color2 = Color.Black;
		private bool enable;

		#endregion

		#region Initialization

		/// <summary>Constructor</summary>
		public GradientParameters() { }

		/// <summary>Constructor</summary>
		/// <param value="left">Left color</param>
		/// <param value="right">Right color</param>
		/// <param value="angle">Angle of gradation</param>
		/// <param value="enable">Enable gradient</param>
		public GradientParameters(Color left, Color right, float angle, bool enable) {
			this.color1 = left;
			this.color2 = right;
			this.angle = angle;
			this.enable = enable;
		}

		#endregion

		#region Angle

		/// <summary>Gets or sets angle of gradient direction</summary>
		[DefaultValue(0)]
		public float Angle {
			get {
				return angle;
			}
			set {
				this.angle = value;
			}
		}

		#endregion

		#region Colors

		/// <summary>Gets or sets color left/top</summary>
		public Color ColorLeft {
			get {
				return color1;
			}
			set {
				this.color1 = value;
			}
		}

		/// <summary>Gets or sets color right/bottom</summary>
		public Color ColorRight {
			get {
				return color2;
			}
			set {
				this.color2 = value;
			}
		}

		#endregion

		#region Enable

		/// <summary>Gets or sets enable gradient or not</summary>
		[DefaultValue(false)]
		public bool Enable {
			get {
				return enable;
			}
			set {
				this.enable = value;
			}
		}

		#endregion

		#region Create brush

		/// <summary>Create linear gradien brush</summary>
		public Brush GradientBrush(Rectangle rect) {
			// A LinearGradientBrush cannot be built on an empty rectangle, so null is returned
			// instead and callers must check for it.
			if ((rect.Width == 0) || (rect.Height == 0)) {
				return null;
			}
			LinearGradientBrush brush =
				new LinearGradientBrush(rect, color1, color2, angle);
			return brush;
		}

		#endregion

	}
}
