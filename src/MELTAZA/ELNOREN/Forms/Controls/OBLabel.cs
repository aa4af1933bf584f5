namespace MELTAZA.ELNOREN.Forms.Controls {
	using System.Drawing;
	using System.Drawing.Text;
	using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	///		Summary description for transparentLabel.
	/// </summary>
	[System.ComponentModel.DesignerAttribute(typeof(System.Windows.Forms.Design.ControlDesigner))]
	public class OBLabel : System.Windows.Forms.ScrollableControl {
		private System.ComponentModel.Container components = null;
		private System.Drawing.ContentAlignment textAlign;
		private bool autoSizeFontToFit;
		private float minFontSize;
		private int paddingRight;
		private int paddingBottom;

		/// <summary>
		///		Constructor
		/// </summary>
		public OBLabel() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Workaround for making control transparent
			// Must also override the OnPaintBackground event below
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// BackColor can be set to Transparent only after SupportsTransparentBackColor is on.
			// Windows Forms rejects it otherwise, so keep this order.
			BackColor = System.Drawing.Color.Transparent;
			TextAlign = System.Drawing.ContentAlignment.TopLeft;
			autoSizeFontToFit = false;
			// These starting values must match the DefaultValue attributes on the properties, or
			// the designer will serialize or reset them wrongly.
			minFontSize = 7;
			paddingRight = 0;
			paddingBottom = 0;
		}	// End constructor

		/// <summary>
		/// Basically an Invalidate() wrapper for this control
		/// </summary>
		protected void InvalidateEx() {
			// Repaints the parent's area under the label, children included, so a transparent
			// label redraws over fresh background. It does nothing while there is no parent.
			if ( Parent == null )
				return;
			Rectangle rc = new Rectangle(Location, Size);
			Parent.Invalidate(rc, true);
		}	// End InvalidateEx


		/// <summary>
		///		Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			// 
			// TransparentLabel
			// 
			components = new System.ComponentModel.Container();
		}	// End InitializeComponent
		#endregion


		protected override CreateParams CreateParams {
			get {
				CreateParams p = base.CreateParams;
				// Works together with the empty OnPaintBackground so that the controls behind this
				// one show through.
				p.ExStyle |= 0x20; //WS_EX_TRANSPARENT
				return p;
			}
		}	// End CreateParams

		/// <summary>
		/// Left empty so nothing erases the area, and whatever the parent painted there shows
		/// through the text. Mono ignores WS_EX_TRANSPARENT, so there the background is painted,
		/// which for a Transparent BackColor is the parent's.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent) {
			if ( System.Type.GetType("Mono.Runtime") != null )
				base.OnPaintBackground(pevent);
		}	// End OnPaintBackground


		/// <summary>
		/// This function will measure the label's string and possibly resize the
		/// font to fit.  It will keep resizing until the font fits or the font size
		/// gets too small.
		/// </summary>
		/// <param name="g">Graphics instance to measure string with</param>
		/// <returns>Font instance to use to draw the string</returns>
		private Font GetFittingFont(System.Drawing.Graphics g) {
			bool isGood = false;
			// At or below the minimum, the control's own Font is returned unchanged.
			if ( Font.SizeInPoints > minFontSize ) {
				Font f = (Font)Font.Clone();
				StringFormat s = (StringFormat)StringFormat.GenericDefault.Clone();
				// Must match the alignment set in OnPaint, since wrapping, and so the measured
				// height, depend on it.
				switch ( textAlign ) {
					case System.Drawing.ContentAlignment.BottomLeft:
					case System.Drawing.ContentAlignment.MiddleLeft:
					case System.Drawing.ContentAlignment.TopLeft:
						s.Alignment = StringAlignment.Near;
						break;
					case System.Drawing.ContentAlignment.BottomCenter:
					case System.Drawing.ContentAlignment.MiddleCenter:
					case System.Drawing.ContentAlignment.TopCenter:
						s.Alignment = StringAlignment.Center;
						break;
					default:
						s.Alignment = StringAlignment.Far;
						break;
				}	// End alignment switch
				// Shrinks by one unit of Font.Size per pass until the wrapped text fits the
				// height. The size is tested before shrinking, so the result can fall below the
				// minimum: starting at 12.5 with minimum 7, it can end at 6.5.
				while ( !isGood && f.SizeInPoints > minFontSize ) {
					// With no width or height left after padding there is nothing to measure, so
					// the current size is kept.
					if ( ClientRectangle.Width > paddingRight ) {
						if ( ClientRectangle.Height > paddingBottom ) {
							// Text wraps at the padded width, so only the height decides whether
							// it fits.
							Size sz = g.MeasureString(Text, f, ClientRectangle.Width - paddingRight, s).ToSize();
							if ( sz.Height > ClientSize.Height - paddingBottom ) {
								Font old = f;
								f = new Font(f.FontFamily, f.Size - 1, f.Style);
								old.Dispose();
							} else
								isGood = true;
						} else
							isGood = true;
					} else
						isGood = true;
				}	// End font size adjustment loop
				s.Dispose();

				return f;
			}	// End size check
			return Font;
		}	// End GetFittingFont


		protected override void OnPaint(PaintEventArgs e) {	
			// Ensure that background controls are also drawn
			base.OnPaint(e);

			Rectangle r;
			Font f;
			if ( autoSizeFontToFit )
				f = GetFittingFont(e.Graphics);
			else
				f = Font;
			StringFormat s = (StringFormat)StringFormat.GenericDefault.Clone();
			switch ( textAlign ) {
				case System.Drawing.ContentAlignment.BottomLeft:
				case System.Drawing.ContentAlignment.MiddleLeft:
				case System.Drawing.ContentAlignment.TopLeft:
					s.Alignment = StringAlignment.Near;
					break;
				case System.Drawing.ContentAlignment.BottomCenter:
				case System.Drawing.ContentAlignment.MiddleCenter:
				case System.Drawing.ContentAlignment.TopCenter:
					s.Alignment = StringAlignment.Center;
					break;
				default:
					s.Alignment = StringAlignment.Far;
					break;
			}	// End alignment switch

			int width;
			// Right padding narrows the drawing width only when auto-sizing, which is the same
			// width GetFittingFont measured with. If the padding is not less than the width, the
			// full width is used.
			if ( autoSizeFontToFit && ClientRectangle.Width > paddingRight )
				width = ClientRectangle.Width - paddingRight;
			else
				width = ClientRectangle.Width;
			Size sz = e.Graphics.MeasureString(Text, f, width, s).ToSize();
			// Vertical placement comes from the measured height. With client height 40 and text 16
			// high, middle starts at 12 and bottom at 24. Text taller than the control gets a
			// negative top and is cut off above.
			switch ( textAlign ) {
				case System.Drawing.ContentAlignment.TopCenter:
				case System.Drawing.ContentAlignment.TopLeft:
				case System.Drawing.ContentAlignment.TopRight:
					r = new Rectangle(ClientRectangle.X, ClientRectangle.Y, width, sz.Height);
					break;
				case System.Drawing.ContentAlignment.MiddleCenter:
				case System.Drawing.ContentAlignment.MiddleLeft:
				case System.Drawing.ContentAlignment.MiddleRight:
					r = new Rectangle(ClientRectangle.X, (ClientRectangle.Height - sz.Height) / 2, width, sz.Height);
					break;
				default:
					r = new Rectangle(ClientRectangle.X, ClientRectangle.Height - sz.Height, width, sz.Height);
					break;
			}	// End alignment switch

			// Disabled labels use OBColor.FaintGray instead of ForeColor.
			if ( Enabled )
				using ( SolidBrush b = new SolidBrush(ForeColor) ) {
					e.Graphics.DrawString(Text, f, b, r, s);
				}
			else
				using ( SolidBrush b = new SolidBrush(MELTAZA.CI.OBColor.FaintGray) ) {
					e.Graphics.DrawString(Text, f, b, r, s);
				}

			s.Dispose();
			if ( !object.ReferenceEquals(f, Font) )
				f.Dispose();
		}	// End OnPaint

		

		/// <summary>
		/// Property overridden so that control may easily refresh itself
		/// when the Text value is changed.
		/// </summary>
		public override string Text {
			get {
				return base.Text;
			}
			set {
				base.Text = value;
				InvalidateEx();
			}
		}	// End Text property


		/// <summary>
		/// Property used to set the alignment of the text label
		/// </summary>
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(System.Drawing.ContentAlignment.TopLeft)]
		public System.Drawing.ContentAlignment TextAlign {
			get {
				return textAlign;
			}
			set {
				textAlign = value;
				Invalidate();
			}
		}	// End TextAlign property


		/// <summary>
		/// Whether the control should try to resize its font to completely fit
		/// a small control area.
		/// </summary>
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(false)]
		public bool AutoSizeFontToFit {
			get {
				return autoSizeFontToFit;
			}
			set {
				// These setters don't invalidate, so the new value shows on the next paint.
				autoSizeFontToFit = value;
			}
		}	// End AutoSizeFontToFit property


		/// <summary>
		/// Minimmum size when resizing to fit a small area.
		/// </summary>
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(7)]
		public float MinFontSize {
			get {
				return minFontSize;
			}
			set {
				minFontSize = value;
			}
		}	// End MinFontSize property


		/// <summary>
		/// Padding to give the text from the right edge of the control.
		/// this padding is used when evaluating changes in font size.  Does
		/// not apply if AutoSizeFontToFit is set to false
		/// </summary>
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(0)]
		public int AutoSizePaddingRight {
			get {
				return paddingRight;
			}
			set {
				paddingRight = value;
			}
		}	// End AutoSizePaddingRight property


		/// <summary>
		/// Padding to give the text from the bottom edge of the control
		/// </summary>
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(0)]
		public int AutoSizePaddingBottom {
			get {
				return paddingBottom;
			}
			set {
				paddingBottom = value;
			}
		}	// End AutoSizePaddingBottom property
	}	// End OBLabel class
}	// End namespace
