/*	************************	OBLine	************************	*/
namespace MELTAZA.ELNOREN.Forms.Controls {
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// A control whose window region is a band around the segment from Point1 to Point2. At runtime
	/// the line is its BackColor fill, drawn only where the region allows.
	/// </summary>
	public class OBLine : System.Windows.Forms.UserControl {
		private System.ComponentModel.Container components;
		private int thickness;
		private Point point1, point2;
		
		/* The next 6 attributes are used to create a polygon in space which is 
		 * the region of the OBLine.
		 */
		Point regionTopLeft, regionBottomRight;
		Point regionPoint1, regionPoint2, regionPoint3, regionPoint4;

		struct Vector {
			public float x;
			public float y;
		};	// End Vector struct

		[System.ComponentModel.Browsable(true)]
		public Point Point1 {
			get {return point1;}
			// The constructor sets fields directly, so position and region are only built once
			// Point1, Point2 or Thickness is set.
			set {
				point1 = value;
				SetPosition();
			}
		}	// End Point1 property

		[System.ComponentModel.Browsable(true)]
		public Point Point2 {
			get {return point2;}
			set {
				point2 = value;
				SetPosition();
			}
		}	// End Point2 property

		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent) {
			base.OnLayout (levent);
			Invalidate();
		}	// End OnLayout


		/// <summary>
		/// Order matters: bounds come first, and Left and Top must be set before ApplyRegion, which
		/// makes the corners relative to them.
		/// </summary>
		private void SetPosition() {
			//Determine region which contains the line.
			FindRegionAndBounds();

			//Location of top left point of control
			Top = regionTopLeft.Y;
			Left = regionTopLeft.X;

			//Set width and height of control, to smallest size able to contain the line.
			Width = regionBottomRight.X - regionTopLeft.X;
			Height = regionBottomRight.Y - regionTopLeft.Y;
				
			//Apply region to object, so the line is displayed, and the control doesn't interfere with other controls.
			ApplyRegion();
		}	// End SetPosition

		[System.ComponentModel.Browsable(true)]
		public int Thickness {
			get {return thickness;}
			set {
				thickness = value;
				SetPosition();
			}
		}	// End Thickness property


		public OBLine() {
			InitializeComponent();

			thickness = 2;
			BackColor = Color.Gray;
			point1 = new Point(0,0);
			point2 = new Point(100, 100);
		}	// End constructor
		

