using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Linq;
using BririDor;

namespace BririDor.EV
{
	/// <summary>
	/// One captured stroke: points, with a pen width and optional time stamp per point, drawn as
	/// curves or dots.
	/// </summary>
	public class PointMatrixStroke
	{
	#region UserDefined

      
		/// <summary>
		/// Draw reads LineWidthArray at each index of pointArray, so both lists must stay the same
		/// length.
		/// </summary>
		public ArrayList pointArray      = new ArrayList();
	
		public ArrayList LineWidthArray  = new ArrayList();

		public ArrayList TimeStampArray  = new ArrayList();

		public float StrokeTension       = 0.5f;

		public int PenWidth              = 4;

		public int DotSize               = 8;
		#endregion

		#region Operations

		private Pen drawpen;
		private bool Dirty;
		int x;
				
		public void AddPoint(PointF PointF)
		{			
			pointArray.Add(PointF);					
		}	
		public void AddLineWidth(int width)
		{
			// x is never assigned in this class, so it stays zero and the stored width equals the
			// argument.
			LineWidthArray.Add( width + x);			
		}
		public void AddTimeStamp(DateTime t)
		{
			TimeStampArray.Add(t);
		}
		/// <summary>
		/// Replaces the lists by reference rather than copying them, so later changes by the caller
		/// show up here.
		/// </summary>
		public void AddObject(ArrayList pr, ArrayList wr)
		{
			LineWidthArray = wr;
			pointArray     = pr;
			Dirty          = true;			
		}
		public void AddObject(ArrayList pr, ArrayList wr, ArrayList dr)
		{
			LineWidthArray = wr;
			pointArray     = pr;
			TimeStampArray = dr;
			Dirty          = true;
		}
		/// <summary>
		/// Groups consecutive points of equal width into runs, then draws the final run in black,
		/// or in blue dots while the mouse is still down.
		/// </summary>
		public void Draw(Graphics g, bool IsMouseUp) 
		{						
			g.SmoothingMode      = SmoothingMode.HighQuality;
			g.PixelOffsetMode    = PixelOffsetMode.HighQuality;
			int line             = 16;
			int PreviousStroke;
			Pen p;
					
			if ( drawpen == null ) 
			{				
				p = new Pen(Color.Black, PenWidth);
			}
			else
			{
				p = (drawpen.Clone() as Pen);
			}

			// 90 acts as a start value only; the first point sets PreviousWidth at the end of its
			// pass.
			int PreviousWidth = 90;				

			ArrayList PointerSet     = new ArrayList();
			ArrayList LastDeleted    = new ArrayList();
			bool IsUndeleted = false;

            // Points must be in Bezier layout before grouping, since solid pens draw them with
            // DrawBeziers.
            Utils.SetBezier( IsMouseUp, pointArray );

			// first approach.  travese the pointArray
			for(int i = 0; i < pointArray.Count; i++)
			{
				// to avoid exception at the first time running the for loop
				if (i == 0)
				{
					PointerSet.Add(pointArray[i]);					
					// Unboxing requires each width to be stored as int; another numeric type
					// throws InvalidCastException.
					line = (int) LineWidthArray[i];					
				}										
				// travere for whether current pen width is different from previous one 					
				else
				{

					line = (int) LineWidthArray[i] ;
			
					   if (line == PreviousWidth)
					   {			
						  PointerSet.Add(pointArray[i]);						
					   }												
					   else
					   {

						   //work around to avoid exception caused by the deleted stroke						
          
						   PointF[] ptss = new PointF[PointerSet.Count];
						   byte[] ppt    = new byte [PointerSet.Count];
						   if (IsUndeleted == true)
						   {						

							   // One extra slot holds the last point of the previous run so the
							   // next run joins it without a gap.
							   ptss = new PointF[PointerSet.Count + 1];
							   ppt  = new byte [PointerSet.Count + 1];

							for (int k = 0; k < 1 ; k++)
							{
							    ptss[k] = (PointF)LastDeleted[k] ;
							    ppt[k] = 1;
							}

							for (int k = 0; k < PointerSet.Count; k++)
							{
							    PointF pp1 = (PointF) PointerSet[k];
							    ptss[k+1] = pp1;

							    ppt[k+1] = 1;
							} 

						    IsUndeleted = false;  
								LastDeleted.Clear();
						   }
						    else
						   {
						    for (int k = 0; k < PointerSet.Count; k++)
						    {
							   PointF pp1 = (PointF) PointerSet[k];
							   ptss[k] = pp1;						
							   ppt[k] = 1;
						    } 
						   }

						      {

								 PreviousStroke    = PreviousWidth;
								 p                 = new Pen(Color.Black, PreviousWidth);
								 SetPen(p, IsMouseUp);
	
							     GraphicsPath gr = new GraphicsPath(ptss, ppt);
									SetPen(p, IsMouseUp);

								 // trace here approach to get the last deleted point						
							     if ( ptss.Length > 1 && PointerSet.Count >=1)
							     { 
								    LastDeleted.Add((PointF)PointerSet[PointerSet.Count - 1]);
								    							    
								    IsUndeleted = true;
							     }
							     PointerSet.Clear();
							     PointerSet.Add(pointArray[i]);
							  }
					   }					
			    }				
				PreviousWidth   = (int) LineWidthArray[i];
			}			


			// An empty stroke draws nothing; the last run is drawn only when points remain.
			if (PointerSet.Count > 0)
			{				
				del();
			}
			if (p != null)
				p.Dispose();




			// Draws the pending run: Beziers need at least 4 points with a solid pen, dotted pens
			// need at least 2 for a curve, otherwise a dot is filled at the first point.
			void del()
			{
		      			PointF[] ptss = new PointF[PointerSet.Count];
						byte[] ppt    = new byte [PointerSet.Count];
						if (IsUndeleted == true)
						{						

							ptss = new PointF[PointerSet.Count + 1];
							ppt  = new byte [PointerSet.Count + 1];

							for (int k = 0; k < 1 ; k++)
							{
							    ptss[k] = (PointF)LastDeleted[k] ;
							    ppt[k] = 1;
							}

							for (int k = 0; k < PointerSet.Count; k++)
							{
							    PointF pp1 = (PointF) PointerSet[k];
							    ptss[k+1] = pp1;

							    ppt[k+1] = 1;
							} 

						    IsUndeleted = false;  
								LastDeleted.Clear();
						}
						 else
						{
						    for (int k = 0; k < PointerSet.Count; k++)
						    {
							   PointF pp1 = (PointF) PointerSet[k];
							   ptss[k] = pp1;						
							   ppt[k] = 1;
						    } 
						}

				{

					// The final run always uses PenWidth, not the widths stored per point.
					line = PenWidth;
					p = new Pen(Color.Black, line);
					SetPen(p, IsMouseUp);
   		
					GraphicsPath gr = new GraphicsPath(ptss, ppt);

                    // Dots grow with the pen: PenWidth 12 gives scale 3, so a 24 by 24 ellipse
                    // offset by 12 when DotSize is 8.
                    int dotScale = 1;
					if(PenWidth>4)
					    dotScale = PenWidth / 4;

					if ( ptss.Length >= 1)
					{
					  if (p.DashStyle == DashStyle.Solid)
					  {
						   if (ptss.Length >= 4)
								g.DrawBeziers(p, ptss);							
						   else 
							g.FillEllipse(Brushes.Black, ptss[0].X - 4*dotScale, ptss[0].Y- 4*dotScale, DotSize*dotScale , DotSize*dotScale);														
					  }
					  else
					  {
						   if (ptss.Length > 1)
							   g.DrawCurve(p, ptss, this.StrokeTension);																									   						   						   
						   else
							g.FillEllipse(Brushes.Black, ptss[0].X- 4*dotScale , ptss[0].Y- 4*dotScale, DotSize*dotScale , DotSize*dotScale);														
					  }
					
					}		
				}	
					PointerSet.Clear();
			}
		}
		/// <summary>
		/// Same run grouping as the other Draw, but for strokes marked wrong; the final run is
		/// drawn red.
		/// </summary>
		public void Draw(Graphics g, int WrongStrokeNumber, bool IsSmooth) 
		{						
			g.SmoothingMode      = SmoothingMode.HighQuality;
			g.PixelOffsetMode    = PixelOffsetMode.HighQuality;
			int line             = 2;
			int PreviousStroke;
			Pen p;
					
			if ( drawpen == null ) 
			{				
				p = new Pen(Color.Red, PenWidth);
			}
			else
			{
				p = (drawpen.Clone() as Pen);
			}

			int PreviousWidth = 2;				

			ArrayList PointerSet     = new ArrayList();
			ArrayList LastDeleted    = new ArrayList();
			bool IsUndeleted = false;

			// IsSmooth plays the role of IsMouseUp: false gives a dotted pen and curve drawing.
			Utils.SetBezier(IsSmooth, pointArray) ;
      		
			// first approach.  travese the pointArray
			for(int i = 0; i < pointArray.Count; i++)
			{
				// to avoid exception at the first time running the for loop
				if (i == 0)
				{
					PointerSet.Add(pointArray[i]);					
					line = (int) LineWidthArray[i];					
				}										
				// travere for whether current pen width is different from previous one 					
				else
				{

					line = (int) LineWidthArray[i] ;
			
					   if (line == PreviousWidth)
					   {			
						  PointerSet.Add(pointArray[i]);						
					   }												
					   else
					   {

						   //work around to avoid exception caused by the deleted stroke						
          
						   PointF[] ptss = new PointF[PointerSet.Count];
						   byte[] ppt    = new byte [PointerSet.Count];
						   if (IsUndeleted == true)
						   {						

							   ptss = new PointF[PointerSet.Count + 1];
							   ppt  = new byte [PointerSet.Count + 1];

							for (int k = 0; k < 1 ; k++)
							{
							    ptss[k] = (PointF)LastDeleted[k] ;
							    ppt[k] = 1;
							}

							for (int k = 0; k < PointerSet.Count; k++)
							{
							    PointF pp1 = (PointF) PointerSet[k];
							    ptss[k+1] = pp1;

							    ppt[k+1] = 1;
							} 

						    IsUndeleted = false;  
								LastDeleted.Clear();
						   }
						    else
						   {
						    for (int k = 0; k < PointerSet.Count; k++)
						    {
							   PointF pp1 = (PointF) PointerSet[k];
							   ptss[k] = pp1;						
							   ppt[k] = 1;
						    } 
						   }

						      {

								 PreviousStroke    = PreviousWidth;
								 p                 = new Pen(Color.Red, PreviousWidth);
								 SetPen(p, IsSmooth);
	
							     GraphicsPath gr = new GraphicsPath(ptss, ppt);

								 // trace here approach to get the last deleted point						
							     if ( ptss.Length > 1 && PointerSet.Count >=1)
							     { 
								    LastDeleted.Add((PointF)PointerSet[PointerSet.Count - 1]);
								    							    
								    IsUndeleted = true;
							     }
							     PointerSet.Clear();
							     PointerSet.Add(pointArray[i]);
							  }
					   }					
			    }				
				PreviousWidth   = (int) LineWidthArray[i];
			}			


			if (PointerSet.Count > 0)
			{				
				del();
			}
			if (p != null)
				p.Dispose();




			void del()
			  {
		      			PointF[] ptss = new PointF[PointerSet.Count];
						byte[] ppt    = new byte [PointerSet.Count];
						if (IsUndeleted == true)
						{						

							ptss = new PointF[PointerSet.Count + 1];
							ppt  = new byte [PointerSet.Count + 1];

							for (int k = 0; k < 1 ; k++)
							{
							    ptss[k] = (PointF)LastDeleted[k] ;
							    ppt[k] = 1;
							}

							for (int k = 0; k < PointerSet.Count; k++)
							{
							    PointF pp1 = (PointF) PointerSet[k];
							    ptss[k+1] = pp1;

							    ppt[k+1] = 1;
							} 

						    IsUndeleted = false;  
								LastDeleted.Clear();
						}
						 else
						{
						    for (int k = 0; k < PointerSet.Count; k++)
						    {
							   PointF pp1 = (PointF) PointerSet[k];
							   ptss[k] = pp1;						
							   ppt[k] = 1;
						    } 
						}

				   {

						  p               = new Pen(Color.Red, line);
						  SetPen(p, IsSmooth);
						  // SetPen sets black or blue, so red is applied again after it.
						  p.Color         = Color.Red;

                // This local DotSize hides the field; dots here are always 8 times the scale,
                // whatever the field holds.
                int DotSize = 1;
					if(PenWidth>4)
					    DotSize = PenWidth / 4;

					if ( ptss.Length >= 1)
					{
					  if (p.DashStyle == DashStyle.Solid)
					  {
						   if (ptss.Length >= 4)
								g.DrawBeziers(p, ptss);							
						   else 
					g.FillEllipse(Brushes.Red, ptss[0].X - 4*DotSize, ptss[0].Y- 4*DotSize, 8*DotSize , 8*DotSize);														
					  }
					  else
					  {
						   if (ptss.Length > 1)
							   g.DrawCurve(p, ptss, this.StrokeTension);																									   						   						   
						   else
							g.FillEllipse(Brushes.Red, ptss[0].X- 4*DotSize , ptss[0].Y- 4*DotSize, 8*DotSize , 8*DotSize);														
					  }
					
					}		
				}	
					PointerSet.Clear();
			}
		}
		/// <summary>
		/// Returns a new array without the item at index; an index out of range throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public PointF[] RemoveAt(PointF[] list, int index)
		{
			var temp = list.ToList();

			temp.RemoveAt(index);

			return temp.ToArray();
		}
		/// <summary>
		/// Dotted blue while drawing, solid black after mouse up; rounded joins and caps keep thick
		/// lines from showing corners.
		/// </summary>
		static void SetPen(Pen pen, bool IsMouseUp)
		{
			if (IsMouseUp == false)
				pen.DashStyle    =  DashStyle.Dot;
			else
				pen.DashStyle    =  DashStyle.Solid;

			pen.Color        = ((IsMouseUp) ? Color.Black : Color.Blue);
			pen.LineJoin     = LineJoin.Round;
			pen.StartCap     = LineCap.Round;
			pen.EndCap       = LineCap.Round;
		}

		/// <summary>
		/// handleNumber is 1-based and clamped to the valid range; with no points the index becomes
		/// -1 and the assignment throws.
		/// </summary>
		public void MoveHandleTo(PointF PointF, int handleNumber)
		{
			if (handleNumber < 1)
				handleNumber = 1;
			if (handleNumber > pointArray.Count)
				handleNumber = pointArray.Count;
			pointArray[handleNumber - 1] = PointF;
			Dirty = true;
		}

		#endregion

		#region Properties
		public int HandleCount
		{
			get
			{
				return pointArray.Count;
			}
		}
		#endregion


	}
}
