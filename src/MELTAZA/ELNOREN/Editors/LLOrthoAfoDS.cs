/*
 * Editor form that moves a set of numeric leg and foot measurements, a device side and an arch
 * style choice between its controls and the job's data blob. The user can switch the displayed
 * unit between millimetres and inches. Each data and validation override runs the base SpecForm
 * step first, then handles the side option buttons and the arch style combo box. The combo box is
 * refilled on every translation pass, so its selection is reapplied from the blob straight after.
 * Unit changes go through two menu items that clear each other, and the Load handler checks the
 * one matching the current DisplayUnit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELTAZA.ELNOREN.Data;
using MELTAZA.ELNOREN.Forms.Controls;
using MELTAZA.CI;
using MELTAZA.ELNOREN.Forms;
using BrataTro;

namespace MELTAZA.ELNOREN.Editors
{
    public partial class LLOrthoAfoDS : SpecForm
    {
        /// <summary>
        /// Arch style identifiers. Their ToString names are the values stored in the blob; the
        /// combo box offers only high and medium.
        /// </summary>
        enum LLOrthArchStyles
        {
            flat,
            low,
            medium,
            high
        }

        public LLOrthoAfoDS()
        {
            InitializeComponent();

            //initialize other UI properties here
            this.obtFloor.BackColor = MELTAZA.CI.OBColor.SilverGray50;

            // Reset the controls after InitializeComponent, which leaves sample texts such as "72"
            // in the measurement boxes.
            this.ClearControlValues(string.Empty);
            AllowOnlyNumbers(true);
            SetMaxInputLength(6);
        }

        protected override string TextDBFilename
        {
            get
            {
                return ("LLOrthoSpecification.dat");
            }
        }

        protected override void ClearControlValues(string defaultValue)
        {
            // The base clears the shared controls, then the combo box text is emptied here.
            base.ClearControlValues(defaultValue);

            comboBox1.Text = "";
        }

        override public bool ControlValuesToJobData()
        {
            bool result = false;


            // The return value is only the base result; the side and arch style writes below do
            // not change it.
            result = base.ControlValuesToJobData();

            if (MyDataBlob != null)
            {
                //save the appropriate side to the data blob
                AmputationSide.AmputationSideGet(MyDataBlob, optSideRight, optSideLeft);
                // Runs only when a blob exists, after the base write, so the arch style is stored
                // alongside the measurements.
                GetComboxValue();
            }
            return result;
        }

        override public bool JobDataToControlValues()
        {
            bool result = false;

            result = base.JobDataToControlValues();

            if (MyDataBlob != null)
            {
                //load the appropriate side from data blob
                AmputationSide.AmputationSideSet(MyDataBlob, optSideRight, optSideLeft, obFlipPanel);

                // Reselects the combo box item from the stored arch style; a missing value leaves
                // the current selection.
                this.SetComboBoxValue();
            }
            return result;
        }

        protected override void TranslateUI()
        {
            base.TranslateUI();

            this.obtFloor.Text = GetTranslation(10020L, "Floor");
            this.optSideRight.Text = GetTranslation(10001L, "right");
            this.optSideLeft.Text = GetTranslation(10000L, "left");

            // Rebuilding the list drops the selection (AddComboBoxItems then picks medium), so the
            // stored value is reapplied right after.
            AddComboBoxItems();
            SetComboBoxValue();

            // The tooltips are built with the current display unit, so they match what the boxes
            // show.
            validRangeToolTip.MyUnit = this.displayUnit;
            validRangeToolTip.SetToolTips(this.obFlipPanel.Controls);
        }

        override public ValidStatus ControlValuesValid(IInvalidElementCollection controls)
        {
            ValidStatus result = base.ControlValuesValid(controls);

            ValidStatus vs = ValidateControls(this.obFlipPanel.Controls, controls, result);

            // ValidateArchStyle returns the status it was given, so an arch style problem reaches
            // the caller only as a Warning entry in controls, not through vs1.
            ValidStatus vs1 = ValidateArchStyle(comboBox1, controls, result);
            // check AmputationSide validation
            string errorString = GetTranslation(10039L,
               "Please select a device side.");
            ValidStatus vs2 = AmputationSide.AmputationSideValidate(controls, optSideRight, optSideLeft, errorString);
            // if either has an error, mark it
            if (vs == ValidStatus.Error || vs1 == ValidStatus.Error || vs2 == ValidStatus.Error)
            {
                // An Error from the panel, the side check or the base result makes the whole
                // result Error.
                result = ValidStatus.Error;
            }
            else if (vs == ValidStatus.Warning && result !=ValidStatus.Error)
            {
                // Only the panel check can raise the result to Warning here.
                result = ValidStatus.Warning;
            }
            return result;
        }

        public override bool PreparePrintableReport(PrintableReportDetails reportDetails)
        {
            bool bResult = base.PreparePrintableReport(reportDetails);

            // The display unit is stored as its enum integer under "Unit" for the printed report.
            MyDataBlob.SetPrintValue("Unit", (int)(DisplayUnit));

            return bResult;
        }

        #region Helper methods


        private ValidStatus ValidateArchStyle(OBComboBox cbo,
            IInvalidElementCollection controls,
            ValidStatus vs)
        {
            // selectedItem is null if none is selected
            OBComboBoxItem item = comboBox1.SelectedItem as OBComboBoxItem;

            if (item != null)
            {
                string identifier = item.Identifier;

                // An item with an empty identifier counts the same as no selection.
                if (identifier.Length == 0)
                {
                    // no item is selected
                    controls.AddInvalidElement(cbo,
                      GetTranslation(10035L,
                          "Please enter a valid value for " + cbo.FieldName + "."),
                      MELTAZA.ELNOREN.Forms.ValidStatus.Warning);
                }
            }
            else
            {
                // an item is not selected
                controls.AddInvalidElement(cbo,
                  GetTranslation(10035L,
                                 "Please enter a valid value for " + cbo.FieldName + "."),
                  MELTAZA.ELNOREN.Forms.ValidStatus.Warning);
            }

            return vs;
        }

        private void AddComboBoxItems()
        {
            ((ComboBox)comboBox1).Items.Clear();
            // Index 0 is high and index 1 is medium; SetComboBoxValue depends on this order.
            OBComboBoxItem item = new OBComboBoxItem(
                    GetTranslation(10023L, "high"),
                    LLOrthArchStyles.high.ToString());
            int index = ((ComboBox)comboBox1).Items.Add(item);

            item = new OBComboBoxItem(
                    GetTranslation(10022L, "medium"),
                    LLOrthArchStyles.medium.ToString());
            index = ((ComboBox)comboBox1).Items.Add(item);

            ((ListControl)comboBox1).SelectedIndex = index;
        }

        private void GetComboxValue()
        {
            if (MyDataBlob != null)
            {
                string fieldName = comboBox1.FieldName;

                if (fieldName != null)
                {
                    //selectedItem is null if none is selected
                    OBComboBoxItem item = comboBox1.SelectedItem as OBComboBoxItem;

                    if (item != null)
                    {
                        // For example, selecting medium stores "medium" under the combo box
                        // FieldName in Category.Image.
                        if (item.Identifier.Length > 0)
                        {
                            MyDataBlob.SetJobValue(fieldName, item.Identifier, Category.Image, string.Empty);
                        }
                        else
                        {
                            // Delete the value so that optional combobox can still activate validation 
                            // when they are selected 
                            MyDataBlob.DeleteJobValue(fieldName);
                        }
                    }
                }
            }
        }

        private void SetComboBoxValue()
        {
            if (MyDataBlob != null)
            {
                string fieldName = comboBox1.FieldName;

                if (fieldName != null)
                {
                    string id = MyDataBlob.GetJobValue(fieldName) as string;

                    if (id != null)
                    {
                        // Any stored value other than "medium", such as "high" or "low", selects
                        // index 0, which is high.
                        if (StrEq(id, LLOrthArchStyles.medium.ToString()))
                        {
                            ((ListControl)comboBox1).SelectedIndex = 1;
                        }
                        else
                        {
                            ((ListControl)comboBox1).SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        #endregion Helper methods

        private void mnuViewUnitMillimetres_CheckedChanged(object sender, EventArgs e)
        {
            if (mnuViewUnitMillimetres.Checked)
            {
                // Unchecking the other item fires its handler, but that handler returns at once
                // because its item is now unchecked, so the two handlers do not call each other in
                // a loop.
                mnuViewUnitInches.Checked = false;
                RefreshDisplayUnits();
            }
        }

        private void mnuViewUnitInches_CheckedChanged(object sender, EventArgs e)
        {
            if (mnuViewUnitInches.Checked)
            {
                mnuViewUnitMillimetres.Checked = false;
                RefreshDisplayUnits();
            }
        }

        protected virtual void RefreshDisplayUnits()
        {
            // For example, with inches checked the label reads "All measurements are in inches
            // (unless otherwise specified)".
            string unitText = GetTranslation(5003L, "All measurements are in %unit% (unless otherwise specified)");

            if (mnuViewUnitInches.Checked)
            {
                DisplayUnit = MeasurementUnit.Inches;
                this.lblAllMeasurements.Text = unitText.Replace("%unit%", GetTranslation(5004L, "inches"));
            }
            else
            {
                // Any state without inches checked falls back to millimetres.
                DisplayUnit = MeasurementUnit.Millimetres;
                this.lblAllMeasurements.Text = unitText.Replace("%unit%", GetTranslation(5005L, "mm"));
            }
        }

        private void LLOrthoAfoDS_Load(object sender, EventArgs e)
        {
            // Checking an item fires its CheckedChanged handler, which calls RefreshDisplayUnits,
            // so the label matches the unit as soon as the form loads.
            if (DisplayUnit == MeasurementUnit.Inches)
            {
                this.mnuViewUnitInches.Checked = true;
            }
            else
            {
                this.mnuViewUnitMillimetres.Checked = true;
            }

        }
    }

}
