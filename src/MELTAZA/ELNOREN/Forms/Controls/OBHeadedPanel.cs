using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using MELTAZA.ELNOREN.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls {
	/// <summary>
	/// User control to display a headed panel.
	/// </summary>
	[Designer(typeof(OBHeaderPanelDesigner))]
	public class OBHeadedPanel : System.Windows.Forms.UserControl {
		private System.Windows.Forms.PictureBox picSeparator;
		private System.Windows.Forms.Label lblHeading;
		private System.ComponentModel.Container components;

		private Point basePos;
		private Size baseSize;

		private Point	prevAutoScrollPosition;

		private bool allowResize;
		private bool showSeparatorBar;

		private Color headerBackColor;
		private Color headerTextColor;

		#region Events
		public event OBScrollEventHandler Scroll;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public OBHeadedPanel() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			if(!this.DesignMode) {
				allowResize = true;
				showSeparatorBar = true;

				headerBackColor = Color.FromArgb(128, 128, 255);
				headerTextColor = Color.White;

				// Initialize the scroll position tracking
				prevAutoScrollPosition = new Point(0, 0);
			}
		}
		#endregion

		#region Event handlers
		protected override void OnResize(EventArgs e) {
			base.OnResize (e);

			if(!this.DesignMode) {
				// Keep the picture box always on the top right
				picSeparator.Left = this.ClientSize.Width - picSeparator.Width;

				// Just because we always use the available space, no need to check for ClientSize in this case
				lblHeading.Width = this.ClientSize.Width;

				// Show the changes in the panel
				this.Invalidate();
			}
		}

		protected override void OnLayout(LayoutEventArgs levent) {
			base.OnLayout (levent);

			if(!this.DesignMode) {
				// The grip cursor reflects allowResize as it stands at layout time.
				if(allowResize)
					picSeparator.Cursor = Cursors.SizeWE;
				else
					picSeparator.Cursor = Cursors.Default;
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// The header's back color.
		/// </summary>
		[Browsable(true)]
		public Color HeaderBackColor {
			get { return headerBackColor; }
			set {
				headerBackColor = value;
				// The grip shares the heading colour, so the strip reads as one continuous band.
				lblHeading.BackColor = value;
				picSeparator.BackColor = value;
			}
		}

		/// <summary>
		/// The header's text color.
		/// </summary>
		[Browsable(true)]
		public Color HeaderTextColor {
			get { return headerTextColor; }
			set {
				headerTextColor = value;
				lblHeading.ForeColor = value;
			}
		}

		/// <summary>
		/// Get/Set the header text.
		/// </summary>
		[Browsable(true)]
		public string HeaderText {
			get { return lblHeading.Text; }
			set { lblHeading.Text = value; }
		}

		/// <summary>
		/// Allow the resizing.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(true)]
		public bool AllowResize {
			get { return allowResize; }
			set { allowResize = value; }
		}

		/// <summary>
		/// Show the separator bar.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(true)]
		public bool ShowSeparatorBar {
			get { return showSeparatorBar; }
			set { showSeparatorBar = value; }
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// The painting of the panel.
		/// </summary>
		/// <param name="pevent">Paint event arguments.</param>
		protected override void OnPaintBackground(PaintEventArgs pevent) {
			base.OnPaintBackground (pevent);

			if(!this.DesignMode && showSeparatorBar) {
				// The white line sits one pixel right of and below the gray one to give an etched
				// look. It runs from just under the grip to the bottom edge, in line with the
				// grip's own lines at x 4 and 5.
				pevent.Graphics.DrawLine(Pens.White,	picSeparator.Left + 5, picSeparator.Top + picSeparator.Height + 5, picSeparator.Left + 5, this.ClientSize.Height - 3);
				pevent.Graphics.DrawLine(Pens.Gray,		picSeparator.Left + 4, picSeparator.Top + picSeparator.Height + 4, picSeparator.Left + 4, this.ClientSize.Height - 4);
			}
		}

		/// <summary>
		/// The user is navigating the control.
		/// </summary>
		/// <param name="se">Scroll event arguments.</param>
		protected override void OnScroll(ScrollEventArgs se) {
			base.OnScroll(se);

			if(Scroll != null) {
				// Listeners receive AutoScrollPosition, whose coordinates are negative once the
				// content has scrolled down or right.
				Scroll(this, new OBScrollEventArgs(this.AutoScrollPosition));
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			// The base class is disposed only after the contained components.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.picSeparator = new System.Windows.Forms.PictureBox();
			this.lblHeading = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// picSeparator
			//
			this.picSeparator.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.picSeparator.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.picSeparator.Cursor = System.Windows.Forms.Cursors.SizeWE;
			this.picSeparator.Location = new System.Drawing.Point(192, 0);
			this.picSeparator.Name = "picSeparator";
			this.picSeparator.Size = new System.Drawing.Size(8, 16);
			this.picSeparator.TabIndex = 1;
			this.picSeparator.TabStop = false;
			this.picSeparator.Paint += new System.Windows.Forms.PaintEventHandler(this.picSeparator_Paint);
			this.picSeparator.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSeparator_MouseMove);
			this.picSeparator.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSeparator_MouseDown);
			//
			// lblHeading
			//
			this.lblHeading.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.lblHeading.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeading.ForeColor = System.Drawing.Color.White;
			this.lblHeading.Location = new System.Drawing.Point(0, 0);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(200, 16);
			this.lblHeading.TabIndex = 2;
			this.lblHeading.Text = "Heading";
			this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// OBHeadedPanel
			//
			this.Controls.Add(this.picSeparator);
			this.Controls.Add(this.lblHeading);
			this.Name = "OBHeadedPanel";
			this.Size = new System.Drawing.Size(200, 304);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		
		#region Utility Methods
		private void picSeparator_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			if(!this.DesignMode && allowResize && e.Button == MouseButtons.Left) {
				// Both press and drag points are taken in screen coordinates, so the offset stays
				// correct even though the control resizes under the mouse while dragging.
				Point curPos = this.PointToScreen(new Point(e.X + picSeparator.Left, e.Y + picSeparator.Top));

				// The new width is the width at press time plus the horizontal mouse travel, never
				// less than the grip's own width. For example, pressing at screen x 500 with width
				// 200 and moving to x 560 gives 260; moving to x 250 would give -50, so the width
				// becomes the grip width (8 with the designer size).
				if(baseSize.Width + (curPos.X - basePos.X) > picSeparator.Width)
					this.Width = baseSize.Width + (curPos.X - basePos.X);
				else
					this.Width = picSeparator.Width;
			}
		}

		private void picSeparator_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			if(!this.DesignMode) {
				// These values are the baseline for the drag in picSeparator_MouseMove; a drag is
				// only measured from the last press.
				baseSize = this.Size;
				basePos = this.PointToScreen(new Point(e.X + picSeparator.Left, e.Y + picSeparator.Top));
			}
		}

		private void picSeparator_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			if(!this.DesignMode) {
				Graphics canvas = e.Graphics;

				// This is the same white and gray pair as the panel background, drawn inside the
				// grip so the two line up into one bar.
				canvas.DrawLine(Pens.White,	5, 3, 5, picSeparator.ClientSize.Height - 4);
				canvas.DrawLine(Pens.Gray,	4, 2, 4, picSeparator.ClientSize.Height - 5);
			}
		}

		#endregion
	}

	/// <summary>
	/// Class to help in details of the scroll panel arguments.
	/// </summary>
	public class OBScrollEventArgs : EventArgs {
		private Point scrollPosition;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="scrollPosition"></param>
		public OBScrollEventArgs(Point scrollPosition) {
			this.scrollPosition = scrollPosition;
		}

		/// <summary>
		/// Return the position of the scroll arguments.
		/// </summary>
		public Point ScrollPosition {
			get {
				return scrollPosition;
			}
		}
	}

	public class OBHeaderPanelDesigner : ParentControlDesigner {
		/// <summary>
		/// Initializes a new instance of the <see cref="OBHeaderPanelDesigner" /> class.
		/// </summary>
		public OBHeaderPanelDesigner() {
		}

		/// <summary>
		/// Called when adornments need to be painted on the control.
		/// </summary>
		/// <param name="pe"></param>
		protected override void OnPaintAdornments(PaintEventArgs pe) {
			base.OnPaintAdornments (pe);

			Pen boundaryPen = new Pen(Color.Turquoise);
			boundaryPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;

			// One is taken off the width and height because DrawRectangle's outline covers one
			// pixel more than the size given.
			pe.Graphics.DrawRectangle(boundaryPen, this.Control.ClientRectangle.X, this.Control.ClientRectangle.Y, (this.Control.ClientRectangle.Width - 1), (this.Control.ClientRectangle.Height - 1));

			// A new pen is made on every paint, so it is released here.
			boundaryPen.Dispose();
        }
	}
}
