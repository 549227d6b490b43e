/*
 * Plays a sprite-sheet animation: Image is cut into a grid of frames of ImageSize, a 50 ms timer
 * steps through them row by row, and each paint draws the current frame centred in the control.
 * Setting Image or ImageSize rebuilds the grid, so both must be set before Start shows anything.
 * Init or Stop with an image switch to showing that still picture centred instead, and Start goes
 * back to the frames from the first one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelrimex.Common.Design
{
	public class AnimationControl : Panel
	{		
		private Image AnimateImage;
		private Size AnimateSize = new Size();
		private Rectangle AnimateZone = new Rectangle();
		private Rectangle AnimateSelect = new Rectangle();
		
		private Timer Animator;
		private Image StaticImage;
		private bool SelectStatic=false;
		
		/// <summary>
		/// Frame grid size from CalculateSubImageArray; integer division drops any partial frames
		/// at the right or bottom edge.
		/// </summary>
		private int TCol=0;
		private int TRow=0;
		private int TImg=0;
		
		/// <summary>
		/// Column and row of the current frame within the grid.
		/// </summary>
		private int OCol=0;
		private int ORow=0;
		
		public AnimationControl()
		{
			Animator = new Timer();
			Animator.Interval=50;
			Animator.Tick += new EventHandler(Animator_Tick);
			Animator.Stop();
			
			this.SetStyle(ControlStyles.UserPaint | 
					ControlStyles.ResizeRedraw | 
					ControlStyles.FixedWidth |
					ControlStyles.FixedHeight |		
					ControlStyles.AllPaintingInWmPaint |  
          			ControlStyles.OptimizedDoubleBuffer,
                  	true);
		}
		
		private void Animator_Tick(object sender, EventArgs e)
		{
			// Steps in row-major order and wraps to the first frame: in a 4x2 grid, column 3
			// becomes 4, which is past 3, so it resets to 0 and the row advances; row 2 is then
			// past 1, so both reset.
			OCol++;
			if(OCol>TCol-1)
			{
				OCol=0;
				ORow++;
			}
			
			if(ORow>TRow-1)
			{
				OCol=0;
				ORow=0;
			}
			AnimateSelect=new Rectangle(new Point(OCol*AnimateSize.Width, ORow*AnimateSize.Height),AnimateSize);
			this.Refresh();
		}
		
		
		public Image Image
		{
			get
			{
				return AnimateImage;
			}
			set
			{
				this.AnimateImage=value;
				CalculateSubImageArray();
			}
		}
		
		public Size ImageSize
		{
			get
			{
				return AnimateSize;
			}
			set
			{
				this.AnimateSize=value;
				CalculateSubImageArray();
			}
		}
		
		
		/// <summary>
		/// For a 200x100 sheet with 50x50 frames this gives 4 columns, 2 rows and 8 frames; a
		/// missing image or a zero frame dimension leaves all counts at 0, which makes OnPaint skip
		/// drawing.
		/// </summary>
		private void CalculateSubImageArray()
		{			
			TCol=0;
			TRow=0;
			TImg=0;
			if (AnimateImage==null)
				return;
			if (AnimateSize.Height==0 || AnimateSize.Width==0)
				return;

			TCol=AnimateImage.Size.Width/AnimateSize.Width;
			TRow=AnimateImage.Size.Height/AnimateSize.Height;
			
			TImg=TCol*TRow;
			
			AnimateZone = new Rectangle(new Point(this.Size.Width/2-AnimateSize.Width/2, this.Size.Height/2-AnimateSize.Height/2),AnimateSize);
			AnimateSelect=new Rectangle(new Point(0,0), AnimateSize);			
		}
		
		
		public void Init()
		{
			Init(null);
		}
		
		public void Init(Image img)
		{
			if (img==null)
			{
				SelectStatic=false;
				OCol=0;
				ORow=0;
			}
			else
			{
				SelectStatic=true;
				StaticImage=img;
			}
			this.Refresh();
		}
		
		public void Start()
		{
			SelectStatic=false;
			OCol=0;
			ORow=0;
			Animator.Start();
			this.Refresh();
		}
		
		public void Stop()
		{
			Stop(null);
		}
		
		public void Stop(Image img)
		{
			Animator.Stop();
			if (img!=null)
			{
				SelectStatic=true;
				StaticImage=img;
			}
			this.Refresh();
		}
		
		
		protected override void Dispose(bool disposing)
		{
			// The timer stops with the control and no longer holds it.
			if (disposing)
				Animator.Dispose();
			base.Dispose(disposing);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.CompositingQuality=System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
			e.Graphics.InterpolationMode=System.Drawing.Drawing2D.InterpolationMode.Low;
			
			using (SolidBrush back=new SolidBrush(this.BackColor))
				e.Graphics.FillRectangle(back,new Rectangle(new Point(0,0),this.Size));
			
			// Still-picture mode takes priority over the frames and is drawn at the picture's own
			// size, centred.
			if (SelectStatic)
			{
				AnimateZone = new Rectangle(new Point(this.Size.Width/2-StaticImage.Size.Width/2, this.Size.Height/2-StaticImage.Size.Height/2),StaticImage.Size);
				e.Graphics.DrawImage(StaticImage, AnimateZone);
				return;
			}
			
			AnimateZone = new Rectangle(new Point(this.Size.Width/2-AnimateSize.Width/2, this.Size.Height/2-AnimateSize.Height/2),AnimateSize);
			if (TImg!=0)
				e.Graphics.DrawImage(AnimateImage,AnimateZone,AnimateSelect,GraphicsUnit.Pixel);
		}
	}
}
