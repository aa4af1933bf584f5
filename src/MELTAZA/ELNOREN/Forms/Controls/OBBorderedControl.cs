/*
 * User control base that paints its own background and a rounded or square border, and hands a
 * Region built from that shape to GraphicUtilities.SetRegion. OnPaint fills the background with
 * BackColor and calls OnDrawBorder. OnDrawBorder builds the shape path, applies the region,
 * strokes the border, raises DrawBorder and returns the path for the caller to dispose. Mouse
 * enter and leave are filtered against the control's Region, and resizing or scrolling invalidates
 * the parent's area under the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MELTAZA.ELNOREN.Tools;

namespace MELTAZA.ELNOREN.Forms.Controls
{
    public class OBBorderedControl : UserControl
    {

        /// <summary>
        /// None, the default, keeps the normal background and returns a plain rectangular path;
        /// Rounded and Square draw their own background and border.
        /// </summary>
        private OBBorderStyle borderStyle;
        private Color borderColor = Color.White;
        private int cornerRadius = 15;

        /// <summary>
        /// Scroll position seen at the last paint; a change makes the next paint invalidate through
        /// the parent instead of drawing.
        /// </summary>
        private Point autoscrollPrevVal;
        /// <summary>
        /// True between a MouseEnter that was passed on and the matching MouseLeave, so repeated
        /// enter notifications inside the shape are raised once.
        /// </summary>
        private bool mouseOnControl;

        private Container components = null;

        public event EventHandler DrawBorder;

        public OBBorderedControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        #region Draw borders

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Don't draw any background image.
            if (this.DesignMode)
            {
                // The designer gets the standard background and no custom drawing, since OnPaint
                // also skips drawing in design mode.
                base.OnPaintBackground(pevent);
                return;
            }

            //  no backround is painted if the control is painted rounded, backround will be filled during OnPaint
            //  else the normal background is created
            if (this.borderStyle != OBBorderStyle.Rounded && this.borderStyle != OBBorderStyle.Square)
            {
                base.OnPaintBackground(pevent);
            }
        }

        //  Fills a clipping region
        protected virtual void OnFillBackground(Graphics g)
        {
            // Fill the client rectangle with backgroundcolor
            System.Drawing.Rectangle rcBack = new Rectangle(0, 0, this.Width, this.Height);

            // The anti-alias mode set here stays on the Graphics for the border that OnPaint draws
            // right after.
            g.SmoothingMode = SmoothingMode.AntiAlias;

            using (Brush backBrush = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(backBrush, rcBack);
            }
        }


        protected virtual GraphicsPath OnDrawBorder(Graphics g)
        {
            GraphicsPath gp;

            if (this.borderStyle == OBBorderStyle.Rounded)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                // Draw the borders
                System.Drawing.Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
                // The region path covers the full control size; the border path below is rebuilt
                // on a rectangle starting at x 1 and one pixel smaller in each dimension, stroked
                // with a 2-pixel pen.
                gp = GetGraphicsPath(r);
                // Fill the outer area that should not be drawn inside the the region                
                Region reg = new Region(gp);
                GraphicUtilities.SetRegion(this, reg, g);

                Rectangle r2 = new Rectangle(1, 0, this.Width - 1, this.Height - 1);
                gp.Dispose();
                gp = GetGraphicsPath(r2);
                using (Pen borderPen = new System.Drawing.Pen(borderColor, 2))
                {
                    g.DrawPath(borderPen, gp);
                }
            }
            else if (this.borderStyle == OBBorderStyle.Square)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;                
                // Square style uses the full rectangle as the region and strokes a rectangle one
                // pixel smaller with a 2-pixel pen; the returned path matches the stroked
                // rectangle.
                Region reg = new Region(new Rectangle(0, 0, this.Width, this.Height));
                GraphicUtilities.SetRegion(this, reg, g);
                Rectangle r = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                using (Pen borderPen = new System.Drawing.Pen(borderColor, 2))
                {
                    g.DrawRectangle(borderPen, r);
                }
                gp = new GraphicsPath();
                gp.AddRectangle(r);
            }
            else
            {
                //  create a path for the region in the shape of a rectangle
                Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
                gp = new GraphicsPath();
                gp.AddRectangle(r);
            }

            // DrawBorder fires for every style, including None, after the built-in border has been
            // drawn.
            if (this.DrawBorder != null)
            {
                DrawBorder(this, System.EventArgs.Empty);
            }

            // The caller owns the returned path and must dispose it, as OnPaint does.
            return gp;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (!this.DesignMode)
            {    
                // When the scroll position moved since the last paint, this pass draws nothing: it
                // invalidates the parent's area under the control, including this control, and
                // records the position. The repaint that follows takes the else branch and draws.
                if (this.autoscrollPrevVal != AutoScrollPosition)
                {
                    InvalidateEx();
                    this.autoscrollPrevVal = this.AutoScrollPosition;
                }
                else
                {
                    OnFillBackground(e.Graphics);
                    OnDrawBorder(e.Graphics).Dispose();
                }
            }
        }

        //  A graphicspath is created for drawing or making a region
        private GraphicsPath GetGraphicsPath(Rectangle rc)
        {
            // Traces the outline clockwise on screen, starting on the bottom edge and joining the
            // straight edges with quarter arcs whose bounding squares are CornerDiameter wide.
            // With the default radius of 15, each corner arc sits in a 30 by 30 square.
            GraphicsPath gp = new GraphicsPath();

            gp.AddLine(rc.Width - this.cornerRadius, rc.Bottom, rc.Left + this.cornerRadius, rc.Bottom);
            gp.AddArc(rc.Left, rc.Bottom - this.CornerDiameter, this.CornerDiameter, this.CornerDiameter, 90, 90);
            gp.AddLine(rc.Left, rc.Bottom - this.cornerRadius, rc.Left, rc.Top + this.cornerRadius);
            gp.AddArc(rc.Left, rc.Top, this.CornerDiameter, this.CornerDiameter, 180, 90);
            gp.AddLine(rc.Left + this.cornerRadius, rc.Top, rc.Width - this.cornerRadius, rc.Top);
            gp.AddArc(rc.Width - this.CornerDiameter, rc.Top, this.CornerDiameter, this.CornerDiameter, 270, 90);
            gp.AddLine(rc.Width, rc.Top + this.cornerRadius, rc.Width, rc.Height - this.cornerRadius);
            gp.AddArc(rc.Width - this.CornerDiameter, rc.Height - this.CornerDiameter, this.CornerDiameter, this.CornerDiameter, 0, 90);
            gp.CloseFigure();

            return gp;
        }

        #endregion

        #region mouse and event handling

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // Invalidating through the parent redraws the area behind the control along with the
            // control itself.
            InvalidateEx();            
        }

        protected void InvalidateEx()
        {
            // Without a parent there is nothing to invalidate; the rectangle uses Location, so it
            // is in the parent's coordinates.
            if (Parent == null) return;
            Rectangle rc = new Rectangle(Location, Size); 
            Parent.Invalidate(rc, true);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            if (this.Created && this.Region != null)
            {
                // The screen mouse position is made client-relative by subtracting the control's
                // screen origin: origin (200, 100) and mouse (215, 130) give (15, 30). Leave is
                // passed on only when that point lies outside the region.
                System.Drawing.Point pt1 = PointToScreen(new Point(0, 0));
                System.Drawing.Point pt2 = MousePosition;
                pt2.Offset(-pt1.X, -pt1.Y);
                if (!this.Region.IsVisible(pt2))
                {
                    base.OnMouseLeave(e);
                    this.mouseOnControl = false;
                }
            }
            else
                base.OnMouseLeave(e);
        }


        protected override void OnMouseEnter(System.EventArgs e)
        {
            if (this.Created && this.Region != null)
            {
                // Enter is raised only when not already marked as entered and when the pointer
                // lies inside the region, using the same client-relative conversion as
                // OnMouseLeave.
                if (!mouseOnControl)
                {
                    System.Drawing.Point pt1 = PointToScreen(new Point(0, 0));
                    System.Drawing.Point pt2 = MousePosition;
                    pt2.Offset(-pt1.X, -pt1.Y);
                    if (this.Region.IsVisible(pt2))
                    {
                        base.OnMouseEnter(e);
                        this.mouseOnControl = true;
                    }
                }
            }
            else
                base.OnMouseEnter(e);
        }

        #endregion mouse and event handling

        #region properties

        [DefaultValue(OBBorderStyle.None), Browsable(true)]
        public OBBorderStyle BorderStyle
        {
            get
            {
                return borderStyle;
            }
            set
            {
                borderStyle = value;
            }
        }

        [DefaultValue(15), Browsable(true)]
        public int BorderCornerRadius
        {
            get
            {
                return cornerRadius;
            }
            set
            {
                cornerRadius = value;
            }
        }

        private int CornerDiameter
        {
            get
            {
                // Arcs take a bounding square, so the diameter is twice BorderCornerRadius.
                return this.cornerRadius * 2;
            }
        }

        [Browsable(true)]
        public virtual Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
            }
        }
        #endregion properties
    }
}
