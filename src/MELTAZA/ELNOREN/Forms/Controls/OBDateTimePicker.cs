/*
 * Hosts a date picker beside a check box that shows it when ticked and hides it when cleared. The
 * InfoText tooltip is set on mouse entry and removed on mouse exit. A single initialising flag is
 * raised around every value, minimum and maximum change made through the properties. While it is
 * set, the picker's own ValueChanged events are not passed on as DateTimePickerValueChanged, so
 * only user edits and the reset done on unticking reach subscribers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace MELTAZA.ELNOREN.Forms.Controls
{
    public partial class OBDateTimePicker : UserControl
    {
        private Size minSize = new Size(150, 30);
        private string infoTxt;
        /// <summary>
        /// Starts true so that any ValueChanged fired while the designer code builds the picker is
        /// not forwarded.
        /// </summary>
        private bool initialising = true;
        /// <summary>
        /// DateTime.MinValue marks "no default", so clearing the check box falls back to the
        /// picker's MinDate.
        /// </summary>
        private DateTime dateTimePickerDefaultValue;

        public OBDateTimePicker()
        {
            initialising = true;
            InitializeComponent();
            dateTimePickerDefaultValue = DateTime.MinValue;
            initialising  = false;
            this.chkShowDateTimePicker.Text = string.Empty;
        }

        #region public properties
        public string InfoText
        {
            get
            {
                return this.infoTxt;
            }
            set
            {
                this.infoTxt = value;
                // A null text leaves the current tooltip in place, and an empty text removes every
                // tooltip.
                SetToolTip();
            }
        }

        public DateTimePickerFormat DateTimePickerFormat
        {
            get
            {
                return dateTimePicker1.Format;
            }
            set
            {
                dateTimePicker1.Format = value;
            }
        }
        /// <summary>
        /// Gets or sets the date time picker value.
        /// </summary>
        /// <value>The date time picker value.</value>
        public DateTime DateTimePickerValue
        {
            get
            {
                return this.dateTimePicker1.Value;
            }
            set
            {
                // Suppresses the ValueChanged that this assignment fires, so setting the value in
                // code raises no DateTimePickerValueChanged.
                initialising = true;
                this.dateTimePicker1.Value = value;
                initialising = false;
            }
        }

        /// <summary>
        /// Gets or sets the date time picker default value.
        /// </summary>
        /// <value>The date time picker default value.</value>
        public DateTime DateTimePickerDefaultValue
        {
            get
            {
                return this.dateTimePickerDefaultValue;
            }
            set
            {
                this.dateTimePickerDefaultValue = value;
            }
        }

        public DateTime DateTimePickerMaxDate
        {
            get
            {
                return this.dateTimePicker1.MaxDate;
            }
            set
            {
                // Also suppressed because a new limit can make the picker adjust its current value
                // and fire ValueChanged.
                initialising = true;
                this.dateTimePicker1.MaxDate = value;
                initialising = false;
            }
        }

        public DateTime DateTimePickerMinDate
        {
            get
            {
                return this.dateTimePicker1.MinDate;
            }
            set
            {
                initialising = true;
                this.dateTimePicker1.MinDate = value;
                initialising = false;
            }
        }

        /// <summary>
        /// Gets or sets the value which determines wether the user has ticked the box.
        /// </summary>
        /// <value><c>true</c> if check mark; otherwise, <c>false</c>.</value>
        public bool CheckMark
        {
            get
            {
                return this.chkShowDateTimePicker.Checked;
            }
            set
            {
                // Assigning Checked runs ShowDateTimePickerControl through CheckedChanged only
                // when the state actually changes. The explicit call below makes the show, hide
                // and reset happen even when the value is already the same.
                this.chkShowDateTimePicker.Checked = value;
                ShowDateTimePickerControl();
            }
        }
        #endregion
        #region public event
        public event OnDateTimePickerValueChanged DateTimePickerValueChanged;
        #endregion
        #region private methods
        /// <summary>
        /// Null text does nothing, empty text clears every tooltip on toolTip1, and any other text
        /// is attached to the picker.
        /// </summary>
        private void SetToolTip()
        {
            if (infoTxt != null)
            {
                if (infoTxt.Length > 0)
                {
                    toolTip1.SetToolTip(dateTimePicker1, infoTxt);
                }
                else
                {
                    toolTip1.RemoveAll();
                }
            }
        }

        private void RaiseValueChanged()
        {
            if (!initialising)
            {
                if (DateTimePickerValueChanged != null)
                {
                    // Subscribers receive this control as the sender and null event data.
                    DateTimePickerValueChanged(this, null);
                }
            }
        }

        private void OBDateTimePicker_FontChanged(object sender, EventArgs e)
        {
            CheckSize();
        }


        private void CheckSize()
        {
            // Runs only on font changes and only ever shrinks the picker. With the designer layout
            // (check box at 4 and 15 wide, picker at 25) and a client width of 200, the right edge
            // is 25 + 194 = 219, which is past 200. The new width is 200 - (4 + 15 + 20) = 161.
            if (dateTimePicker1.Left + dateTimePicker1.Width > this.ClientSize.Width)
            {
                int w = this.ClientSize.Width - (this.chkShowDateTimePicker.Left + this.chkShowDateTimePicker.Width + 20);
                int h = dateTimePicker1.Height;
                dateTimePicker1.Size = new Size(w, h);
            }
        }

        private void chkShowDateTimePicker_CheckedChanged(object sender, EventArgs e)
        {
            ShowDateTimePickerControl();
        }
        
        private void ShowDateTimePickerControl()
        {
            if (!this.chkShowDateTimePicker.Checked)
            {
                // The reset below writes the picker's Value directly, not through
                // DateTimePickerValue, so it fires DateTimePickerValueChanged whenever the value
                // really changes.
                this.dateTimePicker1.Visible = false;
                if (dateTimePickerDefaultValue != DateTime.MinValue)
                {
                    dateTimePicker1.Value = dateTimePickerDefaultValue;
                }
                else
                {
                    dateTimePicker1.Value = dateTimePicker1.MinDate;
                }
            }
            else
            {
                this.dateTimePicker1.Visible = true;
            }
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            RaiseValueChanged();
        }

        private void dateTimePicker1_MouseEnter(object sender, EventArgs e)
        {
            if (infoTxt != null && infoTxt.Length > 0)
            {
                // The tooltip is attached again on every entry because leaving the picker removes
                // all tooltips.
                toolTip1.SetToolTip(dateTimePicker1, infoTxt);
            }
        }

        private void dateTimePicker1_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.RemoveAll();
        }

        private void chkShowDateTimePicker_LocationChanged(object sender, EventArgs e)
        {
            // Shows the check box's current height and width in a message box.
            string msg = "LocationChanged: " + chkShowDateTimePicker.Size.Height.ToString() + " " + chkShowDateTimePicker.Size.Width.ToString();
            MessageBox.Show(this, msg);
        }

        private void chkShowDateTimePicker_SizeChanged(object sender, EventArgs e)
        {
            string msg = "SizeChanged: " + chkShowDateTimePicker.Location.X.ToString() + " " + chkShowDateTimePicker.Location.Y.ToString();
            MessageBox.Show(this, msg);
        }

        #endregion
    }
}
