using System;
using System.Windows.Forms;
using System.ComponentModel;
using MELTAZA.CI;
using MELTAZA.ELNOREN.Forms;
using MELTAZA.ELNOREN.Forms.Controls;
using MELTAZA.ELNOREN.Tools;

namespace MELTAZA.ELNOREN.Editors
{
    /// <summary>
    /// The base class for all the spec forms.
    /// Provides named based lookup control and job
    /// value setting capabilities.
    /// </summary>
    public class SpecForm : MELTAZA.ELNOREN.Editors.Editor2
    {
        protected            bool                  usePropertyCompatibility;  
        protected            MeasurementUnit       displayUnit;
        /// <summary>
        /// Don't use this. To workaround designer problem this is needed for now.
        /// </summary>
        public OBFlipPanel obFlipPanel;                             
        protected PropNameComp pnc;
        protected RadioButton optSideLeft;
        protected RadioButton optSideRight;
        /// <summary>
        /// Don't use this. To workaround designer problem this is needed for now.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected ValidRangeToolTip validRangeToolTip;
        protected ToolTip ttMeasurement;

        /// <summary>
        /// Constructor
        /// </summary>
        public SpecForm() : base()
        {
            // Centimetre is the starting unit. It matches the unit that InitializeComponent gives
            // the range tooltip.
            displayUnit   = MeasurementUnit.CENTIMETER;                            // default
            usePropertyCompatibility = false;                                      // default
            pnc           = null;

            // These fields are set before the controls are created, so nothing built here sees
            // uninitialised values.
            InitializeComponent();
            // The back colour is set after InitializeComponent, so this value replaces any colour
            // the designer code sets.
            BackColor = OBColor.SilverGray50;
        }

        protected override bool TextDBXML
        {
            // Always true for spec forms.
            get { return true; }
        }

        #region ClientInterface
        [Browsable(true)]
        public MeasurementUnit DisplayUnit
        {
            set
            {
                // The refresh runs only on a real change. Setting the same unit again does not
                // touch the controls.
                if ( displayUnit != value )
                {
                    displayUnit = value;
                    ChangeDisplayUnit();
                }
            }
            get
            {
                return displayUnit;
            }

        }
        [DefaultValue(false)]
        [Browsable(true)]
        public bool PropertyNameCompatibilty
        {
            set
            {
                usePropertyCompatibility = value;
            }
            get
            {
                return usePropertyCompatibility;
            }
        }
        #endregion
        /// <summary>
        /// Only number text boxes placed directly on the flip panel are affected. Controls nested
        /// deeper are not visited.
        /// </summary>
        protected virtual void AllowOnlyNumbers( bool defaultValue )
        {
            foreach (Control c in obFlipPanel.Controls)
            {
                NumTextBoxShaped ntbs = c as NumTextBoxShaped;
                if ( ntbs != null )
                    ntbs.AllowOnlyNumbers = defaultValue;
            }
        }
        /// <summary>
        /// The radio buttons have AutoCheck off, so each handler sets both check states itself
        /// before asking the panel to flip.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            // This handler is wired to optSideRight, so a click here shows the right side as
            // primary.
            optSideRight.Checked = true;
            optSideLeft.Checked = false;
            FirstRdButtonClicked();
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            // This handler is wired to optSideLeft, so a click here shows the left side as
            // primary.
            optSideLeft.Checked = true;
            optSideRight.Checked = false;
            SecondRdButtonClicked();
        }


        #region Job Data methods

        /// <summary>
        /// This function reads the current control values from the control collection
        /// and copies them into the appropriate job fields in the spec.
        /// Error checking for control values is done on a general basis here.
        /// Spec specific error checking must be apphenned to the result of this function
        /// in the individual specs.
        /// </summary>
        /// <returns>Is false if one or more local control values failed to be converted to job values</returns>
        public override bool ControlValuesToJobData()
        {
            // The base transfer runs first, and its result is passed on as the starting value of
            // the running success.
            bool success = base.ControlValuesToJobData();

            // If we have no datablob, do nothing
            if (MyDataBlob != null)
                success = ControlValuesToJobData(obFlipPanel.Controls, success);

            return success;
        }

        /// <summary>
        /// Transfers spec values in database into the local controls.
        /// </summary>
        /// <returns>Is false if one or more local control values failed to be loaded</returns>
        public override bool JobDataToControlValues()
        {
            bool success = true;

            // The value set just above is always overwritten by the base result.
            success = base.JobDataToControlValues();
            if ((MyDataBlob != null))
                success = JobDataToControlValues(obFlipPanel.Controls, success);

            return success;
        }

