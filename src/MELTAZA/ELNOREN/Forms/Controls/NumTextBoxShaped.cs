/*
 * Numeric length entry box built on OBTextBoxShaped that holds one value in millimetres (myValue)
 * and shows it in the chosen DisplayUnit: millimetres, centimetres or inches. Typing flows one
 * way: KeyDown on the inner txtTarget box sets keyPressed, and the next TextChanged parses the
 * typed text in the display unit back into millimetres. Code writes flow the other way: SetText
 * formats myValue into the display unit. On validation, non-positive input is cleared unless zeros
 * are allowed, and ValueValid checks myValue against MinValue and MaxValue. For the Angle shape,
 * the Text property passes text through unchanged instead of converting it.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace MELTAZA.ELNOREN.Forms.Controls
{
    #region NumTextBoxShaped
    /// <summary>
    /// Summary description for NumTextBoxShaped.
    /// </summary>
    public class NumTextBoxShaped : OBTextBoxShaped
    {
        /// <summary>
        /// Set by KeyDown on the inner box and cleared by the next TextChanged, so only text
        /// changes that follow a key press are parsed back into myValue.
        /// </summary>
        private bool keyPressed;

        /// <summary>
        /// These are the characters KeyPress delivers for Backspace, Ctrl+C, Ctrl+V and Ctrl+X;
        /// txtTarget_KeyPress lets them through the number filter so editing and clipboard
        /// shortcuts keep working.
        /// </summary>
        private const char backspaceChar = (char)8;
        private const char ctrlC = (char)3;
        private const char ctrlV = (char)22;
        private const char ctrlX = (char)24;

        private string oldText;
        private bool zeroValueAllowed;
        private bool isRequired;
        private bool allowOnlyNumbers;
        /// <summary>
        /// Current value in millimetres whatever DisplayUnit is; SetText derives the shown text
        /// from it, and MinValue, MaxValue and ValueValid compare against it.
        /// </summary>
        private double myValue;

        private int isRequiredTextId;

        private int minValue;
        private int maxValue;

        private MeasurementUnit displayUnit;

        private System.ComponentModel.IContainer components;

        public delegate void OnDisplayUnitChanged(object sender, MeasurementUnit unit);
        /// <summary>
        ///  Fired when DisplayUnit changes         
        /// </summary>
        [Browsable(true)]
        public event NumTextBoxShaped.OnDisplayUnitChanged DisplayUnitChanged;

        public NumTextBoxShaped()
        {
            InitializeComponent();
            keyPressed = false;
            isRequired = false;
            isRequiredTextId = -1;
            allowOnlyNumbers = false;
            displayUnit = MeasurementUnit.MilliMeter;
            minValue = 0;
            maxValue = int.MaxValue;
            myValue = 0;
            // The inner box's mouse, key, text, validation and focus events are handled here and
            // forwarded, so they reach subscribers of this composite control.
            txtTarget.MouseDown += new MouseEventHandler(txtTarget_MouseDown);
            txtTarget.MouseUp += new MouseEventHandler(txtTarget_MouseUp);
            txtTarget.TextChanged += new EventHandler(txtTarget_TextChanged);
            txtTarget.Validating += new CancelEventHandler(txtTarget_Validating);
            txtTarget.KeyPress += new KeyPressEventHandler(txtTarget_KeyPress);
            txtTarget.KeyDown += new KeyEventHandler(txtTarget_KeyDown);
            txtTarget.KeyUp += new KeyEventHandler(txtTarget_KeyUp);
            txtTarget.Leave += new EventHandler(txtTarget_Leave);

            oldText = string.Empty;
        }

        public override string Text
        {
            get
            {
                // For the Angle shape the raw box text comes back unchanged. Otherwise non-empty
                // text is replaced by myValue in millimetres via ToString, so with DisplayUnit
                // Inches and a shown "1" the getter returns "25.4".
                string s = base.Text;
                if (this.Shape != OBControlShape.Angle)
                {
                    if (s.Length > 0)
                    {
                        s = myValue.ToString();
                    }
                }
                return s;
            }
            set
            {
                base.Text = value;
                if (this.Shape != OBControlShape.Angle)
                {
                    if (value.Length > 0)
                    {
                        // The assigned string is read as millimetres, not in DisplayUnit, and then
                        // redisplayed: with Inches, setting "25.4" stores 25.4 and shows "1". Text
                        // that does not parse stores 0.
                        myValue = ToDouble(value, this.Shape);
                        SetText(myValue, displayUnit);
                    }
                    else
                    {                        
                        // Empty text resets the value to 0, which ValueValid accepts only while
                        // IsRequired is false.
                        myValue = 0;
                    }
                }                
            }
        }

        //  only integer values are returned
        public int Value
        {
            get
            {
                int ret = 0;
                int result;
                // Parses the millimetre string from Text as an integer, so a fractional value such
                // as 12.5 fails the parse and yields 0 rather than 12; empty text also yields 0.
                if (Text.Length > 0 && Int32.TryParse(Text, out result))                
                {
                    ret = result;
                }
                return ret;
            }
        }

        //  double in base unit (mm)
        public double ValueInBaseUnit
        {
            get
            {
                return myValue;
            }
            set
            {
                myValue = value;
                // Setting re-renders the text in the current DisplayUnit, so 10 with CentiMeter
                // shows "1". Negative values, or zero without AllowZeroValue, leave the box empty.
                SetText(myValue, displayUnit);
            }
        }

        //  always returns double value - even if only integers are allowed
        public double ValueDouble
        {
            get
            {
                double result = 0;                                
                // For non-Angle shapes this reads myValue back through its string form; empty or
                // unparsable text gives 0.
                if (Text.Length > 0 && double.TryParse(Text, out result))
                {
                    ;//  ok
                }
                else
                {
                    result = 0;
                }
                return result;
            }
        }

        //  determines if the value (in mm) is valid compared to the min and max value
        public bool ValueValid
        {
            get
            {
                bool ret = false;

                // MinValue is exclusive and MaxValue inclusive. With 0 and 100, a value of 100 is
                // valid, while 100.5 and negative values are not; 0 passes only through the second
                // branch, when IsRequired is false.
                if (myValue > minValue && myValue <= maxValue)
                {
                    ret = true;
                }
                else if (myValue == 0 && !isRequired)
                {
                    ret = true;
                }
                return ret;
            }            
        }

        //  Returns a reference to the input control for the tooltip
        [Browsable(false)]
        public Control ToolTipControl
        {
            get
            {
                return txtTarget;
            }
        }


        /// <summary>
        /// Affects both SetText, which otherwise blanks a zero value, and txtTarget_Validating,
        /// which otherwise clears text that parses to zero or less.
        /// </summary>
        [Browsable(true), Description("When set to true a zero value will be stored in the datablob"),
        DefaultValue(false), Category("Behavior")]
        public bool AllowZeroValue
        {
            get
            {
                return zeroValueAllowed;
            }
            set
            {
                zeroValueAllowed = value;
            }
        }

        public string OldText
        {
            get
            {
                return oldText;
            }
            set
            {
                oldText = value;
            }
        }
        
        /// <summary>
        /// Read only by ValueValid, where it makes an empty or zero value invalid; it does not
        /// block entry.
        /// </summary>
        [Browsable(true), Description("When set to true the value has to be > 0."),
        DefaultValue(false), Category("Behavior")]
        public bool IsRequired
        {
            get
            {
                return isRequired;
            }
            set
            {
                isRequired = value;
            }
        }

        [Browsable(true)]
        public bool AllowOnlyNumbers
        {
            get
            {
                return allowOnlyNumbers;
            }
            set
            {
                allowOnlyNumbers = value;
            }
        }    

        [Browsable(true)]
        public int IsRequiredTextId
        {
            get
            {
                return isRequiredTextId;
            }
            set
            {
                isRequiredTextId = value;
            }
        }

        /// <summary>
        /// Compared with the value in millimetres whatever DisplayUnit is, so with Inches a limit
        /// of 100 allows about 3.937 inches.
        /// </summary>
        public int MaxValue
        {
            get
            {
                return maxValue;
            }
            set
            {
                maxValue = value;
            }
        }


        public int MinValue
        {
            get
            {
                return minValue;
            }
            set
            {
                minValue = value;
            }
        }

        [Browsable(true)]
        public MeasurementUnit DisplayUnit
        {
            get
            {
                return displayUnit;
            }
            set
            {
                // Only an actual change re-renders and raises DisplayUnitChanged. The stored
                // millimetre value stays as it is, so 50.8 mm shows "50.8" in MilliMeter and "2"
                // after switching to Inches.
                if (displayUnit != value)
                {
                    displayUnit = value;
                    SetText(myValue, displayUnit);

                    if (DisplayUnitChanged != null)
                    {
                        DisplayUnitChanged(this, displayUnit);
                    }
                }
            }
        }

        #region event handling
        private void txtTarget_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (allowOnlyNumbers)
            {
                bool valid;
                
                // Each typed character is checked on its own against the digit-and-separator
                // pattern.
                valid = ValidateStringNumber(e.KeyChar.ToString());
                if (valid || e.KeyChar == backspaceChar || e.KeyChar == ctrlV || e.KeyChar == ctrlC || e.KeyChar == ctrlX) 
                {
                    ;//  if valid or ctrl cut/copy/paste available pass the key to the textbox
                }
                else
                {
                    // Marking the key handled keeps the character out of the inner box, so letters
                    // and signs such as '-' are dropped while AllowOnlyNumbers is set.
                    e.Handled = true;
                }
            }  
        }

        private void txtTarget_Leave(object sender, System.EventArgs e)
        {
            this.OnLeave(e);
        }

        private static double CmToMm(string cm, OBControlShape shape)
        {
            // One centimetre is 10 mm, so "2.5" becomes 25; InchToMm uses 25.4 mm per inch, so "2"
            // becomes 50.8. The reverse helpers below divide by the same factors.
            return ToDouble(cm, shape) * 10;
        }

        private static double InchToMm(string inch, OBControlShape shape)
        {
            return (ToDouble(inch, shape) * 25.4);
        }

        private static double MmToCm(double mm)
        {
            return (mm / 10);
        }

        private static double MmToInch(double mm)
        {
            return (mm / 25.4);
        }

        private void SetMyValue(string value, MeasurementUnit unit)
        {
            // Converts typed text in the given unit to millimetres; a unit other than these three
            // leaves myValue unchanged.
            if (unit == MeasurementUnit.Inches)
            {
                myValue = InchToMm(value, this.Shape);
            }
            else if (unit == MeasurementUnit.CentiMeter)
            {
                myValue = CmToMm(value, this.Shape);
            }
            else if (unit == MeasurementUnit.MilliMeter)
            {
                myValue = ToDouble(value, this.Shape);
            }
        }

        private void SetText(double value, MeasurementUnit unit)
        {
            // Negative values, and zero unless AllowZeroValue is set, produce empty text instead
            // of a number.
            if (value > 0 || (value == 0 && zeroValueAllowed))
            {
                if (unit == MeasurementUnit.Inches)
                {
                    // The "##0.###" format keeps at least one integer digit and rounds to three
                    // decimals in the current culture: 10 mm in inches is 0.3937... and shows as
                    // "0.394", and 1 mm in centimetres shows as "0.1".
                    base.Text = MmToInch(value).ToString("##0.###", CultureInfo.CurrentCulture);
                }
                else if (unit == MeasurementUnit.CentiMeter)
                {
                    base.Text = MmToCm(value).ToString("##0.###", CultureInfo.CurrentCulture);
                }
                else if (unit == MeasurementUnit.MilliMeter)
                {
                    base.Text = value.ToString("##0.###", CultureInfo.CurrentCulture);
                }
            }
            else
            {
                base.Text = string.Empty;
            }
        }

        private static double ToDouble(string str, OBControlShape shape)
        {
            double ret;
            // Angle text may end with degree signs, which TrimEnd removes before parsing. Parsing
            // uses the current culture, and a failed parse leaves 0, so invalid, empty or null
            // text reads as 0.
            if (shape == OBControlShape.Angle && !string.IsNullOrEmpty(str))
            {
                double.TryParse(str.TrimEnd('°'), out ret);
            }
            else
            {
                double.TryParse(str, out ret);
            }
            return ret;
        }

        private bool ValidateStringNumber(string number)
        {
            bool ret = false;
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
            
            //  decimal separator is language depended
            string decimalSeparator = nfi.NumberDecimalSeparator;

            // The culture's decimal separator is placed inside a character class, so only digits
            // and that separator match; an empty string also matches because of the * quantifier.
            string pattern = "^[0-9" + decimalSeparator + "]*$";
            
            if(DisplayUnit == MeasurementUnit.Inches) 
            {
                pattern = "^[0-9" + decimalSeparator + "]*$";
            }
            else if (DisplayUnit == MeasurementUnit.CentiMeter) 
            {
                pattern = "^[0-9" + decimalSeparator + "]*$";
            } 

            if (Regex.IsMatch(number, pattern))
            {
                ret = true;
            }
            return ret;
        }

        private void txtTarget_MouseDown(object sender, MouseEventArgs e)
        {
            // Inner box coordinates are shifted by its Left and Top into this control's client
            // space: a click at (3, 4) in a box placed at (10, 5) is reported at (13, 9).
            this.OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + this.txtTarget.Left, e.Y + this.txtTarget.Top, e.Delta));
        }

        private void txtTarget_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(new MouseEventArgs(e.Button, e.Clicks, e.X + this.txtTarget.Left, e.Y + this.txtTarget.Top, e.Delta));
        }

        private void txtTarget_TextChanged(object sender, EventArgs e)
        {
            OBTextBox txtSender = sender as OBTextBox;
            if (txtSender != null)
            {
                // Text changes without a preceding KeyDown are not parsed back into myValue, and
                // the flag is reset after one use.
                if (keyPressed)
                {
                    SetMyValue(txtSender.Text, displayUnit);
                    keyPressed = false;
                }
            }
            this.OnTextChanged(System.EventArgs.Empty);
        }

        private void txtTarget_Validating(object sender, CancelEventArgs e)
        {
            // External Validating handlers run first and see the text as typed, before it may be
            // cleared below.
            this.OnValidating(e);

            OBTextBox txtSender = sender as OBTextBox;
            if (txtSender != null)
            {
                // Text that parses to zero or less, including text that does not parse at all, is
                // cleared unless AllowZeroValue is set.
                if (ToDouble(txtSender.Text, this.Shape) <= 0 && !zeroValueAllowed)
                {
                    txtSender.Text = string.Empty;
                }
            }
        }

        private void txtTarget_KeyUp(object sender, KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }

        private void txtTarget_KeyDown(object sender, KeyEventArgs e)
        {
            // Set before forwarding so the TextChanged caused by this key finds the flag.
            keyPressed = true;
            this.OnKeyDown(e);
        }
        #endregion event handling

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {          
            this.SuspendLayout();
            // 
            // NumTextBoxShaped
            // 
            this.txtTarget.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTarget_KeyPress);
            this.Name = "NumTextBoxShaped";

            this.ResumeLayout(false);
            this.PerformLayout();
        } 
        #endregion

    }
    #endregion NumTextBoxShaped
}
