/*
 * Round push button built on CheckBox, where Checked only marks the pressed state. It becomes true
 * on mouse down and false on mouse up or leave, and any other change is turned back to false. The
 * autoChecking flag tells OnCheckedChanged which changes come from these mouse handlers. Each
 * paint fills BackColor, draws the image centred and shifted one pixel when pressed, and adds
 * shaded arcs derived from BackColor and Shininess. It then hands an ellipse region covering the
 * control to GraphicUtilities.SetRegion.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using MELTAZA.ELNOREN.Tools;

namespace MELTAZA.ELNOREN.Forms.Controls
{
    public class OBCircularButton : CheckBox
    {
        /// <summary>
        /// True while this class itself sets Checked, so OnCheckedChanged leaves those changes
        /// alone.
        /// </summary>
        private bool autoChecking;
        /// <summary>
        /// Amount added to and subtracted from each BackColor channel for the border highlights and
        /// shadows.
        /// </summary>
        private int shininess;

        private Image image;
        private Image greyedImage;

        public OBCircularButton()
        {
            this.shininess = 20;
        }    

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            //  Dont paint any background on the control
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Pressing the mouse shows the pressed look; the flag is raised around the assignment
            // so OnCheckedChanged does not reset it.
            autoChecking = true;
            this.Checked = true;
            autoChecking = false;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            autoChecking = true;
            this.Checked = false;
            autoChecking = false;
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            // Leaving the control while the button is held releases the pressed look.
            base.OnMouseLeave(e);
            autoChecking = true;
            this.Checked = false;
            autoChecking = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {            
            if (this.Height > 1 && this.Width > 1) //  only paint when we have sufficient space to paint
            {
                // The previous smoothing mode is restored at the end, so later drawing on this
                // Graphics keeps its own setting.
                SmoothingMode oldsm = e.Graphics.SmoothingMode;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
                using (Brush backBrush = new SolidBrush(this.BackColor))
                {
                    // OnPaintBackground paints nothing, so the full rectangle is filled here
                    // before the image and border are drawn over it.
                    e.Graphics.FillRectangle(backBrush, r);
                }

                OnDrawImage(e.Graphics);
                OnDrawBorder(e.Graphics);

                // The region is an ellipse inscribed in the full bounds, set on every paint after
                // drawing.
                GraphicUtilities.SetRegion(this, new Region(GetGraphicPath(r)), e.Graphics);
                e.Graphics.SmoothingMode = oldsm;
            }
        }

        protected override void OnCheckedChanged(System.EventArgs e)
        {
            base.OnCheckedChanged(e);
            // A change from outside the mouse handlers, such as the CheckBox click toggle or code
            // setting Checked, is undone at once. The nested reset runs with the flag raised, so
            // its own CheckedChanged does not recurse.
            if (!autoChecking)
            {
                autoChecking = true;
                this.Checked = false;
                autoChecking = false;
            }
        }

        protected virtual void OnDrawImage(System.Drawing.Graphics g)
        {            
            if (this.Width > 1 && this.Height > 1 && this.image != null)
            {
                Rectangle backgroundRect = new Rectangle(1, 1, this.Width - 1, this.Height - 1);
                Rectangle paintRect;

                if (this.Checked)
                {                    
                    // Centring uses integer division on the area one pixel smaller than the
                    // control, and pressed adds 2 instead of 1. For a 40 by 40 button and a 16 by
                    // 16 image, (39 - 16) / 2 = 11, so the image sits at 12 when released and 13
                    // when pressed.
                    paintRect = new Rectangle((backgroundRect.Width - this.image.Width) / 2 + 2, (backgroundRect.Height - this.image.Height) / 2 + 2, image.Width, image.Height);
                }
                else
                {
                    paintRect = new Rectangle((backgroundRect.Width - this.image.Width) / 2 + 1, (backgroundRect.Height - this.image.Height) / 2 + 1, image.Width, image.Height);
                }

                if (this.Enabled)
                {
                    // DrawImageUnscaled draws at the image's own size, so an image larger than the
                    // button is not shrunk to fit.
                    g.DrawImageUnscaled(this.image, paintRect);
                }
                else //  if image is greyed
                {
                    // Disabled buttons show GreyedImage when set and otherwise the normal image.
                    if (this.greyedImage != null)
                    {
                        g.DrawImageUnscaled(this.greyedImage, paintRect);
                    }
                    else
                    {
                        g.DrawImageUnscaled(this.image, paintRect);
                    }
                }
            }            
        }

        protected virtual void OnDrawBorder(System.Drawing.Graphics g)
        {
            if (this.Height > 2 && this.Width > 2)
            {
                // The outer ellipses extend past the control's edges, so only part of each thick
                // arc lies inside the circle. The centre of downRegBorder sits lower and further
                // left than that of normalRegBorder.
                Rectangle normalRegBorder = new Rectangle(-5, -1, this.Width + 8, this.Height + 1);
                Rectangle downRegBorder = new Rectangle(-5, 0, this.Width + 5, this.Height + 5);
                Rectangle centerBorder = new Rectangle(1, 1, this.Width - 2, this.Height - 2);

                //  colours for button edges
                int normalRegBorderRed = this.BackColor.R - 10;
                int normalRegBorderGreen = this.BackColor.G - 10;
                int normalRegBorderBlue = this.BackColor.B - 10;

                // Low is BackColor minus Shininess, High is BackColor plus Shininess, and High2
                // adds half of it. For BackColor (200, 200, 200) and Shininess 20, the thin ring
                // is 190, Low 180, High 220 and High2 210.
                int downRegColorRedLow = this.BackColor.R - this.shininess;
                int downRegColorGreenLow = this.BackColor.G - this.shininess;
                int downRegColorBlueLow = this.BackColor.B - this.shininess;

                int downRegColorRedHigh = this.BackColor.R + this.shininess;
                int downRegColorGreenHigh = this.BackColor.G + this.shininess;
                int downRegColorBlueHigh = this.BackColor.B + this.shininess;

                int downRegColorRedHigh2 = this.BackColor.R + shininess / 2;
                int downRegColorGreenHigh2 = this.BackColor.G + shininess / 2;
                int downRegColorBlueHigh2 = this.BackColor.B + shininess / 2;

                //  check for color boundaries
                normalRegBorderRed = normalRegBorderRed > 0 ? normalRegBorderRed : 0;
                normalRegBorderGreen = normalRegBorderGreen > 0 ? normalRegBorderGreen : 0;
                normalRegBorderBlue = normalRegBorderBlue > 0 ? normalRegBorderBlue : 0;

                // Darker values are floored at 0 and lighter ones capped at 255 so Color.FromArgb
                // accepts them. With a channel of 250 and Shininess 20, High becomes 255 instead
                // of 270 and High2 255 instead of 260.
                downRegColorRedLow = downRegColorRedLow > 0 ? downRegColorRedLow : 0;
                downRegColorGreenLow = downRegColorGreenLow > 0 ? downRegColorGreenLow : 0;
                downRegColorBlueLow = downRegColorBlueLow > 0 ? downRegColorBlueLow : 0;

                downRegColorRedHigh = downRegColorRedHigh <= 255 ? downRegColorRedHigh : 255;
                downRegColorGreenHigh = downRegColorGreenHigh <= 255 ? downRegColorGreenHigh : 255;
                downRegColorBlueHigh = downRegColorBlueHigh <= 255 ? downRegColorBlueHigh : 255;

                downRegColorRedHigh2 = downRegColorRedHigh2 <= 255 ? downRegColorRedHigh2 : 255;
                downRegColorGreenHigh2 = downRegColorGreenHigh2 <= 255 ? downRegColorGreenHigh2 : 255;
                downRegColorBlueHigh2 = downRegColorBlueHigh2 <= 255 ? downRegColorBlueHigh2 : 255;

                // normalRegColor takes the darker Low values, lowDownRegColor the brightest High
                // values, and highDownRegColor the half-step High2 values.
                Color normalRegColor = Color.FromArgb(downRegColorRedLow, downRegColorGreenLow, downRegColorBlueLow);
                Color lowDownRegColor = Color.FromArgb(downRegColorRedHigh, downRegColorGreenHigh, downRegColorBlueHigh);
                Color highDownRegColor = Color.FromArgb(downRegColorRedHigh2, downRegColorGreenHigh2, downRegColorBlueHigh2);

                using (Pen normalRegBorderPen = new Pen(Color.FromArgb(normalRegBorderRed, normalRegBorderGreen, normalRegBorderBlue), 2))
                {
                    using (Pen downRegBorderPen = new Pen(highDownRegColor, 6))
                    {
                        using (Pen lowDownRegBorderPen = new Pen(lowDownRegColor, 4))
                        {
                            using (Pen normalRegBorderPen2 = new Pen(normalRegColor, 4))
                            {
                                // A thin full ring in a slightly darker shade is drawn in both
                                // states.
                                g.DrawArc(normalRegBorderPen, centerBorder, 0, 360); //  draw the normal border

                                // GDI+ angles run clockwise from the right, so about -30 to 120
                                // degrees covers the right and lower edge, and 160 to 290 the left
                                // and upper edge. Pressed puts the bright arcs on the lower right
                                // and the dark arc on the upper left; released swaps the light and
                                // dark sides.
                                if (this.Checked) //  draw the button down border
                                {
                                    g.DrawArc(downRegBorderPen, normalRegBorder, -30, 150);
                                    g.DrawArc(lowDownRegBorderPen, normalRegBorder, -20, 130);
                                    g.DrawArc(normalRegBorderPen2, downRegBorder, 160, 130);
                                }
                                else //  draw the normal border
                                {
                                    g.DrawArc(normalRegBorderPen2, normalRegBorder, -20, 130);
                                    g.DrawArc(downRegBorderPen, downRegBorder, 150, 150);
                                    g.DrawArc(lowDownRegBorderPen, downRegBorder, 160, 130);
                                }
                            }
                        }
                    }
                }
            }
        }

        private GraphicsPath GetGraphicPath(Rectangle rc)
        {
            GraphicsPath gp = new GraphicsPath();
            // A full 360-degree arc inscribed in rc gives an ellipse, which is a circle when the
            // control is square.
            gp.AddArc(rc, 0, 360);
            return gp;
        }

        #region properties

        /// <summary>
        /// The image to be shown
        /// </summary>
        public System.Drawing.Image Image
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
            }
        }

        /// <summary>
        /// The image to be shown if control is disabled
        /// </summary>
        public System.Drawing.Image GreyedImage
        {
            get
            {
                return this.greyedImage;
            }
            set
            {
                this.greyedImage = value;
            }
        }

        /// <summary>
        /// Matches the constructor's initial value of 20.
        /// </summary>
        [DefaultValue(20)]
        public int Shininess
        {
            get
            {
                return this.shininess;
            }
            set
            {
                this.shininess = value;
            }
        }
        #endregion properties
    }
}
