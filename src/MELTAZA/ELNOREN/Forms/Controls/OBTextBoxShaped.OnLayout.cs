/*
 * Places the inner text box inside the shaped border whenever layout runs. The shape picks a
 * horizontal inset that clears its drawn notches or corner wedge, and Multiline picks the vertical
 * placement.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MELTAZA.ELNOREN.Forms.Controls
{
    partial class OBTextBoxShaped : UserControl
    {
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Each case sets Left first and derives Width from it. For an 80-pixel control,
            // Rectangle gives Left 5 and Width 70, and Angle gives Left 15 and Width 60, clearing
            // the 14-pixel corner wedge.
            switch (this.targetShape)
            {
                case OBControlShape.Rectangle:
                    this.txtTarget.Left = 5;
                    this.txtTarget.Width = this.Width - this.txtTarget.Left - 5;
                    break;
                case OBControlShape.RoundedRectangle:
                    this.txtTarget.Left = 5;
                    this.txtTarget.Width = this.Width - this.txtTarget.Left - 5;
                    break;
                case OBControlShape.InwardArrows:
                    this.txtTarget.Left = 7;
                    this.txtTarget.Width = this.Width - this.txtTarget.Left - 7;
                    break;
                case OBControlShape.OutwardArrows:
                    this.txtTarget.Left = 7;
                    this.txtTarget.Width = this.Width - this.txtTarget.Left - 7;
                    break;
                case OBControlShape.Angle:
                    this.txtTarget.Left = 15;
                    this.txtTarget.Width = this.Width - this.txtTarget.Left - 5;
                    break;
                default:
                    // Shapes without a case here, such as Ellipse, Trapezium and Parallelogram,
                    // get 14-pixel insets once the control is at least 50 wide (at 80 wide that is
                    // Left 14, Width 52); narrower controls use 5.
                    if (this.Width < 50)
                    {
                        this.txtTarget.Left = 5;
                        this.txtTarget.Width = this.Width - this.txtTarget.Left - 5;
                    }
                    else
                    {
                        this.txtTarget.Left = 14;
                        this.txtTarget.Width = this.Width - this.txtTarget.Left - 14;
                    }
                    break;
            }
            if (this.Multiline)
            {
                this.txtTarget.Top = 10;
                // Height is kept at least 10: a 15-pixel-high control gives 5, which is raised to
                // 10.
                this.txtTarget.Height = this.Height - 10 > 10 ? this.Height - 10 : 10;
            }
            else
                this.txtTarget.Top = (int)Math.Round((this.Height - this.txtTarget.Height) / 2.0);
        }
    }
}
