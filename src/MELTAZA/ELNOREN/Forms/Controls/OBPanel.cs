using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using MELTAZA.CI;

namespace MELTAZA.ELNOREN.Forms.Controls
{
    /// <summary>
    /// The OBPanel-UserControl.
    /// </summary>
    public class OBPanel : System.Windows.Forms.UserControl
	{
		#region Declarations
        /// <summary>
        /// Length in pixels of the cut-off corners; both the region and the border lines use it.
        /// </summary>
        private int cornerSize = 2;
		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label label;
		#endregion

		#region Properties

        /// <summary>
        /// Property to get and set the Label Text of the OBPanel
        /// </summary>		
        [System.ComponentModel.Browsable( true )]
        public override string Text
        {
            get 
            { 
                return this.label.Text;
            }
            set 
            { 
                this.label.Text = value;
                // The panel is resized around the auto-sized label: 7 pixels extra in width and 4
                // in height, matching the label offset of 4,3 set on resize.
                this.Width = this.label.Width + 7;
                this.Height = this.label.Height + 4;
            }
        }

		#endregion
		
		#region Constructor, Destructor
        /// <summary>
        /// Initializes a new Instance of the <see cref="OBPanel" />-class.
        /// </summary>
		public OBPanel()
		{
			InitializeComponent();
			
            // Call our logic to define the control's Region
            ApplyRegion();
			
			this.BackColor = MELTAZA.CI.OBColor.SilverGray;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		
		#region Event-Methods

		/// <summary>
		/// Overrides the OnResize method of the Base.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Region first, then the label position, then a repaint so the border matches the new
			// size.
			ApplyRegion();
            this.label.Left = 4;
            this.label.Top = 3;
			this.Invalidate();
		}

        /// <summary>
        /// Overrides the OnMouseEnter method of the Base.
        /// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			this.BackColor = OBColor.Orange;
		}

        /// <summary>
        /// Overrides the OnMouseLeave method of the Base.
        /// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			this.BackColor = OBColor.SilverGray;
		}

		/// <summary>
        /// Overrides the OnPaintBackground method of the Base.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
            base.OnPaintBackground(pevent);

			// The white outline follows the same cut corners as the region, inset by one pixel so
			// it stays inside the clip.
			Pen myPen = new Pen(OBColor.White);
			
			pevent.Graphics.DrawLine(myPen, cornerSize, 0, this.Width - cornerSize - 1, 0);
			pevent.Graphics.DrawLine(myPen, this.Width - cornerSize - 1, 0, this.Width - 1, cornerSize);
			
			pevent.Graphics.DrawLine(myPen, this.Width - 1, cornerSize + 1, this.Width - 1, this.Height - cornerSize - 1);
			pevent.Graphics.DrawLine(myPen, this.Width - 1, this.Height - cornerSize - 1, this.Width - 1 - cornerSize, this.Height - 1);
			
			pevent.Graphics.DrawLine(myPen, this.Width - 1 - cornerSize, this.Height - 1, cornerSize, this.Height - 1);
			pevent.Graphics.DrawLine(myPen, cornerSize, this.Height - 1, 0, this.Height - cornerSize - 1);					   
			
			pevent.Graphics.DrawLine(myPen, 0, this.Height - cornerSize - 1, 0, cornerSize);
			pevent.Graphics.DrawLine(myPen, 0, cornerSize, cornerSize, 0);
			
			// Half-transparent white softens the inner side of each diagonal corner.
			myPen.Color = System.Drawing.Color.FromArgb(128, 255, 255, 255);
			
			pevent.Graphics.DrawLine(myPen, this.Width - 1 - cornerSize, 1, this.Width - 2, cornerSize);
			pevent.Graphics.DrawLine(myPen, this.Width - 2, this.Height - 1 - cornerSize, this.Width - 1 - cornerSize, this.Height - 2);
			pevent.Graphics.DrawLine(myPen, 2, this.Height - 2, 1, this.Height - cornerSize - 1);
			pevent.Graphics.DrawLine(myPen, 1, cornerSize, cornerSize, 1);

            myPen.Dispose();
		}

		#endregion

		#region Method

        /// <summary>
        /// Applies a region with cut corners to get a rounded Control.
        /// </summary>
		protected void ApplyRegion()
		{
			// Calculate right and bottom sides of our rectangle
			int Right = this.Width - 1;
			int Bottom = this.Height - 1;

			// Create a GraphicsPath object that we can use to create our button's Region
			GraphicsPath RoundedButtonPath = new GraphicsPath();
			GraphicsPath ButtonPath = new GraphicsPath();
			
			// Create our button rectangle
			ButtonPath.AddLine(cornerSize, 0, this.Width - cornerSize, 0);
			
			ButtonPath.AddLine(this.Width - cornerSize, 0, this.Width, cornerSize);
			ButtonPath.AddLine(this.Width, cornerSize, this.Width, Bottom - cornerSize);
			ButtonPath.AddLine(this.Width, Bottom - cornerSize, Right - cornerSize, this.Height);

			ButtonPath.AddLine(Right - cornerSize, this.Height, cornerSize, this.Height);
			ButtonPath.AddLine(cornerSize, this.Height, 0, Bottom - cornerSize);
			ButtonPath.AddLine(0, Bottom - cornerSize, 0, cornerSize);
			ButtonPath.AddLine(0, cornerSize, cornerSize, 0);
			ButtonPath.CloseFigure();
			
			// Create your Region using the GraphicsPath object
			RoundedButtonPath.AddPath( ButtonPath, false);

			// Parts outside this region are neither painted nor receive mouse input, which cuts
			// off the corners.
			this.Region = new System.Drawing.Region(RoundedButtonPath);
			
            ButtonPath.Dispose();
			RoundedButtonPath.Dispose();		
		}

		#endregion

		#region Windows-Method

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.label.AutoSize = true;
			this.label.ForeColor = System.Drawing.Color.White;
			this.label.Location = new System.Drawing.Point(8, 8);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(28, 16);
			this.label.TabIndex = 0;
			this.label.Text = "label";
			this.Controls.Add(this.label);
			this.Name = "OBPanel";
			this.Size = new System.Drawing.Size(40, 32);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