		protected override void Dispose(bool disposing) {
			if(disposing)
				if(components != null)
					components.Dispose();
			base.Dispose(disposing);
		}	// End Dispose

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
			base.OnPaint (e);
			// No region exists in the designer, so a diagonal and the end points are drawn to show
			// where the line will go.
			if ( DesignMode ) {
				Pen pen = new Pen(Color.White);
				Brush brushStr = new SolidBrush(Color.White);
				Font font = new Font("Arial", 10);
				
				e.Graphics.DrawLine(pen, 0, 0, Width, Height);
				e.Graphics.DrawString("Line is drawn from (" + point1.X.ToString() + "," + point1.Y.ToString() + ") to (" + point2.X.ToString() + "," + point2.Y.ToString() + ") at runtime only", font, brushStr, 1, 1);

				brushStr.Dispose();
				pen.Dispose();
				font.Dispose();
			}
		}	// End OnPaint

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			Invalidate();
		}	// End OnResize

		protected override void OnMove(EventArgs e) {
			base.OnMove(e);
			Invalidate();
		}	// End OnMove

		/*	FindRegionAndBounds
		 * Determines the region that contains the line to be drawn between Point1 and Point2, with thickness pixels of thickness
		 * It does this by calulating the perpendicular of the line, then multiplying that vector by thickness.
		 * It can then add and subtract these vectors from point1 and point2, to find a rectangle with the line at the center.
		 */
		protected void FindRegionAndBounds() {
			Vector vPoint, vPerp;
			float length;
			
			// Point1 and Point2 must differ, because a zero length makes both unit components NaN.
			vPoint.x = point2.X - point1.X;
			vPoint.y = point2.Y - point1.Y;
			length = (float)Math.Pow(vPoint.x*vPoint.x + vPoint.y*vPoint.y, 0.5);
			vPoint.x /= length;
			vPoint.y /= length;

			vPerp = vPoint;
			//Find Perpendicular vector of (vPerp.x, vPerp.y)
			int actualThickness;
			actualThickness = thickness;
			if ( point1.X == point2.X )
				actualThickness = thickness - 1;
			vPerp.y *= actualThickness;
			actualThickness = thickness;
			if ( point1.Y == point2.Y )
				actualThickness = thickness - 1;
			vPerp.x *= actualThickness;

			//Calculate the polygon for the region
			regionPoint1 = new Point(point1.X+(int)vPerp.y, point1.Y-(int)vPerp.x);
			regionPoint2 = new Point(point1.X-(int)vPerp.y, point1.Y+(int)vPerp.x);
			regionPoint3 = new Point(point2.X-(int)vPerp.y, point2.Y+(int)vPerp.x);
			regionPoint4 = new Point(point2.X+(int)vPerp.y, point2.Y-(int)vPerp.x);
			
			//Find Top left vertex and Bottom right vertex of polygon
			regionTopLeft.X = regionTopLeft.Y = 9999999;
			regionBottomRight.X = regionBottomRight.Y = 0;
			
			if ( regionPoint1.X < regionTopLeft.X )
				regionTopLeft.X = regionPoint1.X;
			if ( regionPoint2.X < regionTopLeft.X )
				regionTopLeft.X = regionPoint2.X;
			if ( regionPoint3.X < regionTopLeft.X )
				regionTopLeft.X = regionPoint3.X;
			if ( regionPoint4.X < regionTopLeft.X )
				regionTopLeft.X = regionPoint4.X;

			if ( regionPoint1.Y < regionTopLeft.Y )
				regionTopLeft.Y = regionPoint1.Y;
			if ( regionPoint2.Y < regionTopLeft.Y )
				regionTopLeft.Y = regionPoint2.Y;
			if ( regionPoint3.Y < regionTopLeft.Y )
				regionTopLeft.Y = regionPoint3.Y;
			if ( regionPoint4.Y < regionTopLeft.Y )
				regionTopLeft.Y = regionPoint4.Y;

			if ( regionPoint1.X > regionBottomRight.X )
				regionBottomRight.X = regionPoint1.X;
			if ( regionPoint2.X > regionBottomRight.X )
				regionBottomRight.X = regionPoint2.X;
			if ( regionPoint3.X > regionBottomRight.X )
				regionBottomRight.X = regionPoint3.X;
			if ( regionPoint4.X > regionBottomRight.X )
				regionBottomRight.X = regionPoint4.X;

			if ( regionPoint1.Y > regionBottomRight.Y )
				regionBottomRight.Y = regionPoint1.Y;
			if ( regionPoint2.Y > regionBottomRight.Y )
				regionBottomRight.Y = regionPoint2.Y;
			if ( regionPoint3.Y > regionBottomRight.Y )
				regionBottomRight.Y = regionPoint3.Y;
			if ( regionPoint4.Y > regionBottomRight.Y )
				regionBottomRight.Y = regionPoint4.Y;

		}	// End FindRegionAndBounds

		/*	ApplyRegion
		 * Applys the region we calculated to the control, relative to its position
		 */
		protected void ApplyRegion() {
			// The designer gets no region, and OnPaint draws a placeholder instead.
			if ( DesignMode ) {
				Invalidate();
				return;
			}
			GraphicsPath totalPath = new GraphicsPath();
			GraphicsPath linePath = new GraphicsPath();

			// Convert vertecies to consider new position
			regionPoint1.X -= this.Left;
			regionPoint1.Y -= this.Top;
			regionPoint2.X -= this.Left;
			regionPoint2.Y -= this.Top;
			regionPoint3.X -= this.Left;
			regionPoint3.Y -= this.Top;
			regionPoint4.X -= this.Left;
			regionPoint4.Y -= this.Top;

			linePath.AddLine(regionPoint1, regionPoint2);
			linePath.AddLine(regionPoint2, regionPoint3);
			linePath.AddLine(regionPoint3, regionPoint4);
			linePath.AddLine(regionPoint4, regionPoint1);
			linePath.CloseFigure();

			totalPath.AddPath(linePath, true);
			Region = new Region(totalPath);

			linePath.Dispose();
			totalPath.Dispose();
		}	// End ApplyRegion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}	// End InitializeComponent
		#endregion
	}	// End OBLine class
}	// End MELTAZA.ELNOREN.Forms.Controls namespace
