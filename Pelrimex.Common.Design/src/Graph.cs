/*
 * Draws a ZedGraph chart in which each curve shows the last 24 samples as the differences between
 * consecutive samples divided by 5. Curve keeps the raw samples and replots all its points on
 * every PutValue. AddCurve creates a curve and attaches it to the pane, on either the left Y axis
 * or the right Y2 axis.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace Pelrimex.Common.Design
{
	public class Graph : ZedGraphControl
	{
		private const int npoints = 24;
		private const int GRAPH_DELTA = 5;
		
		public class Curve : LineItem
		{			
			private double [] y = new double[npoints];
			
			public Curve(string label, Color col, bool Y2) : base(label)
			{
				Fill myFill = new Fill(col, Color.FromArgb(150, Color.White), 90F);
				Color = col;
				Symbol = new Symbol(SymbolType.None, Color.Black);
				Line.Width = 1.5f;
				Line.Fill = myFill;
				Line.IsSmooth = true;
				Line.SmoothTension = 0.6f;
				IsY2Axis = Y2;
			}
			
			/// <summary>
			/// Shifts the 24-sample window left and appends v, so after 10 then 20 the last point
			/// is (20-10)/5 = 2. A NaN plots 0 as the last point and zeroes the stored history, so
			/// the next sample is measured from 0.
			/// </summary>
			public void PutValue(double v)
			{
				bool skip = Double.IsNaN(v);
				Clear();
				int i;
				for(i = 0; i + 1 < npoints; i++)
				{
					AddPoint(i, (y[i + 1] - y[i]) / GRAPH_DELTA);
					y[i] = (skip) ? 0 : y[i + 1];
				}
				AddPoint(i, (skip) ? 0 : (v - y[i]) / GRAPH_DELTA);
				y[i] = (skip) ? 0: v;
			}
		};   
		       
		public Graph()
		{
			this.IsAntiAlias = true;
			
			GraphPane myPane = this.GraphPane;
			myPane.X2Axis.IsAxisSegmentVisible = false;
			myPane.Border.IsVisible = false;
			myPane.Title.IsVisible = false;			
			myPane.Legend.IsVisible = true;
			
			foreach(Axis ax in new Axis[] { myPane.XAxis })
			{
				ax.IsVisible = false;
				ax.Title.IsVisible = false;
				ax.MajorGrid.IsVisible = false;
				ax.MinorGrid.IsVisible = false;
				ax.Scale.Min = 0;
				ax.Scale.MaxAuto = true;
			}
			foreach(Axis ax in new Axis[] { myPane.YAxis, myPane.Y2Axis })
			{
				ax.IsVisible = true;
				ax.Title.IsVisible = false;
				ax.MajorGrid.IsVisible = false;
				ax.MinorGrid.IsVisible = false;
				ax.Scale.Min = 0;
				ax.Scale.MaxAuto = true;
				ax.Scale.FormatAuto = true;
				ax.MinorTic.Size = 0;
			}
			myPane.XAxis.Scale.Max = npoints - 1;		
		}
		
		public Curve AddCurve(string label, Color color, bool Y2)
		{
			Curve c = new Curve(label, color, Y2);
			this.GraphPane.CurveList.Add(c);
			return c;
		}
	}
}
