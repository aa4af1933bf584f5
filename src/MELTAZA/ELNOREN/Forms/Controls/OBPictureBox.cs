/*
 * Two owner-drawn WinForms controls live here: a panel that paints one picture and lays status
 * icons over it, and a radio button drawn as one chevron segment of a step strip. The panel paints
 * in a fixed order: the picture (greyed, centred unscaled or stretched), then each status icon in
 * list order. Icons that share an alignment stack away from their anchor through per-alignment
 * offsets that are reset on every paint. The button builds one outline path from its first/last
 * and arrow flags and reuses it for fill, border and the control region. Text, an optional
 * progress line and an optional icon are painted over that shape, and width can be recomputed from
 * the text and icon between MinWidth and MaxWidth.
 */
using System;
using System.Collections;
using System.ComponentModel;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;


using MELTAZA.ELNOREN.Tools;


namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for OBPictureBox.
	/// </summary>
    public class OBPictureBox : System.Windows.Forms.Panel
    {
        #region Class Member Declarations

        /// <summary>
        /// Status icons in paint order, kept unique by name because AddStatusIcon removes any icon
        /// with the same name first. Later icons are drawn further from their anchor point.
        /// </summary>
        ArrayList statusIcons;
        /// <summary>
        /// These nine running offsets (this one through bottomRightIndent) are zeroed by ShowStatus
        /// on every paint. Each grows by the width or height of an icon drawn at its alignment, so
        /// the next icon at that alignment lands beside or below it.
        /// </summary>
        Int32 topLeftIndent;
        Int32 topCentreIndent;
        Int32 topRightIndent;
        Int32 middleLeftIndent;
        Int32 middleCentreIndent;
        Int32 middleRightIndent;
        Int32 bottomLeftIndent;
        Int32 bottomCentreIndent;
        Int32 bottomRightIndent;
        /// <summary>
        /// When true, DrawPicture stretches the picture over the client area with grey-out
        /// attributes and ignores sizeMode.
        /// </summary>
        Boolean greyed;
        Image image;
        /// <summary>
        /// DrawPicture only tells CenterImage and Normal apart from the rest: both draw centred and
        /// unscaled, and every other mode stretches to the client rectangle.
        /// </summary>
        PictureBoxSizeMode sizeMode;
        private System.ComponentModel.Container components = null;

        #endregion



        public OBPictureBox()
		{
            // Creates the component container that Dispose releases.
            InitializeComponent();
            statusIcons = new ArrayList();
            greyed = false;
        }

        protected override void Dispose(bool disposing)
        {
            // The container and the base class are released only when disposing is true.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }


        /// <summary>
        /// Replaces any icon with the same name, appends this one so it is painted last at its
        /// alignment, and returns the same instance for chaining. The lock on this is the same one
        /// ShowStatus holds while painting.
        /// </summary>
        public StatusIcon AddStatusIcon(StatusIcon icon)
        {
            lock (this)
            {
                // The nested calls take the same lock again, which is allowed because Monitor
                // locks are re-entrant on one thread.
                if (this.StatusIconExists(icon.Name)) // if one of the same name exists, remove it
                {
                    this.RemoveStatusIcon(icon.Name);
                }
                statusIcons.Add(icon);
                this.Invalidate();
            }
            return icon;
        }


        /// <summary>
        /// Removes only the first icon whose name matches and does nothing if none match. foreach
        /// gives no index, so i counts positions by hand.
        /// </summary>
        public void RemoveStatusIcon(String iconName)
        {
            lock (this)
            {
                Int32 i = 0;
                foreach (StatusIcon icon in this.StatusIcons)
                {
                    if (icon.Name == iconName)
                    {
                        this.StatusIcons.RemoveAt(i);
                        this.Invalidate();
                        // Returning straight after RemoveAt means the enumerator is never advanced
                        // over the changed ArrayList, which would throw.
                        return;
                    }
                    i++;
                }
            }
        }


        /// <summary>
        /// Linear search by name that returns null when no icon has that name.
        /// </summary>
        StatusIcon GetStatusIcon(String iconName)
        {
            lock (this)
            {
                foreach (StatusIcon icon in this.StatusIcons)
                {
                    if (icon.Name == iconName)
                        return icon;
                }
                return null;
            }
        }


        /// <summary>
        /// Linear search that tells AddStatusIcon whether an icon of this name must be removed
        /// first.
        /// </summary>
        bool StatusIconExists(string iconName)
        {
            lock (this)
            {
                foreach (StatusIcon icon in this.StatusIcons)
                {
                    if (icon.Name == iconName)
                        return true;
                }
            }
            return false;
        }




        /// <summary>
        /// Builds a StatusIcon from its parts and goes through the replacing AddStatusIcon, so a
        /// new icon with an existing name replaces the old one.
        /// </summary>
        public StatusIcon AddStatusIcon(String iconName, Image statusImage, System.Drawing.ContentAlignment statusImageAlign)
        {
            StatusIcon icon = new StatusIcon(iconName, statusImage, statusImageAlign);
            this.AddStatusIcon(icon);
            return icon;
        }


        /// <summary>
        /// Matches by name, so it removes whichever icon carries that name, even if it is not this
        /// instance.
        /// </summary>
        public void RemoveStatusIcon(StatusIcon icon)
        {
            this.RemoveStatusIcon(icon.Name);
        }


        private void ShowStatus(Graphics g)
        {
            // Every paint lays icons out again from the edges; without the reset they would drift
            // further on each repaint.
            topLeftIndent = 0;
            topCentreIndent = 0;
            topRightIndent = 0;
            middleLeftIndent = 0;
            middleCentreIndent = 0;
            middleRightIndent = 0;
            bottomLeftIndent = 0;
            bottomCentreIndent = 0;
            bottomRightIndent = 0;

            lock (this)
            {
                foreach (StatusIcon icon in statusIcons)
                {
                    this.ShowStatusIcon(icon, g);
                }
            }
        }


        /// <summary>
        /// Places one icon by its alignment and advances that alignment's offset; an icon with no
        /// image is skipped and moves no offset. Example, TopRight on a panel 100 wide with two
        /// 16-pixel icons: the first is drawn at x = 100 - 0 - 16 = 84, the offset becomes 16, and
        /// the second is drawn at x = 100 - 16 - 16 = 68.
        /// </summary>
        private void ShowStatusIcon(StatusIcon icon, Graphics g)
        {
            if (icon.StatusImage != null)
            {
                switch (icon.IconAlign)
                {
                    case ContentAlignment.TopLeft:
                        g.DrawImageUnscaled(icon.StatusImage, this.topLeftIndent, 0);
                        topLeftIndent += icon.StatusImage.Width;
                        break;

                    case ContentAlignment.TopCenter:
                        // Centred horizontally and stacked downward from the top edge by height.
                        g.DrawImageUnscaled(icon.StatusImage, (this.Width - icon.StatusImage.Width) / 2, topCentreIndent);
                        topCentreIndent += icon.StatusImage.Height;
                        break;

                    case ContentAlignment.TopRight:
                        g.DrawImageUnscaled(icon.StatusImage, this.Width - topRightIndent - icon.StatusImage.Width, 0);
                        topRightIndent += icon.StatusImage.Width;
                        break;

                    case ContentAlignment.MiddleLeft:
                        g.DrawImageUnscaled(icon.StatusImage, middleLeftIndent, (this.Height - icon.StatusImage.Height) / 2);
                        middleLeftIndent += icon.StatusImage.Width;
                        break;

                    // The first centred icon sits at the exact middle and records half its height;
                    // later ones start at Height / 2 plus the offset, just under it. Example,
                    // panel 100 high with 20-pixel icons: the first is drawn at y = 40 with offset
                    // 10, the second at y = 60 with offset 30, and a third at y = 80.
                    case ContentAlignment.MiddleCenter:
                        if (middleCentreIndent == 0)
                        {
                            g.DrawImageUnscaled(icon.StatusImage, (this.Width - icon.StatusImage.Width) / 2, (this.Height - icon.StatusImage.Height) / 2);
                            middleCentreIndent += icon.StatusImage.Height / 2;
                        }
                        else
                        {
                            g.DrawImageUnscaled(icon.StatusImage, (this.Width - icon.StatusImage.Width) / 2, this.Height / 2 + middleCentreIndent);
                            middleCentreIndent += icon.StatusImage.Height;
                        }
                        break;

                    case ContentAlignment.MiddleRight:
                        g.DrawImageUnscaled(icon.StatusImage, this.Width - middleRightIndent - icon.StatusImage.Width, (this.Height - icon.StatusImage.Height) / 2);
                        middleRightIndent += icon.StatusImage.Width;
                        break;

                    case ContentAlignment.BottomLeft:
                        g.DrawImage(icon.StatusImage, bottomLeftIndent, this.Height - icon.StatusImage.Height);
                        bottomLeftIndent += icon.StatusImage.Width;
                        break;

                    case ContentAlignment.BottomCenter:
                        // Centred horizontally and stacked upward from the bottom edge by height.
                        g.DrawImageUnscaled(icon.StatusImage, (this.Width - icon.StatusImage.Width) / 2, this.Height - bottomCentreIndent - icon.StatusImage.Height);
                        bottomCentreIndent += icon.StatusImage.Height;
                        break;

                    case ContentAlignment.BottomRight:
                        // Anchored to the bottom-right corner and stacked leftward by width.
                        g.DrawImageUnscaled(icon.StatusImage, this.Width - bottomRightIndent - icon.StatusImage.Width, this.Height - icon.StatusImage.Height);
                        bottomRightIndent += icon.StatusImage.Width;
                        break;
                }
            }
        }



        /// <summary>
        /// The greyed branch wins over sizeMode; nothing is drawn while no image is set.
        /// </summary>
        private void DrawPicture(Graphics g)
        {
            if (image != null)
            {
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;        

                Image localImage = Image;

                if (this.Greyed)
                {
                    // The whole source image, in pixels, is mapped onto the client rectangle with
                    // these attributes applied, so a greyed picture is always stretched.
                    ImageAttributes attributes = GraphicUtilities.GreyOutImageAttributes;
                    g.DrawImage(localImage,
                    this.ClientRectangle,
                    0,
                    0,
                    image.Width,
                    image.Height,
                    GraphicsUnit.Pixel,
                    attributes);
                }
                else
                {
                    //If g.DrawImage(image, position) is used, the image can be positioned anywhere and stretches outside panel.
                    //If g.DrawImage(image, size) is used, the image can be resized too.
                    if (this.sizeMode == PictureBoxSizeMode.CenterImage || this.sizeMode == PictureBoxSizeMode.Normal)
                    {
                        // Offsets go negative when the image is larger than the client area, so it
                        // is cropped evenly on both sides. Example: client width 100 and image
                        // width 140 give x = -20.
                        g.DrawImageUnscaled(localImage,
                            (this.ClientSize.Width - localImage.Width) / 2,
                            (this.ClientSize.Height - localImage.Height) / 2);
                    }
                    else
                    {
                        // Stretches to the client rectangle without keeping the aspect ratio.
                        g.DrawImage(localImage, this.ClientRectangle);
                    }
                }
            }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            // Icons are painted after the picture, so they always appear on top of it.
            base.OnPaint (e);
            DrawPicture(e.Graphics);
            this.ShowStatus(e.Graphics);
        }

        /// <summary>
        /// Replacing the list does not repaint; the new list is first used on the next paint, and
        /// the add/remove methods work on whatever list is set here.
        /// </summary>
        public ArrayList StatusIcons
        {
            get {return statusIcons;}
            set {statusIcons = value;}
        }

        public System.Drawing.Image Image
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
                // Each setter below repaints at once, so a change shows without the caller
                // invalidating.
                this.Invalidate();
            }
        }

        public System.Windows.Forms.PictureBoxSizeMode SizeMode
        {
            get
            {
                return sizeMode;
            }
            set
            {
                sizeMode = value;
                this.Invalidate();
            }
        }

        public bool Greyed
        {
            get
            {
                return greyed;
            }
            set
            {
                greyed = value;
                Invalidate();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }	
	
	
	
	
	
	
  
    


    /// <summary>
    /// Summary description for OBProgressIndicatorButton.
    /// </summary>
    public class OBProgressIndicatorButton : System.Windows.Forms.RadioButton, IButtonControl
    {
        #region CLass Constants

        /// <summary>
        /// Pixel depth of the chevron notch and point, the diameter of the rounded corners on first
        /// and last items, and a term in the auto-size width.
        /// </summary>
        public const int arrowIndent = 10;
        #endregion


        #region Class Member Declarations

        /// <summary>
        /// Chooses fill and text colour for an unchecked button: Pressed uses the pressed fill and
        /// the mouse-down text colour. OnClick sets it back to Normal.
        /// </summary>
        ControlState enmState = ControlState.Normal;

        /// <summary>
        /// Text colours that OnDrawText picks by state, enabled flag and checked flag.
        /// </summary>
        private Color clrFontMouseUp;
        private Color clrFontMouseUpChecked;
        private Color clrFontMouseDown;
        private Color clrFontDisabled;
        private Color clrBackground;
        private Color clrDisabledBackground;
        private Color clrBorder;
        private Color clrDisabledBorder;
        private Color clrBorderPressed;
        private Color clrBackgroundPressed;

        DialogResult myDialogResult;

        bool isFirstItem;
        bool isLastItem;
        bool showIncomingArrows;
        bool showOutgoingArrows;
        /// <summary>
        /// Set together by ShowProgressLine; the bar is drawn only while progressTotal is greater
        /// than progressCurrent.
        /// </summary>
        int progressCurrent;
        int progressTotal;



        // If set to true, the icon will be hidden if the button is selected.
        bool hideImageWhenSelected;

        Image statusIcon;
        /// <summary>
        /// Read only by SetAutoSize, which runs when Text, StatusIcon or MaxWidth changes; setting
        /// this flag does not resize the button by itself.
        /// </summary>
        bool autoSize;
        Int32 minWidth;
        /// <summary>
        /// Zero means no upper bound in SetAutoSize.
        /// </summary>
        Int32 maxWidth;
        String key;
        #endregion

        # region Events

        /// <summary>
        /// Raised from ProcessCmdKey when cursor-key handling is switched on.
        /// </summary>
        public event EventHandler SelectButtonToLeft;
        public event EventHandler SelectButtonToRight;

        # endregion



        /// <summary>
        /// Shape bounds one pixel down from the top and one narrower than the client area. The
        /// height is trimmed by 2 or 3 so it always comes out even. Example: a client height of 17
        /// gives (0, 1, Width - 1, 14).
        /// </summary>
        private Rectangle BorderRectangle
        {
            get
            {
                Rectangle rc = ClientRectangle;

                if (rc.Height % 2 == 0)
                {
                    return new Rectangle(0, 1, rc.Width - 1, rc.Height -2);
                }
                else
                {
                    return new Rectangle(0, 1, rc.Width - 1, rc.Height -3);
                }
            }
        }


        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            // Any assigned value is replaced by Transparent; the getter returns whatever the base
            // class holds.
            set
            {
                base.BackColor = Color.Transparent;
            }
        }


        public new FlatStyle FlatStyle
        {
            get
            {
                return base.FlatStyle;
            }

            set
            {
                // Every assignment forces Standard, whatever value is given.
                base.FlatStyle = FlatStyle.Standard;
            }
        }



        // If set to true, the icon will be hidden if the button is selected.
        public bool HideImageWhenSelected
        {
            get
            {
                return hideImageWhenSelected;
            }
            set
            {
                hideImageWhenSelected = value;
            }
        }


        public Image StatusIcon
        {
            get
            {
                return statusIcon;
            }
            set
            {
                // Width is recomputed because the icon's width is part of the auto-size formula.
                statusIcon = value;
                this.SetAutoSize();
                Invalidate();
            }
        }


        [Browsable(true)]
        public bool IsFirstItem
        {
            get
            {
                return isFirstItem;
            }
            set
            {
                isFirstItem = value;
                Invalidate();
            }
        }


        [Browsable(true)]
        public bool IsLastItem
        {
            get
            {
                return isLastItem;
            }
            set
            {
                isLastItem = value;
                Invalidate();
            }
        }


        [Browsable(true)]
        public bool ShowOutgoingArrows
        {
            get
            {
                return showOutgoingArrows;
            }
            set
            {
                showOutgoingArrows = value;
                Invalidate();
            }
        }


        [Browsable(true), DefaultValue(false)]
        public bool AutoSize
        {
            get
            {
                return this.autoSize;
            }
            set
            {
                this.autoSize = value;
            }
        }


        [Browsable(true), DefaultValue(0)]
        public int MinWidth
        {
            get
            {
                return this.minWidth;
            }
            set
            {
                // Unlike MaxWidth, changing MinWidth does not rerun SetAutoSize; it takes effect
                // at the next Text, StatusIcon or MaxWidth change.
                this.minWidth = value;
            }
        }


        [Browsable(true), DefaultValue(0)]
        public int MaxWidth
        {
            get
            {
                return this.maxWidth;
            }
            set
            {
                this.maxWidth = value;
                SetAutoSize();
            }
        }


        public override string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                base.Text = value;
                // New text is measured at once so an auto-sized button fits it.
                this.SetAutoSize();
            }
        }


        [Browsable(true)]
        public bool ShowIncomingArrows
        {
            get
            {
                return showIncomingArrows;
            }

            set
            {
                this.showIncomingArrows = value;
                Invalidate();
            }
        }


        [Browsable(true)]
        public String Key
        {
            get
            {
                return key;
            }
            set
            {
                // Caller-assigned tag; nothing here reads it for drawing or layout.
                key = value;
            }
        }


        [Browsable(true)]
        public Color ButtonBackgroundColor
        {
            get
            {
                return this.clrBackground;
            }

            set
            {
                this.clrBackground = value;
                Invalidate();
            }
        }


        [Browsable(true)]
        public Color ButtonPressedBackgroundColor
        {
            get
            {
                return this.clrBackgroundPressed;
            }

            set
            {
                this.clrBackgroundPressed = value;
                Invalidate();
            }
        }


        [Browsable(true)]
        public Color ButtonPressedBorderColor
        {
            get
            {
                return this.clrBorderPressed;
            }

            set
            {
                this.clrBorderPressed = value;
                Invalidate();
            }
        }


        [Browsable(true)]
        public Color DisabledButtonBackgroundColor
        {
            get
            {
                return clrDisabledBackground;
            }

            set
            {
                clrDisabledBackground = value;
                Invalidate();
            }
        }


        [Browsable(true)]
        public Color ButtonBorderColor
        {
            get
            {
                return clrBorder;
            }

            set
            {
                clrBorder = value;
                Invalidate();
            }
        }


        [Browsable(true)]
        public Color DisabledButtonBorderColor
        {
            get
            {
                return clrDisabledBorder;
            }

            set
            {
                clrDisabledBorder = value;
                Invalidate();
            }
        }

        public DialogResult DialogResult
        {
            get
            {
                return this.myDialogResult;
            }

            set
            {
                // Values outside the DialogResult enumeration are ignored silently and the
                // previous value is kept.
                if (Enum.IsDefined(typeof(DialogResult), value))
                {
                    this.myDialogResult = value;
                }
            }
        }


        /// <summary>
        /// When true, ProcessCmdKey turns arrow keys into SelectButtonToLeft and
        /// SelectButtonToRight events instead of normal handling.
        /// </summary>
        private bool handleCursorKeysThroughCustomEventHandlers;
        public bool HandleCursorKeysThroughCustomEventHandlers
        {
            get
            {
                return handleCursorKeysThroughCustomEventHandlers;
            }
            set
            {
                handleCursorKeysThroughCustomEventHandlers = value;
            }
        }




        public void NotifyDefault(bool value)
        {
            // IsDefault is read by OnPaint, where a default or focused button gets the default
            // look.
            if (IsDefault != value)
                IsDefault = value;
        }


        public void PerformClick()
        {
            // Does nothing when the control cannot be selected; otherwise runs OnClick, which also
            // resets the visual state.
            if (CanSelect)
                this.OnClick(EventArgs.Empty);
        }




        public OBProgressIndicatorButton()
            : base()
        {
            // UserPaint makes OnPaint draw the whole button, and double buffering avoids flicker
            // while the path and text are redrawn.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            Height = 17;

            this.Font = new Font("Tahoma", 8);

            clrFontDisabled = Color.FromArgb(156, 147, 113);
            clrFontMouseUp = Color.White;
            clrFontMouseUpChecked = Color.Black;
            clrFontMouseDown = Color.Black;
            clrBackground = Color.DarkBlue;
            clrBorder = Color.White;
            clrDisabledBackground = Color.Gray;
            clrDisabledBorder = Color.White;
            clrBorderPressed = Color.White;
            clrBackgroundPressed = Color.White;
            showOutgoingArrows = true;
            showIncomingArrows = true;
            isFirstItem = false;
            isLastItem = false;
            autoSize = false;
            minWidth = 0;
            maxWidth = 0;
        }


        /// <summary>
        /// With nBrushes = 2 the array holds one brush: nMaxAlpha = 2 * 35 = 70, so brush 0 has
        /// alpha 70 - 0 * 35 = 70.
        /// </summary>
        private Brush[] GetShadowBrushes()
        {
            int nBrushes = 2;

            Brush[] brushes = new Brush[nBrushes - 1];

            int nStep = 35;
            int nMaxAlpha = nBrushes * nStep;

            for (int i = 0; i <= brushes.GetUpperBound(0); i++)
            {
                brushes[i] = new SolidBrush(Color.FromArgb(nMaxAlpha - i * nStep, 174, 167, 124));
            }

            return brushes;
        }


        /// <summary>
        /// Width = text width + arrowIndent + 10 + image space + 5, where image space is the icon
        /// width + 14, never below 30. Example: text 60 wide with a 16-pixel icon gives image space
        /// 30 and width 60 + 10 + 10 + 30 + 5 = 115. A width below MinWidth is raised to it, and in
        /// that case MaxWidth is not checked.
        /// </summary>
        private void SetAutoSize()
        {
            if (this.AutoSize)
            {
                Int32 imageWidth;

                if (statusIcon != null)
                {
                    imageWidth = statusIcon.Width + 14;
                    if (imageWidth < 30) imageWidth = 30;
                }
                else
                {
                    imageWidth = 30;
                }

                // Measured on one line, so this is the width the text needs without wrapping.
                SizeF size = this.CreateGraphics().MeasureString(this.Text, this.Font);

                Int32 buttonWidth = (Int32)size.Width + arrowIndent + 10 + imageWidth + 5;

                if (buttonWidth < MinWidth)
                {
                    buttonWidth = MinWidth;
                }
                else if (maxWidth > 0 && buttonWidth > this.MaxWidth)
                {
                    int nWidestWord = FindWidestWord();
                    if (nWidestWord + arrowIndent + 10 + imageWidth + 5 > maxWidth)
                    {
                        buttonWidth = nWidestWord + arrowIndent + 10 + imageWidth + 5;
                    }
                    else
                    {
                        buttonWidth = maxWidth;
                    }
                }
                
                this.Width = buttonWidth;
            }
        }

        /// <summary>
        /// Splits on spaces, line breaks and hyphens, drops empty pieces, and returns the widest
        /// piece in whole pixels; empty text returns 0.
        /// </summary>
        private Int32 FindWidestWord()
        {
            float nWidestWord = 0;

            Graphics g = CreateGraphics();

            String[] sWords = this.Text.Split(new String[] { " ", Environment.NewLine, "-" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (String sWord in sWords)
            {
                SizeF word = g.MeasureString(sWord, this.Font);

                if (word.Width > nWidestWord)
                {
                    nWidestWord = word.Width;
                }
            }

            g.Dispose();

            return (Int32)nWidestWord;
        }

        /// <summary>
        /// Look for a focused or default button: background fill with a 2-pixel border.
        /// </summary>
        private void OnDrawDefault(Graphics g)
        {
            Rectangle rc = BorderRectangle;

            System.Drawing.Drawing2D.GraphicsPath p = GetGraphicPath(rc);

            using (SolidBrush sb = new SolidBrush(clrBackground))
            {
                g.FillPath(sb, p);
            }

            using (Pen pen = new Pen(clrBorder, 2))
            {
                DrawBorder(g, pen, BorderRectangle);
            }

            p.Dispose();
        }


        /// <summary>
        /// Fills the part of the path that lies inside BorderRectangle, then draws the 2-pixel
        /// border.
        /// </summary>
        private void OnDrawNormal(Graphics g)
        {
            Rectangle rc = BorderRectangle;

            System.Drawing.Drawing2D.GraphicsPath p = GetGraphicPath(rc);

            Region region = new Region(BorderRectangle);
            region.Intersect(p);

            using (SolidBrush sb = new SolidBrush(clrBackground))
            {
                g.FillRegion(sb, region);
            }

            using (Pen pen = new Pen(clrBorder, 2))
            {
                DrawBorder(g, pen, BorderRectangle);
            }

            p.Dispose();
            region.Dispose();
        }


        /// <summary>
        /// Builds one closed outline, starting at the bottom middle, running round the left end and
        /// then the right end. Left end: first item gives a square bottom and a top corner rounded
        /// with diameter arrowIndent; incoming arrows give a notch whose apex is arrowIndent in at
        /// half height; otherwise it is straight. The right end mirrors this with the last-item
        /// flag and a protruding point. Example, rc = (0, 1, 99, 14) with outgoing arrows: the
        /// point runs from (89, 1) to (99, 7) to (89, 15).
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetGraphicPath(Rectangle rc)
        {
            int iMod = rc.Height % 2;

            System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();

            if (isFirstItem)
            {
                p.AddLine(rc.Width / 2, rc.Bottom, rc.Left, rc.Bottom);
                p.AddLine(rc.Left, rc.Bottom, rc.Left, rc.Top + 5);
                p.AddArc(rc.Left, rc.Top, arrowIndent, arrowIndent, 180, 90);
                p.AddLine(rc.Left + 5, rc.Top, rc.Width / 2, rc.Top);
            }
            else
            {
                if (showIncomingArrows)
                {
                    p.AddLine(rc.Width / 2, rc.Bottom, rc.Left, rc.Bottom);
                    p.AddLine(rc.Left, rc.Bottom, rc.Left + arrowIndent, rc.Height / 2);
                    p.AddLine(rc.Left + arrowIndent, rc.Height / 2, rc.Left, rc.Top);
                    p.AddLine(rc.Left, rc.Top, rc.Width / 2, rc.Top);
                }
                else
                {
                    p.AddLine(rc.Width / 2, rc.Bottom, rc.Left, rc.Bottom);
                    p.AddLine(rc.Left, rc.Bottom, rc.Left, rc.Top);
                    p.AddLine(rc.Left, rc.Top, rc.Width / 2, rc.Top);
                }
            }

            // The last item's rounded top-right corner takes priority over ShowOutgoingArrows.
            if (isLastItem)
            {
                p.AddLine(rc.Width / 2, rc.Top, rc.Right - arrowIndent, rc.Top);
                p.AddArc(rc.Right - arrowIndent, rc.Top, arrowIndent, arrowIndent, 270, 90);
                p.AddLine(rc.Right, rc.Top + arrowIndent, rc.Right, rc.Bottom);
                p.AddLine(rc.Right, rc.Bottom, rc.Width / 2, rc.Bottom);
            }
            else
            {
                if (showOutgoingArrows)
                {
                    p.AddLine(rc.Width / 2, rc.Top, rc.Right - arrowIndent, rc.Top);
                    p.AddLine(rc.Right - arrowIndent, rc.Top, rc.Right, rc.Height / 2);
                    p.AddLine(rc.Right, rc.Height / 2, rc.Right - arrowIndent, rc.Bottom);
                    p.AddLine(rc.Right - arrowIndent, rc.Bottom, rc.Width / 2, rc.Bottom);
                }
                else
                {
                    p.AddLine(rc.Width / 2, rc.Top, rc.Right, rc.Top);
                    p.AddLine(rc.Right, rc.Top, rc.Right, rc.Bottom);
                    p.AddLine(rc.Right, rc.Bottom, rc.Width / 2, rc.Bottom);
                }
            }
            // Joins the bottom-middle end back to the start so the path can be filled.
            p.CloseFigure();

            return p;
        }


        /// <summary>
        /// Rebuilds the outline for rc and strokes it with the caller's pen, so fill and border
        /// follow the same geometry.
        /// </summary>
        private void DrawBorder(Graphics g, Pen p, Rectangle rc)
        {
            int iMod = rc.Height % 2;

            System.Drawing.Drawing2D.GraphicsPath path = GetGraphicPath(rc);

            g.DrawPath(p, path);

            path.Dispose();
        }


        /// <summary>
        /// Disabled look: disabled fill colours with a 1-pixel border.
        /// </summary>
        private void OnDrawDisabled(Graphics g)
        {
            Rectangle rc = BorderRectangle;

            System.Drawing.Drawing2D.GraphicsPath p = GetGraphicPath(rc);

            using (SolidBrush sb = new SolidBrush(clrDisabledBackground))
            {
                g.FillPath(sb, p);
            }
            
            using (Pen pen = new Pen(clrDisabledBorder))
            {
                DrawBorder(g, pen, BorderRectangle);
            }

            p.Dispose();
        }


        /// <summary>
        /// Pressed look, also used for every checked button whatever its state.
        /// </summary>
        private void OnDrawPressed(Graphics g)
        {
            Rectangle rc = BorderRectangle;

            System.Drawing.Drawing2D.GraphicsPath p = GetGraphicPath(rc);

            using (SolidBrush sb = new SolidBrush(clrBackgroundPressed))
            {
                g.FillPath(sb, p);
            }

            using (Pen pen = new Pen(clrBorderPressed))
            {
                DrawBorder(g, pen, BorderRectangle);
            }

            p.Dispose();
        }


        private void OnDrawProgress(Graphics g)
        {
            if (this.progressTotal > this.progressCurrent)
            {
                using (Pen p = new Pen(Color.Gray, 3))
                {
                    double ptWidth = ((double)(this.Width - 30) / (double)progressTotal);
                    double barLength1 = ptWidth * this.progressCurrent;
                    double barLength2 = ptWidth * (this.progressTotal - this.progressCurrent);
                    g.DrawLine(p, 15 + (int)barLength1, this.Height - 5, (int)(15 + barLength1 + barLength2), this.Height - 5);

                    using (Pen p2 = new Pen(Color.Blue, 3))
                    {
                        g.DrawLine(p2, 15, this.Height - 5, (int)barLength1 + 15, this.Height - 5);
                    }
                }
            }
        }

        private void OnDrawText(Graphics g)
        {
            Brush[] brushes = GetShadowBrushes();
            RectangleF rc;
            SizeF sz;
            int iImageSize = 0;

            // A clone is changed so the shared GenericDefault format stays untouched; ellipsis
            // trimming plus LineLimit shows only whole lines.
            StringFormat fmt = (StringFormat)StringFormat.GenericDefault.Clone();
            fmt.Trimming = StringTrimming.EllipsisCharacter;
            fmt.FormatFlags |= StringFormatFlags.LineLimit;

            if (this.statusIcon != null)
            {
                // The same image space as SetAutoSize, but without the 30-pixel floor.
                iImageSize = statusIcon.Width + 14;
            }
            else
            {
                iImageSize = 30;
            }


            // Without a left notch, text is centred in the whole border rectangle. A single
            // character is measured without a wrap width, so it is never wrapped.
            if (isFirstItem || !showIncomingArrows)
            {
                if (this.Text.Length == 1)
                {
                    sz = g.MeasureString(Text, Font);
                }
                else
                {
                    sz = g.MeasureString(Text, Font, BorderRectangle.Width - arrowIndent - iImageSize);
                }
                // Text shorter than the border is centred vertically; taller text is clipped to
                // the border height from the top, where LineLimit drops any partial line.
                if (sz.Height < BorderRectangle.Height)
                {
                    rc = new RectangleF(BorderRectangle.Left + (BorderRectangle.Width - sz.Width) / 2, BorderRectangle.Top + (BorderRectangle.Height - sz.Height) / 2, sz.Width, sz.Height);
                }
                else
                {
                    rc = new RectangleF(BorderRectangle.Left + (BorderRectangle.Width - sz.Width) / 2, BorderRectangle.Top, sz.Width, BorderRectangle.Height);
                }
            }
            else
            {
                // With a notch, 10 more pixels come off the wrap width and the text moves right by
                // arrowIndent - 3 = 7 pixels to clear the notch.
                sz = g.MeasureString(Text, Font, BorderRectangle.Width - arrowIndent - 10 - iImageSize);
                if (sz.Height < BorderRectangle.Height)
                {
                    rc = new RectangleF(BorderRectangle.Left + arrowIndent - 3 + (BorderRectangle.Width - sz.Width) / 2, BorderRectangle.Top + (BorderRectangle.Height - sz.Height) / 2, sz.Width, sz.Height);
                }
                else
                {
                    rc = new RectangleF(BorderRectangle.Left + arrowIndent - 3 + (BorderRectangle.Width - sz.Width) / 2, BorderRectangle.Top, sz.Width, BorderRectangle.Height);
                }
            }

            Brush brush;

            // Normal and enabled gives the checked or unchecked text colour, Normal and disabled
            // gives the disabled colour, and Pressed always gives the mouse-down colour.
            if (this.enmState == ControlState.Normal)
            {
                if (this.Enabled)
                {
                    if (this.Checked)
                    {
                        brush = new SolidBrush(clrFontMouseUpChecked);
                    }
                    else
                    {
                        brush = new SolidBrush(clrFontMouseUp);
                    }
                }
                else
                {
                    brush = new SolidBrush(clrFontDisabled);
                }
            }
            else
            {
                brush = new SolidBrush(clrFontMouseDown);
            }

            g.DrawString(Text, Font, brush, rc, fmt);

            brush.Dispose();
            fmt.Dispose();
        }


        private void DrawImage(Graphics g)
        {
            if (statusIcon != null)
            {
                //if not checked, or should show when checked also
                if (!this.Checked || !this.HideImageWhenSelected)
                {
                    // Placed arrowIndent - 5 pixels in from the right of the border, which keeps
                    // it clear of the outgoing point, and centred vertically.
                    g.DrawImageUnscaled(statusIcon, BorderRectangle.Width - statusIcon.Width - arrowIndent + 5,
                        BorderRectangle.Y + (BorderRectangle.Height - statusIcon.Height) / 2, statusIcon.Width, BorderRectangle.Height);
                }
            }
        }

        /// <summary>
        /// Refresh paints at once, so the bar updates even while the caller keeps the UI thread
        /// busy.
        /// </summary>
        public void ShowProgressLine(int value, int total)
        {
            this.progressCurrent = value;
            this.progressTotal = total;
            Invalidate();
            Refresh();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            this.OnPaintBackground(e);

            System.Drawing.Drawing2D.SmoothingMode current = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // A checked button always uses the pressed look; the state switch only applies while
            // unchecked.
            if (Checked)
            {
                OnDrawPressed(e.Graphics);
            }
            else
            {
                switch (enmState)
                {
                    case ControlState.Normal:
                        if (Enabled)
                        {
                            if (Focused || IsDefault)
                            {
                                OnDrawDefault(e.Graphics);
                            }
                            else
                            {
                                OnDrawNormal(e.Graphics);
                            }
                        }
                        else
                        {
                            OnDrawDisabled(e.Graphics);
                        }
                        break;

                    case ControlState.Pressed:
                        OnDrawPressed(e.Graphics);
                        break;
                }
            }

            // Text and progress are drawn anti-aliased over the filled shape.
            OnDrawText(e.Graphics);
            this.OnDrawProgress(e.Graphics);
            // The region outline uses a rectangle one pixel larger on every side than
            // BorderRectangle, so the 2-pixel border is kept inside it.
            Rectangle rc = new Rectangle(BorderRectangle.X-1, BorderRectangle.Y-1, BorderRectangle.Width + 2, BorderRectangle.Height + 2);
            System.Drawing.Drawing2D.GraphicsPath p = GetGraphicPath(rc);
            GraphicUtilities.SetRegion(this, new System.Drawing.Region(p), e.Graphics);
            // Smoothing is restored before the status icon is drawn, so the icon is drawn with the
            // caller's original mode.
            e.Graphics.SmoothingMode = current;
            p.Dispose();


            DrawImage(e.Graphics);
        }


        protected override void OnResize(EventArgs e)
        {
            // The outline, text layout and progress bar all depend on the size, so the whole
            // button is repainted.
            Invalidate();
        }


        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #region IButtonControl Members



        protected override void OnClick(EventArgs e)
        {
            base.OnClick (e);   
            // After any click, including PerformClick, the state returns to Normal and the button
            // repaints.
            enmState = ControlState.Normal;
            Invalidate();
        }

        #endregion



        #region Control states

        private enum ControlState
        {
            Normal,
            Pressed
        }

        #endregion


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only exact key values match, so Left or Up with a modifier falls through to the base
            // class. Returning true consumes the key before the base control can act on it.
            if (this.HandleCursorKeysThroughCustomEventHandlers)
            {
                if (keyData == Keys.Left || keyData == Keys.Up)
                {
                    this.OnSelectButtonToLeft();
                    return true;
                }
            }
            if (this.HandleCursorKeysThroughCustomEventHandlers)
            {
                if (keyData == Keys.Right || keyData == Keys.Down)
                {
                    this.OnSelectButtonToRight();
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }


        # region Event Triggers

        /// <summary>
        /// Raised only when there are subscribers; the sender is this button.
        /// </summary>
        private void OnSelectButtonToLeft()
        {
            if (this.SelectButtonToLeft != null)
            {
                this.SelectButtonToLeft(this, EventArgs.Empty);
            }
        }


        private void OnSelectButtonToRight()
        {
            if (this.SelectButtonToRight != null)
            {
                this.SelectButtonToRight(this, EventArgs.Empty);
            }
        }

        # endregion
    }
}
