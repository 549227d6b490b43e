using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Pelrimex.Common.Design
{
	/// <summary>
	/// Fills the hovered button white and leaves other buttons unfilled. Item text is always black.
	/// </summary>
	internal class RoundedRenderer : ToolStripRenderer
	{
		public RoundedRenderer()
		{
		}
		
		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
		{
			Rectangle rc = new Rectangle(0, 0, e.Item.Width, e.Item.Height);
			if (e.Item.Selected)
			{
				e.Graphics.FillRectangle(Brushes.White, rc);
			}
			else
			{
				e.Graphics.FillRectangle(Brushes.Transparent, rc);
			}
		}
		
		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
		{
			// The cursor only changes when an item's text is repainted; an unselected item resets
			// it only while no item of the strip is selected.
			if (e.Item.Selected)
			{
				e.ToolStrip.Cursor=Cursors.Hand;
			}
			else if (!e.ToolStrip.Items.Cast<ToolStripItem>().Any(i => i.Selected))
			{
				e.ToolStrip.Cursor=Cursors.Default;
			}
			e.TextColor=Color.Black;
			base.OnRenderItemText(e);
		}
	}
}
