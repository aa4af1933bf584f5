/*
 * Numeric entry box on OBTextBoxShaped that relays the inner txtTarget's mouse, text, validation
 * and key events to this control's own events, shifting mouse coordinates into this control's
 * space. Key characters reach the filter in OBTextBox_KeyPress through that relay. The filter
 * rejects anything but digits, the current culture's decimal separator and four control codes, and
 * it sets valueEntered for keys it accepts. Each write through Text, TextAsDouble or TextAsInt
 * clears valueEntered, so the flag is true only after an accepted key. TextAsInt parses with the
 * current culture and rounds to even through DoubleToInt32, and EntryValid compares that result
 * with MinValue and MaxValue, skipping any bound that is zero.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;


namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for NumericTextBox.
	/// </summary>
	public class NumericTextBoxShaped : OBTextBoxShaped
	{
		#region Class Variables
		private bool	userConfirm;
        private bool	allowValidation;
        private string	oldValue;
        private string	propertyName;
        /// <summary>
        /// True from an accepted keystroke until the next write through one of the Text properties;
        /// rejected keys reset it to false.
        /// </summary>
        private bool	valueEntered;
        private int		level;
        private int		minValue;
        /// <summary>
        /// A bound of zero means that side is not checked by EntryValid.
        /// </summary>
        private int		maxValue;
		#endregion
        
		/// <summary>
        /// Constructor
        /// </summary>
        public NumericTextBoxShaped()
		{
            valueEntered = false;
            userConfirm = false;
            allowValidation = true;
            propertyName = String.Empty;
            // Caps entry at three characters, the same length OBTextBox_KeyPress uses to decide
            // when to save oldValue.
            MaxLength = 3;
            level = 0;
            minValue = 0;
            maxValue = 0;
            oldValue = string.Empty;
            base.Text = string.Empty;

            // The key filter is on this control's own KeyPress, which txtTarget_KeyPress raises
            // for keys typed into the inner box.
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OBTextBox_KeyPress);
            this.EnabledChanged += new System.EventHandler(this.NumericTextBoxShaped_EnabledChanged);

            // Event Handler Support
            this.txtTarget.MouseDown += new MouseEventHandler(txtTarget_MouseDown);
            this.txtTarget.MouseUp += new MouseEventHandler(txtTarget_MouseUp);
            this.txtTarget.TextChanged += new EventHandler(txtTarget_TextChanged);
            this.txtTarget.Validating += new System.ComponentModel.CancelEventHandler(this.txtTarget_Validating);
            // Forwarding hands the same KeyPressEventArgs to this control's KeyPress, so Handled
            // set by the filter also stops the character in txtTarget.
            this.txtTarget.KeyPress += new KeyPressEventHandler(this.txtTarget_KeyPress);
            this.txtTarget.KeyDown += new KeyEventHandler(txtTarget_KeyDown);
            this.txtTarget.KeyUp += new KeyEventHandler(txtTarget_KeyUp);
        }

        #region TXT TARGET EVENT HANDLERS

        /// <summary>
        /// txtTarget_MouseDown
        /// 
        /// Pass the inner text box's mouse down on to this control, in its coordinates.
        /// </summary>
        ///
        private void txtTarget_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Coordinates are shifted by txtTarget's offset: a press at (5, 4) in a box placed at
            // Left 3, Top 2 is reported at (8, 6).
            OnMouseDown(new MouseEventArgs(e.Button,
                e.Clicks,
                e.X + this.txtTarget.Left,
                e.Y + this.txtTarget.Top,
                e.Delta));
        }

        /// <summary>
        /// txtTarget_MouseUp
        /// 
        /// Pass the inner text box's mouse up on to this control, in its coordinates.
        /// </summary>
        ///
        private void txtTarget_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Uses the same offset as MouseDown, so a down/up pair reports matching positions.
            OnMouseUp(new MouseEventArgs(e.Button,
                 e.Clicks,
                 e.X + this.txtTarget.Left,
                 e.Y + this.txtTarget.Top,
                 e.Delta));
        }

        /// <summary>
        /// txtTarget_TextChanged
        /// </summary>
        private void txtTarget_TextChanged(object sender, EventArgs e)
        {
            // Raises this control's TextChanged with empty args, not the inner box's args, for
            // each change in txtTarget.
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>
        /// txtTarget_Validating
        /// </summary>
        private void txtTarget_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Passes on the same CancelEventArgs, so a handler on this control that sets Cancel
            // also cancels the inner box's validation.
            OnValidating(e);
        }

        /// <summary>
        /// txtTarget_KeyUp
        /// </summary>
        private void txtTarget_KeyUp(object sender, KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        /// <summary>
        /// txtTarget_KeyDown
        /// </summary>
        private void txtTarget_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        /// <summary>
        /// txtTarget_KeyPress
        /// </summary>
        private void txtTarget_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        #endregion

		#region Properties 
     
        /// <summary>
        /// ToolTipControl
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public System.Windows.Forms.Control ToolTipControl
        {
            get { return this.txtTarget; }
        }

        //-----------------------------------------


        /// <summary>
        /// ValueEntered
        /// </summary>
        public bool ValueEntered
        {
            get { return valueEntered; }
            set { valueEntered = value; }
        }

        /// <summary>
        /// UserConfirm
        /// </summary>
        public bool UserConfirm
        {
            get { return userConfirm; }
            set { userConfirm = value; }
        }

        /// <summary>
        /// AllowValidation
        /// </summary>
        public bool AllowValidation
        {
            get { return allowValidation; }
            set { allowValidation = value; }
        }

        /// <summary>
        /// OldText
        /// </summary>
        public string OldText
        {
            get { return oldValue; }
            set { oldValue = value; }
        }

        /// <summary>
        /// PropertyName
        /// </summary>
        public string PropertyName
        {
            get { return propertyName; }
            set { propertyName = value; }
        }

        /// <summary>
        /// Entry Valid?
        /// </summary>
        public bool EntryValid
        {
            get
            {
                // An empty box reads as 0 through TextAsInt, so it fails when MinValue is 10;
                // "250" fails when MaxValue is 200.
                if (ValidateMaxValue() && ValidateMinValue())
                    return true;
                else
                    return false;
            }
        }

        //-----------------------------------------

        #region Settings

        /// <summary>
        /// MaxValue
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        /// <summary>
        /// MinValue
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public int MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        /// <summary>
        /// Level
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        #endregion

        //-----------------------------------------

        #region Text

        /// <summary>
        /// Text
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                string returnValue = string.Empty;

                if (value.Length > 0)
                {
                    // With '.' as the separator, "007" is kept, while "0.0" and "12a" leave the
                    // box empty.
                    if (ValidateStringNumber(value) && !ValidateStringIsZeroValue(value))
                        returnValue = value;
                }

                base.Text = returnValue;
                // Every write through this setter marks the value as not typed.
                valueEntered = false;
            }
        }

        /// <summary>
        /// TextAsDouble
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public double TextAsDouble
        {
            get
            {
                double returnValue = 0;

                // The text must match the digit pattern before parsing; if TryParse fails, it
                // writes 0, so the getter returns 0.
                if (base.Text.Trim().Length > 0 && ValidateStringNumber(base.Text))
                    double.TryParse(base.Text, out returnValue);

                return returnValue;
            }

            set
            {
                // Writes base.Text directly, so the Text override's checks are skipped; zero and
                // negative values give an empty box.
                if (value > 0)
                    base.Text = value.ToString();
                else
                    base.Text = string.Empty;

                valueEntered = false;
            }
        }

        /// <summary>
        /// TextAsInt
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public int TextAsInt
        {
            get
            {
                int returnValue = 0;
                double doubleVal;

                // Unlike TextAsDouble, this skips the digit pattern and parses with
                // NumberStyles.Float, so text holding a sign or exponent, such as "-5" or "1e3",
                // still converts, to -5 and 1000.
                if ((base.Text.Trim().Length > 0) && 
                    Double.TryParse(base.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out doubleVal))
                {
                    // Rounds half to even, so with '.' as the separator "2.5" gives 2 and "3.5"
                    // gives 4.
                    returnValue = DoubleToInt32(doubleVal);
                }

                return returnValue;
            }

            set
            {
                // Zero and negative values give an empty box; like the other setters, this one
                // clears valueEntered.
                if (value > 0)
                    base.Text = value.ToString();
                else
                    base.Text = string.Empty;

                valueEntered = false;
            }
        }

        #endregion


        /// <summary>
        /// Convert a double to an Int32. Zero will be returned if the input value is out of
        /// range for a signed 32 bit integer.
        /// </summary>
        private static int DoubleToInt32(double val)
        {
            int returnVal = 0;

            // The range check runs first because Convert.ToInt32 throws for values beyond Int32's
            // range; NaN fails both comparisons, so 3e10 and NaN both return 0.
            if (val <= Int32.MaxValue && val >= Int32.MinValue)
                returnVal = System.Convert.ToInt32(Math.Round(val, MidpointRounding.ToEven));

            return returnVal;
        }

        #endregion

        //-----------------------------------------

        #region Validations

        /// <summary>
        /// ValidateMaxValue - 
        /// </summary>
        private bool ValidateMaxValue()
        {
            bool returnValue = true;

            // MaxValue 0 turns the upper check off.
            if (maxValue != 0)
            {
                if (TextAsInt > maxValue)
                    returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// ValidateMinValue
        /// </summary>
        private bool ValidateMinValue()
        {
            bool returnValue = true;

            // MinValue 0 turns the lower check off.
            if (minValue != 0)
            {
                if (TextAsInt < minValue)
                    returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// ValidateStringIsZeroValue - 
        /// </summary>
        private static bool ValidateStringIsZeroValue(string number)
        {
            bool returnValue = false;

            // Accepts only zeros, commas and dots, whatever the culture, and also matches the
            // empty string.
            if (Regex.IsMatch(number, "^[0,.]*$"))
                returnValue = true;

            return returnValue;
        }



        /// <summary>
        /// ValidateStringNumber
        /// </summary>
        private static bool ValidateStringNumber(string number)
        {
            bool returnValue = false;

            string localeDecSym = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // The separator sits inside a character class, where '.' or ',' is literal; the '*'
            // lets the empty string match as well.
            string stringNumber = "^[0-9" + localeDecSym + "]*$";

            if (Regex.IsMatch(number, stringNumber))
                returnValue = true;

            return returnValue;
        }

        #endregion

		//-----------------------------------------

		#region Event Handlers
	
		/// <summary>
		/// NumericTextBoxShaped_EnabledChanged
		/// </summary>
		private void NumericTextBoxShaped_EnabledChanged(object sender, EventArgs e)
		{
			if (this.Enabled)
			{
				// This goes through the overridden Text setter, so a saved value that fails its
				// checks comes back empty, and valueEntered is cleared.
				if (OldText.Length > 0)
					this.Text = oldValue;
			}
			else
			{
				// The current text is saved before the box is cleared, so that re-enabling can
				// restore it.
				oldValue  = this.Text;
				this.Text = string.Empty;
			}
		}

		/// <summary>
		/// OBTextBox_KeyPress
		/// </summary>
		private void OBTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The sender is this control, because the handler is on its own KeyPress.
			OBTextBoxShaped textBox = (OBTextBoxShaped)sender;
			
			// The length is read before the key is applied, so oldValue keeps the three-character
			// value present when a further key arrives.
			if (textBox.Text.Length >= 3)
				oldValue = textBox.Text;

			// BackSpace Ctrl+V Ctrl+C Ctrl+X
			char c1 = (char) 8;     
			char c2 = (char) 22;    
			char c3 = (char) 3;     
			char c4 = (char) 24;    

			// Set before the check so accepted keys leave it true; the rejection branch clears it
			// again.
			valueEntered = true;

			// Tests one character at a time against the number pattern, so a lone separator or
			// digit passes.
			if (!(ValidateStringNumber(e.KeyChar.ToString()) || 
				e.KeyChar == c1 ||				 
				e.KeyChar == c2 ||
				e.KeyChar == c3 || 
				e.KeyChar == c4))
			{
				// Handled is set on the args shared with txtTarget, so the rejected character
				// never reaches the inner box.
				e.Handled = true;
				valueEntered = false;
			}
		}
		#endregion
  }
}