        /// <summary>
        /// Change the display unit whenever the DisplayUnit Property is changed.
        /// </summary>
        private void ChangeDisplayUnit()
        {
            foreach (Control c in obFlipPanel.Controls)
            {
                NumTextBoxShaped ntbs = c as NumTextBoxShaped;
                // Computed controls keep their own unit and do not follow the display unit.
                if (ntbs != null && ntbs.Shape != OBControlShape.Computed)
                    ntbs.DisplayUnit = displayUnit;
            }

            // The range tooltip must follow the same unit, so the shown limits match the values
            // being entered.
            validRangeToolTip.MyUnit = displayUnit;
        }

        #endregion  Job Data methods

        #region Now for something completly different. More control-related stuff

        #region Initialization
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.obFlipPanel = new MELTAZA.ELNOREN.Forms.Controls.OBFlipPanel();
            this.optSideRight = new System.Windows.Forms.RadioButton();
            this.optSideLeft = new System.Windows.Forms.RadioButton();
            this.ttMeasurement = new System.Windows.Forms.ToolTip(this.components);
            this.validRangeToolTip = new MELTAZA.ELNOREN.Forms.Controls.ValidRangeToolTip();
            ((System.ComponentModel.ISupportInitialize)(this.obFlipPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // obFlipPanel
            // 
            this.obFlipPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.obFlipPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obFlipPanel.Flip = MELTAZA.ELNOREN.Forms.Controls.FlipStatus.LeftPrimary;
            this.obFlipPanel.LeftImage = null;
            this.obFlipPanel.Location = new System.Drawing.Point(0, 0);
            this.obFlipPanel.Name = "obFlipPanel";
            this.obFlipPanel.RightImage = null;
            this.obFlipPanel.Size = new System.Drawing.Size(430, 344);
            this.obFlipPanel.TabIndex = 0;
            // 
            // optSideRight
            // 
            this.optSideRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.optSideRight.AutoCheck = false;
            this.optSideRight.AutoSize = true;
            this.optSideRight.Location = new System.Drawing.Point(91, 18);
            this.optSideRight.Name = "optSideRight";
            this.optSideRight.Size = new System.Drawing.Size(95, 19);
            this.optSideRight.TabIndex = 1;
            this.optSideRight.TabStop = true;
            this.optSideRight.Text = "radioButton1";
            this.optSideRight.UseVisualStyleBackColor = true;
            this.optSideRight.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // optSideLeft
            // 
            this.optSideLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.optSideLeft.AutoCheck = false;
            this.optSideLeft.AutoSize = true;
            this.optSideLeft.Location = new System.Drawing.Point(253, 18);
            this.optSideLeft.Name = "optSideLeft";
            this.optSideLeft.Size = new System.Drawing.Size(95, 19);
            this.optSideLeft.TabIndex = 2;
            this.optSideLeft.TabStop = true;
            this.optSideLeft.Text = "radioButton2";
            this.optSideLeft.UseVisualStyleBackColor = true;
            this.optSideLeft.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // validRangeToolTip
            // 
            this.validRangeToolTip.Controls = null;
            this.validRangeToolTip.MyUnit = MELTAZA.ELNOREN.MeasurementUnit.CENTIMETER;
            // 
            // SpecForm
            // 
            this.Controls.Add(this.optSideLeft);
            this.Controls.Add(this.optSideRight);
            this.Controls.Add(this.obFlipPanel);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "SpecForm";
            this.Size = new System.Drawing.Size(430, 344);
            ((System.ComponentModel.ISupportInitialize)(this.obFlipPanel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Initialization

        #region Control values to job data

        /// <summary>
        /// Copies local control values into appropriate database job fields.
        /// Does error checking for a general case (i.e. No Value given).
        /// Spec form specific error checking must be apphenned to the return
        /// value of this method.
        /// Expects client name in the FieldName property of the control
        /// as shown in the DB.
        /// </summary>
        /// <param name="controls">The form controls to retrieve the values from</param>
        /// <param name="success">the running success of the command</param>
        /// <returns>Is false if one or more local control values failed to be converted to job values</returns>
        public bool ControlValuesToJobData(Control.ControlCollection controls, bool success)
        {
            string myFieldName = String.Empty;
           
            foreach (object o in controls)
            {
                NumTextBoxShaped ntb = o as NumTextBoxShaped;
                if ( ntb != null )
                {
                    myFieldName = GetOldFieldName(ntb.FieldName);
                    // A value is written only when the control maps to a field name, holds text
                    // and is visible. Hidden controls therefore never write a value, even if their
                    // text is filled in.
                    if ( myFieldName.Length > 0 && ntb.Text.Length > 0 && ntb.Visible )  // Only if there is a value for this job parameter and the job can have this parameter
                    {
                        double myValue = DBUtilities.ConvertToDouble(ntb.Text);

                        // Only positive numbers are stored without further checks. Zero and
                        // negative results fall through to the zero handling below.
                        if ( myValue > 0 )
                        {
                            // The &= keeps the running result false once any earlier write has
                            // failed. A later success cannot reset it.
                            success &= SetJobValue(myFieldName, myValue);
                        }
                        else
                        {
                            // Zero is stored only when the control allows zero. A negative value,
                            // or zero where zero is not allowed, is deleted rather than stored.
                            if ( myValue == 0 && ntb.AllowZeroValue == true )
                            {
                                success &= SetJobValue(myFieldName, myValue);
                            }
                            else
                            {                               
                                // The stored value is removed, so a stored 0 is never used to mean
                                // "not given".
                                MyDataBlob.DeleteJobValue(myFieldName);             // 0 does NOT mean not specified !!
                                // The text is cleared as well, so the form no longer shows a value
                                // that was not saved.
                                ntb.Text=string.Empty;                              // reset (not possible or not needed)
                            }
                        }
                    }
                    else           // Ok... delete for new values (Order for updated value etc)
                    {
                        // Every control that is skipped above has its job value removed. An
                        // emptied or hidden field drops any value stored earlier instead of
                        // keeping it.
                        MyDataBlob.DeleteJobValue(myFieldName);    
                    }
                }

            }
            return success;
        }
        #endregion Control values to job data

        #region job data to control values
        /// <summary>
        /// Transfers spec values in database into the local controls.
        /// Relies on the FieldName property to hold the field name.
        /// </summary>
        /// <param name="controls">collection of controls to get values for</param>
        /// <param name="success">running success of the get job hierarchy data</param>
        /// <returns>Is false if one or more local control values failed to be loaded</returns>
        public bool JobDataToControlValues(Control.ControlCollection controls, bool success)
        {
            string myFieldName = String.Empty;
            if ( MyDataBlob != null )
            {
                foreach (object o in controls)
                {
                    NumTextBoxShaped ntb = o as NumTextBoxShaped;
                    if ( ntb != null )
                    {
                        // The text is cleared first, so a field with no stored value, or with a
                        // value that is neither double nor int, shows empty instead of keeping old
                        // text.
                        ntb.Text = String.Empty;                     // default used in case nothing is available
                        if ( ntb.FieldName.Length > 0 )               // control has field name assigned
                        {
                            myFieldName = GetOldFieldName(ntb.FieldName);
                            object val = MyDataBlob.GetJobValue(myFieldName);
                            // Only double and int values are shown. Any other stored type leaves
                            // the field empty.
                            if ( val is double )
                            {
                                ntb.Text = ((double)val).ToString();
                            }
                            else
                            {
                                if ( val is int )
                                {
                                    ntb.Text = ((int)val).ToString();
                                }
                            }
                        }
                    }
                }
            }
            return success;
        }
        #endregion

        #region property compatibility helpers

        /// <summary>
        /// Determines the right database side field name for a given client 
        /// depending on the property compatibility setting.
        /// </summary>
        /// <param name="fieldName">Name as delivered by the editor to a client</param>
        /// <returns>fieldName as expected in the database</returns>
        protected string GetNewFieldName(string fieldName)
        {
            string retVal = fieldName;
            // With compatibility off, the name is returned unchanged.
            if (usePropertyCompatibility )
            {
                // The name converter is created only when first needed, and only while
                // compatibility is on.
                if ( pnc == null )
                {
                    pnc = new PropNameComp("LLPros");
                }

                retVal = pnc.GetNewName(fieldName);
            }
            return retVal;
        }

        /// <summary>
        /// Determines the right database side field name for a given client 
        /// depending on the property compatibility setting.
        /// </summary>
        /// <param name="fieldName">Name as delivered by the editor to a client</param>
        /// <returns>fieldName as expected in the database</returns>
        protected string GetOldFieldName(string fieldName)
        {
            string retVal = fieldName;
            // Reading and writing both use this mapping, so database field names stay the same in
            // both directions.
            if (usePropertyCompatibility)
            {
                if (pnc == null)
                {
                    pnc = new PropNameComp("LLPros");
                }
                retVal = pnc.GetOldName(fieldName);
            }
            return retVal;
        }



        #endregion  property compatibility helpers

        #region input processing helpers

        /// <summary>
        /// Creates a consistent formating of error messages about users wrong input
        /// based on message id and the field name of the offending input control.
        /// </summary>
        /// <param name="msgId">The message id of the translation</param>
        /// <param name="displayName">The name of the offendning field/control</param>
        /// <returns>formatted message</returns>
        protected string InvalidElementMsg(int msgId, string displayName)
        {
            // The translated text must contain %field%; otherwise the field name is not inserted.
            string errMsg = GetTranslation(msgId, "Please enter a valid value for %field%.");
            return errMsg.Replace("%field%", displayName);
        }

        protected bool StrEq(string s1, string s2)
        {
            bool result = false;
            // This is a case-insensitive comparison under the invariant culture. For example,
            // "Length" and "LENGTH" count as equal.
            if (String.Compare(s1, s2, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                result = true;
            }
            return result;
        }

        #endregion

        #region control input validation related stuff

        /// <summary>
        /// Loops over the given control collection looking for mandatory fields that are empty or
        /// have been filled with invalid values. Adds invalid controls to the invalid element 
        /// collecition.
        /// </summary>
        /// <param name="ctrlCollection">the controls to view</param>
        /// <param name="invControls">the collection of invalid controls to add new ones to</param>
        /// <param name="vs">the current global validation status</param>
        /// <returns>the new global validation status considering the new invalid controls</returns>
        protected ValidStatus ValidateControls(Control.ControlCollection ctrlCollection, IInvalidElementCollection invControls, ValidStatus vs )
        {
            ValidStatus result = vs;
            ValidStatus vsInvalid = ValidStatus.OK;
            ValidStatus vsMissing = ValidStatus.OK;
            // Without a data blob or a target collection, nothing is checked and the result stays
            // the status given.
            if ( MyDataBlob != null && invControls != null)
            {
                foreach (object o in ctrlCollection)
                {
                    NumTextBoxShaped ntb = o as NumTextBoxShaped;
                    if (ntb != null)
                    {
                        String defaultTranslation = "Please enter a valid value for " + ntb.FieldName + ".";
                        // A required field that is empty counts as Invalid, not Missing.
                        if (ntb.Text.Length == 0 && ntb.IsRequired)
                        {
                            invControls.AddInvalidElement(ntb, GetTranslation(ntb.IsRequiredTextId, defaultTranslation), ValidStatus.Invalid);
                            vsInvalid = ValidStatus.Invalid;
                        }
                        else
                        {
                            // Text that is present but fails the control's own check is also
                            // Invalid.
                            if ( ntb.Text.Length > 0)
                            {
                                if (!ntb.ValueValid)
                                {
                                    invControls.AddInvalidElement(ntb, GetTranslation(ntb.IsRequiredTextId, defaultTranslation), ValidStatus.Invalid);
                                    vsInvalid = ValidStatus.Invalid;
                                }
                            }
                            else
                            {
                                // This branch is reached only when the text is empty and the field
                                // is not required. That case is reported as Missing.
                                if (ntb.Text.Length == 0)
                                {
                                    invControls.AddInvalidElement(ntb, GetTranslation(ntb.IsRequiredTextId, defaultTranslation), ValidStatus.Missing);
                                    vsMissing = ValidStatus.Missing;
                                }
                            }
                        }
                    }
                }
            }
            // Invalid takes priority over Missing, and neither lowers the status given. That status
            // is returned when no control added an entry.
            if ( vsInvalid == ValidStatus.Invalid )
            {
                result = vsInvalid;
            }
            else
            {
                if ( vsMissing == ValidStatus.Missing && result != ValidStatus.Invalid )
                {
                    result = vsMissing;
                }
            }
            return result;
        }

        #endregion  control input validation related stuff

        #region misc

        /// <summary>
        /// Traverse all controls of this editor and sets their values to the default
        /// </summary>
        protected virtual void ClearControlValues( string defaultValue )
        {
            // Only number boxes directly on the flip panel are reset. Stored job values stay as
            // they are until the next transfer.
            foreach (object o in obFlipPanel.Controls)
            {
                NumTextBoxShaped ntb = o as NumTextBoxShaped;
                if ( ntb != null )
                {
                    ntb.Text = defaultValue;
                }
            }
        }

        protected virtual void FirstRdButtonClicked()
        {
            // The flip happens only while the right option is checked. Overrides that change the
            // check state first can stop it.
            if (optSideRight.Checked)
            {
                obFlipPanel.Flip = FlipStatus.RightPrimary;
            }
        }

        protected virtual void SecondRdButtonClicked()
        {
            if (optSideLeft.Checked)
            {
                obFlipPanel.Flip = FlipStatus.LeftPrimary;
            }
        }

        /// <summary>
        /// The length limit applies to the typed text, not to the size of the number.
        /// </summary>
        protected virtual void SetMaxInputLength(int maxLength)
        {
            foreach (object o in obFlipPanel.Controls)
            {
                NumTextBoxShaped ntb = o as NumTextBoxShaped;
                if (ntb != null)
                {
                    ntb.MaxLength = maxLength;
                }
            }
        }
        #endregion
        #endregion
    }
}
