/*
 * Sets each numeric input control's tooltip to its valid range, e.g. "Size: 10mm - 300mm".
 * SetToolTips walks a stored control collection and picks, by control type, the tooltip target,
 * limits, label and unit. SetToolTipText formats these with the current culture and applies them.
 * MyUnit affects only NumTextBoxShaped, whose millimetre limits go through FromMm; the other types
 * use fixed units.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for ValidRangeToolTip.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ValidRangeToolTip : System.Windows.Forms.ToolTip
	{
		/// <summary>
		/// This is the collection the parameterless SetToolTips walks; it is set through Controls
		/// or SetToolTips(controls).
		/// </summary>
		private System.Windows.Forms.Control.ControlCollection controls;
		private MeasurementUnit measurementUnit;

		public ValidRangeToolTip()
		{
			// The unit defaults to mm. SetToolTips shows the ranges of NumTextBoxShaped in this unit.
			measurementUnit = MeasurementUnit.mm;
		}

		public System.Windows.Forms.Control.ControlCollection Controls
		{
			get
			{
				return controls;
			}
			set
			{
				controls = value;
			}
		}

		public MeasurementUnit MyUnit
		{
			get
			{
				return measurementUnit;
			}
			set
			{
				measurementUnit = value;
			}
		}

		/// <summary>
		/// Drops one trailing "." so the range can follow a colon. A lone "." is kept because the
		/// length must exceed 1.
		/// </summary>
		private static string RemoveTrailingPoint(string txt) {
			string result = txt;
			if ((txt != null)  && (txt.Length > 1))  {
				if (string.Compare(txt.Substring(txt.Length - 1, 1), ".", StringComparison.OrdinalIgnoreCase) == 0)  {
					result = txt.Substring(0, txt.Length - 1);
				
				}
				
			}
			return result;
		}

		private void SetToolTipText(System.Windows.Forms.Control ctrl, double minValue, double maxValue, string msg, MeasurementUnit unit)
		{
			// Ranges with a negative minimum or a zero or negative maximum leave the control's
			// existing tooltip unchanged.
			if (minValue >= 0 && maxValue > 0)
			{
				if (msg != null && msg.Length > 0)
				{
                    msg = RemoveTrailingPoint(msg);

					if (unit == MeasurementUnit.mm)
                    {
						// With msg "Size." and a 10 to 300 mm range, this gives "Size: 10mm -
						// 300mm". Numbers use CurrentCulture, so 12.5 can show as "12,5".
						msg = msg + ": " + minValue.ToString(System.Globalization.CultureInfo.CurrentCulture) + "mm - " + maxValue.ToString(System.Globalization.CultureInfo.CurrentCulture) + "mm";
                    }
					else if (unit == MeasurementUnit.cm)
                    {
						msg = msg + ": " + minValue.ToString(System.Globalization.CultureInfo.CurrentCulture) + "cm - " + maxValue.ToString(System.Globalization.CultureInfo.CurrentCulture) + "cm";
                    }
					else if (unit == MeasurementUnit.inch)
                    {
						msg = msg + ": " + minValue.ToString(System.Globalization.CultureInfo.CurrentCulture) + "'' - " + maxValue.ToString(System.Globalization.CultureInfo.CurrentCulture) + "''";
                    }

					// For a unit other than mm, cm or inch, the label is set without any range.
					this.SetToolTip(ctrl, msg);
				}
				else
				{
					// Without a label, only the range is shown; for any other unit nothing is set.
					if (unit == MeasurementUnit.mm)
					{
						this.SetToolTip(ctrl, minValue.ToString(System.Globalization.CultureInfo.CurrentCulture) + "mm - " + maxValue.ToString(System.Globalization.CultureInfo.CurrentCulture) + "mm");
					}
					else if (unit == MeasurementUnit.cm)
					{
						this.SetToolTip(ctrl, minValue.ToString(System.Globalization.CultureInfo.CurrentCulture) + "cm - " + maxValue.ToString(System.Globalization.CultureInfo.CurrentCulture) + "cm");
                    }
					else if (unit == MeasurementUnit.inch)
					{
						this.SetToolTip(ctrl, minValue.ToString(System.Globalization.CultureInfo.CurrentCulture) + "'' - " + maxValue.ToString(System.Globalization.CultureInfo.CurrentCulture) + "''");
                    }
				}
			}
		}

		/// <summary>
		/// A value in mm in MyUnit, to at most three decimals.
		/// </summary>
		private double FromMm(int mm)
		{
			if (measurementUnit == MeasurementUnit.cm)
				return Math.Round(mm / 10.0, 3);
			// For example, 100 mm gives 3.937 inches, and 25 mm gives 2.5 cm.
			if (measurementUnit == MeasurementUnit.inch)
				return Math.Round(mm / 25.4, 3);
			return mm;
		}

		/// <summary>
		/// Stores the collection first, so later parameterless calls reuse it.
		/// </summary>
		public void SetToolTips(System.Windows.Forms.Control.ControlCollection controls)
		{
			this.controls = controls;
			SetToolTips();
		}

		public void SetToolTips()
		{
			// A null or empty collection does nothing. Only direct children are visited; nested
			// controls are not.
			if (controls !=null && controls.Count > 0)
			{
				foreach (System.Windows.Forms.Control ctrl in controls)
				{
					// Each control takes at most one branch, the first type test that matches.
					if (ctrl as NumericTextBoxShaped != null)
					{
						// The range is always labelled in mm here regardless of MyUnit, and the
						// tooltip goes on ToolTipControl.
						SetToolTipText(((NumericTextBoxShaped)ctrl).ToolTipControl,   (((NumericTextBoxShaped)ctrl).MinValue),   (((NumericTextBoxShaped)ctrl).MaxValue),   (((NumericTextBoxShaped)ctrl).DisplayName),   MeasurementUnit.mm);

					}

					else if (ctrl as NumericTextBox != null)
					{
						SetToolTipText(((NumericTextBox)ctrl).ToolTipControl,   (((NumericTextBox)ctrl).MinValue),   (((NumericTextBox)ctrl).MaxValue),   (((NumericTextBox)ctrl).DisplayName),   MeasurementUnit.mm);
					}

					else if (ctrl as FootMeasure != null)
					{
						
						// A Tag that isn't a string becomes null, so that field gets a range-only
						// tooltip.
						string tempStr1 = ((FootMeasure)ctrl).HeelHeight.Tag as string;
						string tempStr2 = ((FootMeasure)ctrl).FootSize.Tag as string;
						
						SetToolTipText(((FootMeasure)ctrl).HeelHeight, ((FootMeasure)ctrl).MinHeelHeight, ((FootMeasure)ctrl).MaxHeelHeight, tempStr1, MeasurementUnit.mm);
						// Heel height is shown in mm and foot size in cm, whatever MyUnit is.
						SetToolTipText(((FootMeasure)ctrl).FootSize, ((FootMeasure)ctrl).MinFootSize, ((FootMeasure)ctrl).MaxFootSize, tempStr2, MeasurementUnit.cm);
					}
						
					else if (ctrl as NumTextBoxShaped != null)
					{
						// Only this branch converts the limits with FromMm and labels them in
						// MyUnit.
						SetToolTipText(((NumTextBoxShaped)ctrl).ToolTipControl,   FromMm(((NumTextBoxShaped)ctrl).MinValue),   FromMm(((NumTextBoxShaped)ctrl).MaxValue),   (((NumTextBoxShaped)ctrl).DisplayName),   measurementUnit);
					}
				}
			}
		}
	}
}
