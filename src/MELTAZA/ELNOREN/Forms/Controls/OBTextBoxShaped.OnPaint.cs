/*
 * Builds the GDI+ outline for each control shape and paints it. The border path is filled with the
 * back colour and stroked in the border colour, then an optional accent path (arrow points or a
 * corner wedge) is filled in the border colour on top. A slightly enlarged copy of the border path
 * then becomes the control's region. Every coordinate comes from DrawingSize, two pixels smaller
 * than the control, so the 1-pixel outline lies inside the client area. The builders are protected
 * and the three selectors virtual, so a derived control can supply other outlines.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using MELTAZA.ELNOREN.Tools;

namespace MELTAZA.ELNOREN.Forms.Controls
{
    partial class OBTextBoxShaped : UserControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Anti-aliasing smooths the arcs, ellipse and slanted edges.
            g.SmoothingMode = SmoothingMode.HighQuality;
            GraphicsPath r = GetBorderGraphicPath();
            g.FillPath(new SolidBrush(this.BackColor), r);
            Pen p = new Pen(this.BorderColor, 1f);
            g.DrawPath(p, r);
            // Filled after the outline is stroked, so the accent paints over it where they
            // overlap; shapes without an accent return null and skip this step.
            r = GetFilledGraphicPath();

            if (r != null)
                g.FillPath(new SolidBrush(this.BorderColor), r);
            //设置裁切区域
            GraphicUtilities.SetRegion(this, GetBorderRegion(), g);
        }

        /// <summary>
        /// Builds a quarter-disc in the bottom-left corner. Lines run from (0, H-14) down to (0, H)
        /// and right to (14, H), then an arc centred on (0, H) sweeps -90 degrees back up to (0,
        /// H-14). For a 36-pixel-high control H is 34, so the wedge covers x 0 to 14 and y 20 to
        /// 34, which is why layout starts Angle text at 15.
        /// </summary>
        protected GraphicsPath GetAngleGraphicsPath()
        {
            GraphicsPath path = new GraphicsPath();

            int r = 14;
            Point arcStartBasePoint = new Point(0, DrawingSize.Height - r);
            Point verticalEnd = new Point(0, DrawingSize.Height);
            Point arcEndBasePoint = new Point(r, DrawingSize.Height);

            path.AddLine(arcStartBasePoint, verticalEnd);
            path.AddLine(verticalEnd, arcEndBasePoint);
            path.AddArc(0 - r, DrawingSize.Height - r, 2 * r, 2 * r, 0f, -90f);

            return path;
        }
        protected GraphicsPath GetEllipseGraphicsPath()
        {
            GraphicsPath r = new GraphicsPath();
            Rectangle rect = new Rectangle(0, 0, DrawingSize.Width, DrawingSize.Height);
            r.AddEllipse(rect);
            return r;
        }
        /// <summary>
        /// Builds one triangle per side, each 4 pixels deep at mid-height; the left one is (0,0),
        /// (4,H/2), (0,H). The point list returns to bottomLeft and traces the bottom edge, so both
        /// triangles sit in one polygon, and layout's 7-pixel inset keeps text off the points.
        /// </summary>
        protected GraphicsPath GetInwardArrowsGraphicsPath()
        {
            GraphicsPath path = new GraphicsPath();
            Rectangle rec = new Rectangle(0, 0, DrawingSize.Width, DrawingSize.Height);

            Point topLeft = new Point(0, 0);
            Point leftMiddle = new Point(4, DrawingSize.Height / 2);
            Point bottomLeft = new Point(0, DrawingSize.Height);

            Point topRight = new Point(DrawingSize.Width, 0);
            Point rightMiddle = new Point(DrawingSize.Width - 4, DrawingSize.Height / 2);
            Point bottomRight = new Point(DrawingSize.Width, DrawingSize.Height);

            path.AddPolygon(new Point[] { 
				bottomLeft, 
				topLeft, 
				leftMiddle, 
				bottomLeft, 
				bottomRight, 
				rightMiddle, 
				topRight, 
				bottomRight, 
				bottomLeft
			 }
            );

            return path;
        }

        /// <summary>
        /// Builds the same shape turned vertical: triangles hang from the top and bottom edges with
        /// points 4 pixels in at the horizontal centre, joined along the left edge.
        /// </summary>
        protected GraphicsPath GetInwardVerticalGraphicsPath()
        {
            GraphicsPath path = new GraphicsPath();
            Rectangle rec = new Rectangle(0, 0, DrawingSize.Width, DrawingSize.Height);

            Point topLeft = new Point(0, 0);
            Point topMiddle = new Point(DrawingSize.Width / 2, 4);
            Point bottomLeft = new Point(0, DrawingSize.Height);

            Point topRight = new Point(DrawingSize.Width, 0);
            Point bottomMiddle = new Point(DrawingSize.Width / 2, DrawingSize.Height - 4);
            Point bottomRight = new Point(DrawingSize.Width, DrawingSize.Height);

            path.AddPolygon(new Point[] { 
				topLeft, 
				topMiddle, 
				topRight, 
				topLeft, 
				bottomLeft, 
				bottomMiddle, 
				bottomRight, 
				bottomLeft, 
				topLeft
			 }
            );

            return path;
        }

        /// <summary>
        /// Covers the pointed ends that the OutwardArrows border extends beyond x 4 and W-4: each
        /// triangle runs from (4,0) out to (0,H/2) and back to (4,H), mirrored on the right.
        /// </summary>
        protected GraphicsPath GetOutwardArrowsFilledGraphicsPath()
        {
            GraphicsPath path = new GraphicsPath();
            Rectangle rec = new Rectangle(0, 0, DrawingSize.Width, DrawingSize.Height);

            Point topLeft = new Point(4, 0);
            Point leftMiddle = new Point(0, DrawingSize.Height / 2);
            Point bottomLeft = new Point(4, DrawingSize.Height);

            Point topRight = new Point(DrawingSize.Width - 4, 0);
            Point rightMiddle = new Point(DrawingSize.Width, DrawingSize.Height / 2);
            Point bottomRight = new Point(DrawingSize.Width - 4, DrawingSize.Height);

            path.AddPolygon(new Point[] { 
				bottomLeft, 
				topLeft, 
				leftMiddle, 
				bottomLeft, 
				bottomRight, 
				rightMiddle, 
				topRight, 
				bottomRight, 
				bottomLeft
			 }
            );

            return path;
        }
        /// <summary>
        /// Builds a hexagon: the sides run from x 4 to W-4, with points at mid-height on both outer
        /// edges. For an 80x36 control the points are (0,17) and (78,17).
        /// </summary>
        protected GraphicsPath GetOutwardArrowsGraphicsPath()
		{			
			GraphicsPath r = new GraphicsPath();
			Rectangle rect = new Rectangle(0,0,this.DrawingSize.Width,this.DrawingSize.Height);
			
			Point topLeft = new Point(4,0);			
			Point leftMiddle = new Point(0,this.DrawingSize.Height / 2);
			Point bottomLeft = new Point(4,this.DrawingSize.Height);

			Point topRight = new Point(this.DrawingSize.Width - 4,0);
			Point rightMiddle = new Point(this.DrawingSize.Width,this.DrawingSize.Height / 2);
			Point bottomRight = new Point(this.DrawingSize.Width - 4,this.DrawingSize.Height);

			r.AddPolygon(new Point[]{
										topLeft,leftMiddle,bottomLeft,bottomRight,rightMiddle,topRight,topLeft
									}
						);			
			
			return r;
		}
		/// <summary>
		/// The rectangle starts at (1,1), so Right is DrawingSize.Width + 1 and Bottom is
		/// DrawingSize.Height + 1. For 80x36 the top edge runs from x 5 to 79 at y 0 and the bottom
		/// edge from x 0 to 74 at y 35, so both sides slant by 5 pixels.
		/// </summary>
		protected GraphicsPath GetParallelogramGraphicsPath()
		{
			GraphicsPath r = new GraphicsPath();
			Rectangle rect = new Rectangle(1,1,this.DrawingSize.Width,this.DrawingSize.Height);
			
			r.AddLine(5,0,rect.Right,0);
			r.AddLine(rect.Right,0,rect.Right - 5,rect.Bottom);
			r.AddLine(rect.Right - 5,rect.Bottom,0,rect.Bottom);	
			r.AddLine(0,rect.Bottom,5,0);
			r.CloseFigure();
			
			return r;
		}
		/// <summary>
		/// Builds a plain outline over the full DrawingSize. InwardArrows, Angle and the shapes
		/// without their own case also use it as their border.
		/// </summary>
		protected GraphicsPath GetRectangleGraphicsPath()
		{
			GraphicsPath r = new GraphicsPath();
			Rectangle rect = new Rectangle(0,0,this.DrawingSize.Width,this.DrawingSize.Height);
			r.AddRectangle(rect);
			return r;
		}
		/// <summary>
		/// Straight edges stop 8 pixels short of each corner and a 16-pixel-diameter arc joins
		/// them. The arcs start at 270 degrees (top right) and turn clockwise through 0, 90 and
		/// 180, giving one continuous figure.
		/// </summary>
		protected GraphicsPath GetRoundedRectangleGraphicsPath()
		{
			GraphicsPath r = new GraphicsPath();
			int roundWidth = 8;
			int diameter = 2*roundWidth;

			Point topLeft = new Point(roundWidth,0);
			Point topRight = new Point(this.DrawingSize.Width - roundWidth,0);
			Point rightTop = new Point(this.DrawingSize.Width,roundWidth);
			Point rightBottom = new Point(this.DrawingSize.Width,this.DrawingSize.Height - roundWidth);
			Point leftTop = new Point(0,roundWidth);
			Point leftBottom = new Point(0,this.DrawingSize.Height - roundWidth);
			Point bottomLeft = new Point(roundWidth,this.DrawingSize.Height);
			Point bottomRight = new Point(this.DrawingSize.Width - roundWidth,this.DrawingSize.Height);

			r.AddLine(topLeft,topRight);
			r.AddArc(this.DrawingSize.Width - diameter,0,diameter,diameter,270f,90f);

			r.AddLine(rightTop,rightBottom);
			r.AddArc(this.DrawingSize.Width - diameter,this.DrawingSize.Height - diameter,diameter,diameter,0,90f);

			r.AddLine(bottomRight,bottomLeft);
			r.AddArc(0,this.DrawingSize.Height - diameter,diameter,diameter,90f,90f);

			r.AddLine(leftBottom,leftTop);
			r.AddArc(0,0,diameter,diameter,180f,90f);
			r.CloseFigure();

			return r;
		}
        /// <summary>
        /// Uses the same (1,1)-offset rectangle as the parallelogram. The top edge is inset 5
        /// pixels at both ends and the bottom spans the full width, so for 80x36 the top runs from
        /// 5 to 74 and the bottom from 0 to 79.
        /// </summary>
        protected GraphicsPath GetTrapeziumGraphicsPath()
		{			
			GraphicsPath r = new GraphicsPath();
			Rectangle rect = new Rectangle(1,1,this.DrawingSize.Width,this.DrawingSize.Height);
			
			r.AddLine(5,0,rect.Right - 5,0);
			r.AddLine(rect.Right - 5,0,rect.Right,rect.Bottom);
			r.AddLine(rect.Right,rect.Bottom,0,rect.Bottom);	
			r.AddLine(0,rect.Bottom,5,0);								
			r.CloseFigure();
			
			return r;
		}	
	
		protected virtual GraphicsPath GetBorderGraphicPath()
		{	
			GraphicsPath r;
			// InwardArrows and Angle get a rectangular border here, and their points or wedge come
			// from GetFilledGraphicPath. Each call builds a new path.
			switch(this.targetShape)
			{
				case OBControlShape.Rectangle:
					r = this.GetRectangleGraphicsPath();
					break;
				case OBControlShape.Trapezium:
					r = this.GetTrapeziumGraphicsPath();
					break;
				case OBControlShape.Parallelogram:
					r = this.GetParallelogramGraphicsPath();
					break;
				case OBControlShape.Ellipse:
					r = this.GetEllipseGraphicsPath();
					break;							
				case OBControlShape.InwardArrows:
					r = this.GetRectangleGraphicsPath();
					break;
				case OBControlShape.OutwardArrows:
					r = this.GetOutwardArrowsGraphicsPath();
					break;
				case OBControlShape.Angle:
					r = this.GetRectangleGraphicsPath();
					break;
				case OBControlShape.RoundedRectangle:
					r = this.GetRoundedRectangleGraphicsPath();
					break;
				default:
					r = this.GetRectangleGraphicsPath();
					break;
			}
			return r;
		}
		/// <summary>
		/// Builds a new border path rather than reusing the painted one, then stretches it so its
		/// bounds grow by 2 pixels in each dimension, with a one-pixel offset. For example, a
		/// 78-wide path scales by 80/78 to 80 wide, giving a region slightly larger than the drawn
		/// outline.
		/// </summary>
		protected virtual Region GetBorderRegion()
		{
			GraphicsPath path = this.GetBorderGraphicPath();
			
			Matrix matrix = new Matrix();
			float scaleWidth = path.GetBounds().Width;
			float scaleHeight = path.GetBounds().Height;
			matrix.Scale((scaleWidth + 2)/scaleWidth , (scaleHeight + 2)/scaleHeight);
			matrix.Translate(-1,-1);
			
			path.Transform(matrix);
			return new Region(path);
		}
        /// <summary>
        /// Returns null for shapes without an accent, which OnPaint checks before filling.
        /// OutwardArrows gets the triangle path here, not its hexagon border.
        /// </summary>
        protected virtual GraphicsPath GetFilledGraphicPath()
		{
		    GraphicsPath r = null;
			switch(this.targetShape)
			{
				case OBControlShape.InwardArrows:
					r = this.GetInwardArrowsGraphicsPath();
					break;
				case OBControlShape.OutwardArrows:
					r = this.GetOutwardArrowsFilledGraphicsPath();					
					break;
				case OBControlShape.InwardVerticalArrows:
					r = this.GetInwardVerticalGraphicsPath();
					break;
				case OBControlShape.Angle:
					r = this.GetAngleGraphicsPath();
					break;
				default:
					r = null;
					break;
			}
			return r;
		}
    }
}
