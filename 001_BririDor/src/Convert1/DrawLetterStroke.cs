/*
 * Draws a freehand stroke from the points in pointArray and the matching widths in LineWidthArray,
 * which AddPoint and AddLineWidth fill before Draw is called. Draw walks the points and groups
 * neighbouring points that share a width into runs. Each finished run is drawn as a path at its
 * width, and its last point is carried into the next run so the pieces meet. The final run uses
 * PenWidth and is drawn as Béziers, a curve or a dot. SetPen gives every pen its colour, round
 * joins and round caps.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Drawing.Drawing2D;
using BririDor.Convert1;

namespace BririDor.Convert1
{

	public class DrawLetterStroke
	{
		/// <summary>
		/// Must stay index-aligned with LineWidthArray, because Draw reads LineWidthArray[i] for
		/// each point i and casts it to Int32.
		/// </summary>
		public ArrayList pointArray = new ArrayList();
		public ArrayList LineWidthArray = new ArrayList();
		public string Color1="Black";
		public Color MyColor1 = Color.Black;
		public bool IsUseSystemColor = false;

		private Pen drawpen;	
		private bool Dirty;

		/// <summary>
		/// Tension passed to DrawCurve when the final run is drawn.
		/// </summary>
		public float StrokeTension = 0.5f;
		private int x = 0;
		/// <summary>
		/// Width used for the final run instead of that run's recorded width; it also scales the
		/// end dot.
		/// </summary>
		public int PenWidth = 2;


		public void AddPoint(PointF PointF)
		{
			pointArray.Add(PointF);
		}

		public void AddLineWidth(Int32 width)
		{
			LineWidthArray.Add(width + x);
		}	     

		public void Draw(Graphics g, bool IsMouseUp)
		{
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			g.PixelOffsetMode = PixelOffsetMode.HighQuality;
			Pen p = new Pen(Color.Black, 4);

			int linesize = 2;
			// Starts at 90, but the end of the first pass overwrites it, so the first comparison
			// uses the first point's own width.
			int previoussize = 90;

			ArrayList pointArray2 = new ArrayList();
			ArrayList tempPointArray = new ArrayList();

			bool IsAddPrevious = false;

			EV.Utils.SetBezier(IsMouseUp, pointArray);


			for (int i = 0; i < this.pointArray.Count; i++)
			{
				if (i == 0)
				{
					pointArray2.Add(pointArray[i]);
					linesize = (Int32)LineWidthArray[i];
				}
				else
				{
					linesize = (Int32)LineWidthArray[i];

					// Example: widths 3,3,5,5 keep points 0 and 1 in one run; at point 2 that run
					// is drawn at width 3 and point 2 starts a new run.
					if (linesize == previoussize)
					{
						pointArray2.Add(pointArray[i]);
					}
					else
					{				
						PointF[] myPointFArray = new PointF[pointArray2.Count];
						// Every point is tagged 1, the PathPointType.Line value, so the path is a
						// chain of straight segments.
						byte[] bytes = new byte[pointArray2.Count];

						// Puts the carried last point of the previously drawn run first, so this
						// run starts where that one ended.
						if (IsAddPrevious)
						{
							myPointFArray = new PointF[pointArray2.Count + 1];
							bytes = new byte[pointArray2.Count + 1];

							for (int ik = 0; ik < 1; ik++)
							{
								myPointFArray[ik] = (PointF)tempPointArray[ik];
								bytes[ik] = 1;
							}

							for (int h = 0; h < pointArray2.Count; h++)
							{
								PointF pTemp = (PointF)pointArray2[h];
								myPointFArray[h + 1] = pTemp;
								bytes[h + 1] = 1;
							}

							IsAddPrevious = false;
							tempPointArray.Clear();
						}
						else
						{
							for (int h = 0; h < pointArray2.Count; h++)
							{
								PointF pTemp = (PointF)pointArray2[h];
								myPointFArray[h] = pTemp;
								bytes[h] = 1;
							}
						}

						p = new Pen(Color.Black, previoussize);
						SetPen(p, IsMouseUp);

						GraphicsPath graphicsPath = new GraphicsPath(myPointFArray, bytes);

						SetPen(p, IsMouseUp);

						g.DrawPath(p, graphicsPath);

						if (myPointFArray.Length > 1)
						{
							if (pointArray2.Count >= 1)
							{
								// Only runs of two or more points pass their last point on.
								tempPointArray.Add((PointF)pointArray2[pointArray2.Count - 1]);
								IsAddPrevious = true;
							}
						}

						pointArray2.Clear();
						pointArray2.Add(pointArray[i]);
					}
				}

				previoussize = (Int32)LineWidthArray[i];
			}

			if (pointArray2.Count > 0)
			{
			
				PointF[] myPointFArray = new PointF[pointArray2.Count];
				byte[] bytes = new byte[pointArray2.Count];

				// In the 3,3,5,5 example, point 1 is carried, so the final run is points 1, 2, 3;
				// three points are fewer than four, so a dot is drawn at point 1.
				if (IsAddPrevious)
				{
					myPointFArray = new PointF[pointArray2.Count + 1];
					bytes = new byte[pointArray2.Count + 1];

					for (int ik = 0; ik < 1; ik++)
					{
						myPointFArray[ik] = (PointF)tempPointArray[ik];
						bytes[ik] = 1;
					}

					for (int h = 0; h < pointArray2.Count; h++)
					{
						PointF pTemp = (PointF)pointArray2[h];
						myPointFArray[h + 1] = pTemp;
						bytes[h + 1] = 1;
					}
				
					tempPointArray.Clear();
				}
				else
				{
					for (int h = 0; h < pointArray2.Count; h++)
					{
						PointF pTemp = (PointF)pointArray2[h];
						myPointFArray[h] = pTemp;
						bytes[h] = 1;
					}
				}

				linesize = this.PenWidth;

				p = new Pen(Color.Black, linesize);
				SetPen(p, IsMouseUp);

				GraphicsPath graphicsPath = new GraphicsPath(myPointFArray, bytes);


				int xx = 1;
				// PenWidth 10 gives xx 2, so the dot is 8 by 8 with its bottom-right corner on the
				// point; a PenWidth of 4 or less gives 4 by 4.
				if (PenWidth > 4)
				{
					xx = PenWidth / 4;
				}

				if (myPointFArray.Length >= 1)
				{
					SolidBrush MyReal1Brush = new SolidBrush(MyColor1);

					// SetPen always sets DashStyle.Solid, so this branch is always taken and the
					// else branches below are never reached.
					if (p.DashStyle.ToString() == "Solid")
					{
					
						// DrawBeziers needs 3n+1 points; other final runs of 4 or more points are
						// drawn as a curve, shorter ones as a dot.
						if (myPointFArray.Length >= 4 && (myPointFArray.Length - 1) % 3 == 0)
						{
							g.DrawBeziers(p, myPointFArray);
						}
						else if (myPointFArray.Length >= 4)
						{
							g.DrawCurve(p, myPointFArray, StrokeTension);
						}
						else
						{
							g.FillEllipse(MyReal1Brush, myPointFArray[0].X - (4*xx), myPointFArray[0].Y - (4 * xx), (4 * xx), (4 * xx));

						}
					}
					else if (myPointFArray.Length > 1)
					{
						g.DrawCurve(p, myPointFArray, StrokeTension);					
					}					
					else
					{
						g.FillEllipse(MyReal1Brush, myPointFArray[0].X - (4 * xx), myPointFArray[0].Y - (4 * xx), (4 * xx), (4 * xx));
					}
				}


				pointArray2.Clear();
			}


		  if(p!=null)
		  p.Dispose();
		}


		private void SetPen(Pen pen, bool IsMouseUp)
		{
			Color MyColor = Color.Black;

	       	if (!IsUseSystemColor)
			{
				// Names other than the four listed fall back to black; MyColor1 is used instead
				// when IsUseSystemColor is set.
				switch (Color1)
				{
					case "Black":
						 MyColor = Color.Black;

						break;

					case "Red":
						 MyColor = Color.Red;

						break;

					case "Green":
						 MyColor = Color.Green;

						break;

					case "Blue":
						 MyColor = Color.Blue;

						break;

					default:
						 MyColor = Color.Black;

						break;
				}	
			}	
			else
			{
				MyColor = MyColor1;					
			}
		
			
			pen.DashStyle = DashStyle.Solid;			
			pen.Color = MyColor;

			pen.LineJoin = LineJoin.Round;

			pen.StartCap = LineCap.Round;
			pen.EndCap = LineCap.Round;
		}






	}
}
