/*
 * A user control that paints a centered picture and marks it with small dark-blue triangles placed
 * at fixed angles around its center. The picture depends on the unit setting. The triangles depend
 * on mobility and weight values given through three properties, and setting any of them repaints
 * the control. In design mode all eight possible triangles are shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	public class MobisGraphic : System.Windows.Forms.UserControl
	{
		
		private System.Windows.Forms.ImageList ilMobisImages;
		private System.ComponentModel.IContainer components;

		private int patientMobility;
		private double patientWeightKG;
		private Units mobisUnits;
		private System.Drawing.Image mobisImage;
		public MobisGraphic()
		{
			
			InitializeComponent();

			// These values match no mobility case and fail the positive-weight test, so only the
			// picture is drawn.
			patientMobility = -1;
			patientWeightKG = -1.0;
			mobisUnits = Units.Kg;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			this.OnDrawMobis(e.Graphics);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			// Image and triangle positions come from the client size, so a resize needs a full
			// repaint.
			this.Invalidate();
		}

		void OnDrawMobis(Graphics g)
		{
			// Lbs uses the second image-list entry; every other value uses the first.
			switch (mobisUnits) 
			{
				case Units.Lbs:
					mobisImage = ilMobisImages.Images[1];
					break;
				default:
					mobisImage = ilMobisImages.Images[0];
					break;
			}
			// This must run before DrawArrow, which reads mobisImage's height and leaves a rotated
			// transform on g.
			g.DrawImageUnscaled(mobisImage, (this.ClientSize.Width - mobisImage.Width) / 2, (this.ClientSize.Height - mobisImage.Height) / 2);
			
			if (this.DesignMode) 
			{
				DrawArrow(g,-70);
				DrawArrow(g,-20);
				DrawArrow(g,20);
				DrawArrow(g,70);
				DrawArrow(g,-110);
				DrawArrow(g,-160);
				DrawArrow(g,110);
				DrawArrow(g,160);				
				return;
			}
			// Mobility 1 to 4 places one triangle on the upper side at -70, -20, 20 or 70 degrees;
			// other values place none.
			switch (patientMobility) 
			{
				case 1:
					DrawArrow(g,-70);
					break;
				case 2:
					DrawArrow(g,-20);
					break;
				case 3:
					DrawArrow(g,20);
					break;
				case 4:
					DrawArrow(g,70);
					break;
			}
			// Weight is compared in kilograms whatever MobisUnits says; for example, 90 kg is not
			// under 75 but is under 100, so the triangle goes at -160.
			if (patientWeightKG > 0.0) {
				if (this.patientWeightKG < 75.0)
					DrawArrow(g,-110);
				else if (this.patientWeightKG < 100)
					DrawArrow(g,-160);
				else if (this.patientWeightKG < 125)
					DrawArrow(g,160);
				else
					DrawArrow(g,110);
			}
			
		}

		void DrawArrow(Graphics g, int angleDegrees)
		{
			int halfImageSize = mobisImage.Height/2;
		
			int centerX = this.ClientSize.Width/2,
				centerY = this.ClientSize.Height/2;
			// Origin moves to the client center, then the prepended rotation turns the triangle
			// about it; angle 0 points straight up.
			Matrix myMatrix = new Matrix(1,0,0,1,centerX,centerY);
			myMatrix.Rotate(angleDegrees,MatrixOrder.Prepend);
			g.Transform = myMatrix;

			// The base lies 10 pixels beyond half the image height and the tip touches that
			// radius, so the triangle points inward.
			g.FillPolygon(Brushes.DarkBlue, new Point[]
			{
				new Point(-10,-halfImageSize-10),
				new Point(10,-halfImageSize-10),
				new Point(0,-halfImageSize)
			});
		}

		[Browsable(true)]
		public int PatientMobility
		{
			get {return patientMobility;}
			set {patientMobility = value;this.Invalidate();}
		}

		[Browsable(true)]
		public double PatientWeightKG
		{
			get {return patientWeightKG;}
			set {patientWeightKG = value;this.Invalidate();}
		}

		[Browsable(true)]
		[DefaultValue(Units.Kg)]
		public Units MobisUnits
		{
			get {return mobisUnits;}
			set {mobisUnits = value;this.Invalidate();}
		}

		#region Component Designer generated code
		
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MobisGraphic));
			this.ilMobisImages = new System.Windows.Forms.ImageList(this.components);
			this.ilMobisImages.ImageSize = new System.Drawing.Size(90, 93);
			this.ilMobisImages.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMobisImages.ImageStream"));
			this.ilMobisImages.TransparentColor = System.Drawing.Color.Transparent;
			this.Name = "MobisGraphic";
			this.Size = new System.Drawing.Size(128, 136);
		}
		#endregion

		public enum Units
		{
			Kg =0, Lbs = 1
		}
	}
}
