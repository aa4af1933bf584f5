/*
 * Numeric entry box built on OBTextBoxShaped. Keystrokes into the inner txtTarget are filtered
 * down to digits, the current culture's decimal separator and four control characters. Text
 * assigned in code is dropped unless it is made only of digits and separators and is not all
 * zeros. Values are read through TextAsDouble, which parses the text, and TextAsInt, which
 * truncates that double; EntryValid checks TextAsInt against MinValue and MaxValue, skipping any
 * bound that is zero. Disabling saves the text in oldValue and blanks the box, and re-enabling
 * puts it back through the validating Text setter.
 */
using System;
using System.Text.RegularExpressions;

using System.Windows.Forms;



namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for NumericTextBox.
	/// </summary>
	public class NumericTextBox : OBTextBoxShaped
	{
        //=============================================================================
		private bool	allowValidation;
		/// <summary>
		/// Holds the text saved when the box is disabled, or when a key arrives while three or more
		/// characters are present; re-enabling restores it only if it is non-empty.
		/// </summary>
		private string	oldValue;
		private string	propertyName;
		private int		level;
		/// <summary>
		/// A bound of zero means that side is not checked by EntryValid.
		/// </summary>
		private int		minValue;
		private int		maxValue;
		

        
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public NumericTextBox()
		{
			allowValidation  = true;
            propertyName     = String.Empty;
			// Caps entry at three characters; OBTextBox_KeyPress uses the same length of three to
			// decide when to save oldValue.
			MaxLength        = 3;
			level            = 0;
			minValue         = 0;
			maxValue         = 0;
			oldValue         = string.Empty;
			base.Text        = string.Empty;

			// The filter is attached to the inner txtTarget, so the sender in OBTextBox_KeyPress
			// is that TextBox.
			this.txtTarget.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OBTextBox_KeyPress);
			this.EnabledChanged += new System.EventHandler(this.NumericTextBox_EnabledChanged);
		}
	
		#endregion
		
		#region Properties 

        /// <summary>
        /// AllowValidation
        /// </summary>
		public bool AllowValidation
		{
            get { return allowValidation;}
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
				// Empty text reads as 0 through TextAsInt, so an empty box is invalid with
				// MinValue 10 but valid with MinValue 0; with MaxValue 200, "250" is invalid.
				if (ValidateMaxValue() && ValidateMinValue())
					return true;
				else
					return false;
			}
		}

		#endregion

        #region Publics

               #region Settings

        /// <summary>
        /// MaxValue
        /// </summary>
		[System.ComponentModel.Browsable(true)]
		public int MaxValue
		{
			get  { return maxValue; }
			set  { maxValue = value; }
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

        /// <summary>
        /// ToolTipControl
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Control ToolTipControl
        {
            get { return this.txtTarget; }
        }

            #endregion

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
				
				// With '.' as the decimal separator, "007" is kept, while "0.0" (all zeros) and
				// "12a" (not digits only) leave the box empty.
				if (value.Length > 0 && ValidateStringNumber(value) && !ValidateStringIsZeroValue(value))
					returnValue = value;
				
				base.Text = returnValue;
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
					
				// The text must match the digit pattern before it is parsed; if TryParse fails, it
				// writes 0, so the getter returns 0.
				if (base.Text.Trim().Length > 0 && ValidateStringNumber(base.Text)) 
					double.TryParse(base.Text, out returnValue);
				
				return returnValue;
			}
				
			set 
			{
				// Writes base.Text directly, so the override's pattern checks are skipped; zero
				// and negative values give an empty box.
				if (value > 0)
					base.Text = value.ToString();
				else
					base.Text = string.Empty;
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
					
				// Truncates toward zero, so with '.' as the separator "2.9" gives 2.
				if (base.Text.Trim().Length > 0 && ValidateStringNumber(base.Text)) 
					returnValue = System.Convert.ToInt32(Math.Truncate(TextAsDouble));
				
				return returnValue;
			}
				
			set 
			{
				if (value > 0)
					base.Text = value.ToString();
				else
					base.Text = string.Empty;
			}
		}

		#endregion

        #endregion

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
			
			// MinValue 0 turns the lower check off, so an empty box passes this check.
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

		#region Event Handlers
	
		/// <summary>
		/// NumericTextBox_EnabledChanged
		/// </summary>
		private void NumericTextBox_EnabledChanged(object sender, EventArgs e)
		{
			if (this.Enabled)
			{
				// This goes through the overridden Text setter, so a saved value that fails its
				// checks comes back empty.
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
			TextBox textBox = (TextBox)sender;

			// The length is read before the pressed key is applied, so oldValue keeps the full
			// three-character value that was present when another key arrives.
			if (textBox.Text.Length >= 3)
				oldValue = textBox.Text;

			// BackSpace Ctrl+V Ctrl+C Ctrl+X
			char c1 = (char)8;
			char c2 = (char)22;
			char c3 = (char)3;
			char c4 = (char)24;

			// Any single character other than a digit, the separator or the four listed control
			// codes is swallowed by setting Handled.
			if (!(ValidateStringNumber(e.KeyChar.ToString()) || e.KeyChar == c1 || e.KeyChar == c2 || e.KeyChar == c3 || e.KeyChar == c4))
				e.Handled = true;
		}
		#endregion
  }
}
