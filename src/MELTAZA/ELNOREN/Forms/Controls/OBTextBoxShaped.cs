/*
 * Wraps an inner OBTextBox in a user control whose painted outline follows the chosen
 * OBControlShape. Painting and layout live in the other parts of this class. Most properties pass
 * straight through to the inner box, and its Click and TextChanged are raised again from this
 * control, so callers subscribe here. For the Angle shape, a trailing degree sign is shown only
 * while the box lacks focus and is left out of Text. When zero values are disallowed, a numeric
 * zero is cleared when focus leaves.
 */
namespace MELTAZA.ELNOREN.Forms.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class OBTextBoxShaped : UserControl
    {
        private string displayName;
        private string fieldName;
        private Color borderColor;
        private bool allowZeroValue;
        private IContainer components;
        protected OBTextBox txtTarget;
        /// <summary>
        /// Selects the border path, accent path and text inset used by painting and layout; it is
        /// set through Shape, which repaints.
        /// </summary>
        private OBControlShape targetShape;

        /// <summary>
        /// Re-declares TextChanged as browsable but stores handlers on the base event, so
        /// txtTarget_TextChanged reaches them through OnTextChanged whenever the inner box's text
        /// changes.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public new event EventHandler TextChanged
        {
            add
            {
                base.TextChanged += value;
            }
            remove
            {
                base.TextChanged -= value;
            }
        }

        public OBTextBoxShaped()
        {
            // Must run first: the BackColor setter below also writes txtTarget.BackColor, and
            // txtTarget is created only in InitializeComponent.
            this.InitializeComponent();
            this.fieldName = string.Empty;
            this.BorderColor = SystemColors.WindowFrame;
            this.BackColor = SystemColors.Window;
            this.allowZeroValue = true;
            this.displayName = string.Empty;
        }

        private void txtTarget_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        private void txtTarget_Enter(object sender, EventArgs e)
        {
            // Removes the degree sign on entry so the user edits only the number. TrimEnd removes
            // every trailing sign, so "45°°" becomes "45".
            if ((this.targetShape == OBControlShape.Angle) && this.txtTarget.Text.EndsWith("°"))
            {
                this.txtTarget.Text = this.txtTarget.Text.TrimEnd(new char[] { '°' });
            }
        }

        private void txtTarget_Leave(object sender, EventArgs e)
        {
            if (!this.allowZeroValue && (this.txtTarget.Text.Length > 0))
            {
                try
                {
                    if (Convert.ToDouble(this.txtTarget.Text) == 0.0)
                    {
                        this.txtTarget.Text = string.Empty;
                    }
                }
                catch (FormatException)
                {
                }
            }
            // Adds the sign only to non-empty text that lacks one: "45" becomes "45°", while a
            // zero cleared above stays empty.
            if ((((this.targetShape == OBControlShape.Angle) && !this.txtTarget.Text.EndsWith("°"))) && (this.txtTarget.Text.Length > 0))
            {
                this.txtTarget.Text += "°";
            }
        }

        private void txtTarget_TextChanged(object sender, EventArgs e)
        {
            // OnTextChanged raises the event with this control as sender, so subscribers never see
            // the inner box.
            this.OnTextChanged(EventArgs.Empty);
        }

        /// <summary>
        /// 0x7fffffff is int.MaxValue.
        /// </summary>
        [DefaultValue(0x7fffffff)]
        public int MaxLength
        {
            set
            {
                this.txtTarget.MaxLength = value;
            }
            get
            {
                return this.txtTarget.MaxLength;
            }
        }
        [DefaultValue(AutoCompleteMode.None)]
        public AutoCompleteMode AutoCompleteMode
        {
            get
            {
                return this.txtTarget.AutoCompleteMode;
            }
            set
            {
                this.txtTarget.AutoCompleteMode = value;
            }
        }
        [DefaultValue(AutoCompleteSource.None)]
        public AutoCompleteSource AutoCompleteSource
        {
            get
            {
                return this.txtTarget.AutoCompleteSource;
            }
            set
            {
                this.txtTarget.AutoCompleteSource = value;
            }
        }
        public AutoCompleteStringCollection AutoCompleteCustomSource
        {
            get
            {
                return this.txtTarget.AutoCompleteCustomSource;
            }
            set
            {
                this.txtTarget.AutoCompleteCustomSource = value;
            }
        }

        /// <summary>
        /// Keeps the inner box's background the same as the painted fill, which OnPaint takes from
        /// BackColor; the getter reads only the base value.
        /// </summary>
        public override Color BackColor
        {
            set
            {
                base.BackColor = value;
                this.txtTarget.BackColor = value;
            }
            get
            {
                return base.BackColor;
            }
        }

        public override Color ForeColor
        {
            set
            {
                base.ForeColor = value;
                this.txtTarget.ForeColor = value;
            }
            get
            {
                return base.ForeColor;
            }
        }

        /// <summary>
        /// OnPaint uses this for the outline and the accent fill; the setter stores the value
        /// without repainting.
        /// </summary>
        public Color BorderColor
        {
            set
            {
                this.borderColor = value;
            }
            get
            {
                return this.borderColor;
            }
        }

        /// <summary>
        /// Hides the base property: the setter ignores its value and forces None, and the getter
        /// always reports None, since OnPaint draws the border.
        /// </summary>
        [Browsable(false)]
        public BorderStyle BorderStyle
        {
            set
            {
                base.BorderStyle = BorderStyle.None;
            }
            get
            {
                return BorderStyle.None;
            }
        }

        /// <summary>
        /// Also drives OnLayout's vertical placement: when true the box sits at top 10 and fills
        /// the remaining height, otherwise it is centred.
        /// </summary>
        [DefaultValue(false)]
        public bool Multiline
        {
            set
            {
                this.txtTarget.Multiline = value;
                base.Invalidate();
            }
            get
            {
                return this.txtTarget.Multiline;
            }
        }

        /// <summary>
        /// Two pixels smaller than the control in each dimension, so an 80x36 control gives 78x34;
        /// every path builder measures from it.
        /// </summary>
        protected Size DrawingSize
        {
            get
            {
                return new Size(this.Size.Width - 2, this.Size.Height - 2);
            }
        }

        public string FieldName
        {
            set
            {
                this.fieldName = value;
            }
            get
            {
                return this.fieldName;
            }
        }

        public string DisplayName
        {
            set
            {
                this.displayName = value;
            }
            get
            {
                return this.displayName;
            }
        }

        /// <summary>
        /// Invalidate repaints the control with the new shape's paths.
        /// </summary>
        [DefaultValue(OBControlShape.Rectangle)]
        public OBControlShape Shape
        {
            set
            {
                this.targetShape = value;
                base.Invalidate();
            }
            get
            {
                return this.targetShape;
            }
        }

        /// <summary>
        /// For the Angle shape the getter strips trailing degree signs, so callers get "45" even
        /// while the box shows "45°"; the setter writes the value unchanged.
        /// </summary>
        [Browsable(true), TypeConverter(typeof(StringConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue("")]
        public override string Text
        {
            set
            {
                this.txtTarget.Text = value;
            }
            get
            {               
                if ((this.targetShape == OBControlShape.Angle) && this.txtTarget.Text.EndsWith("°"))
                {
                    return this.txtTarget.Text.TrimEnd(new char[] { '°' });
                }
                return this.txtTarget.Text;
            }
        }

        [DefaultValue(false)]
        public bool AcceptsReturn
        {
            set
            {
                this.txtTarget.AcceptsReturn = value;
            }
            get
            {
                return this.txtTarget.AcceptsReturn;
            }
        }

        [DefaultValue(false)]
        public bool AcceptsTab
        {
            set
            {
                this.txtTarget.AcceptsTab = value;
            }
            get
            {
                return this.txtTarget.AcceptsTab;
            }
        }

        /// <summary>
        /// When false, txtTarget_Leave clears any text that parses to zero.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowZeroValue
        {
            set
            {
                this.allowZeroValue = value;
            }
            get
            {
                return this.allowZeroValue;
            }
        }

        [DefaultValue(true)]
        public bool HideSelection
        {
            set
            {
                this.txtTarget.HideSelection = value;
            }
            get
            {
                return this.txtTarget.HideSelection;
            }
        }

        [DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment TextAlign
        {
            set
            {
                this.txtTarget.TextAlign = value;
            }
            get
            {
                return this.txtTarget.TextAlign;
            }
        }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            set
            {
                this.txtTarget.ReadOnly = value;
            }
            get
            {
                return this.txtTarget.ReadOnly;
            }
        }

        [DefaultValue(true)]
        public bool SelectTextOnEnter
        {
            set
            {
                this.txtTarget.SelectTextOnEnter = value;
            }
            get
            {
                return this.txtTarget.SelectTextOnEnter;
            }
        }
    }
}
