/*
 * Builds a form of nine numeric millimetre boxes and six labels on a flip panel with left and
 * right images, plus the right and left side options. The constructor builds the controls, then
 * resets their values and limits their input. Field transfer to and from MyDataBlob is left to the
 * base form; both overrides add only the side choice through AmputationSide. Validation runs on
 * the panel's boxes after the data has been transferred.
 */
using MELTAZA.ELNOREN.Forms;
using MELTAZA.ELNOREN.Forms.Controls;

namespace MELTAZA.ELNOREN.Editors
{
    public class LLOrthoFo : SpecForm
    {
        private System.ComponentModel.IContainer components;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped1;
        private MELTAZA.ELNOREN.Forms.Controls.OBLabel lblLateral2;
        private MELTAZA.ELNOREN.Forms.Controls.OBLabel lblMedial1;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped9;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped8;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped7;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped6;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped5;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped4;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped3;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped2;
        private MELTAZA.ELNOREN.Forms.Controls.OBLabel lblHeelRaise;
        private MELTAZA.ELNOREN.Forms.Controls.OBLabel lblJointRaise;
        private MELTAZA.ELNOREN.Forms.Controls.OBLabel lblMedial2;
        private MELTAZA.ELNOREN.Forms.Controls.OBLabel lblLateral1;

        #region Initialization

        public LLOrthoFo()
        {
            // Layout is suspended while the controls are built and reset, so it runs once at
            // ResumeLayout.
            SuspendLayout();

            InitializeComponent();

            // InitializeComponent gives each box sample text such as "41"; this call comes after
            // it so that it acts on the finished controls.
            ClearControlValues(string.Empty);

            // These calls follow InitializeComponent, which sets AllowOnlyNumbers false and
            // MaxLength 32767 on each box; made earlier, those designer values would be applied
            // after them.
            AllowOnlyNumbers(true);
            SetMaxInputLength(5);

            ResumeLayout();
        }

        /// <summary>
        /// returns this forms data file name
        /// </summary>
        protected override string TextDBFilename
        {
            get { return "LLOrthoSpecification.dat"; }
        }

        #endregion

        #region UI Translations

        /// <summary>
        /// translate any screen text using the languague translation object
        /// </summary>
        protected override void TranslateUI()
        {
            base.TranslateUI();

            // Both Lateral labels use id 10011 and both Medial labels use 10012, so one
            // translation entry feeds each pair.
            optSideRight.Text = GetTranslation(10001L, "right");
            optSideLeft.Text = GetTranslation(10000L, "left");

            lblLateral1.Text = GetTranslation(10011L, "Lateral");
            lblLateral2.Text = GetTranslation(10011L, "Lateral");
            lblMedial1.Text = GetTranslation(10012L, "Medial");
            lblMedial2.Text = GetTranslation(10012L, "Medial");
            lblHeelRaise.Text = GetTranslation(10013L, "Heel; raise");
            lblJointRaise.Text = GetTranslation(10014L, "Joint; raise");
        }

        #endregion

        /// <summary>
        /// Transfers data from the screen controls to the MyDataBlob object
        /// </summary>
        /// <returns></returns>
        public override bool ControlValuesToJobData()
        {
            // The base result is not used; this override returns true in every case.
            base.ControlValuesToJobData();

            if (MyDataBlob != null)
            {
                // The side choice is stored only when a blob exists, after the base transfer.
                AmputationSide.AmputationSideGet(base.MyDataBlob, optSideRight, optSideLeft);
            }

            return true;
        }

        /// <summary>
        /// Transfers Data from the MyDataBlob object to the screen controls
        /// </summary>
        /// <returns></returns>
        public override bool JobDataToControlValues()
        {
            base.JobDataToControlValues();

            if (MyDataBlob != null)
            {
                // The flip panel is passed along with the two options; its LeftImage and
                // RightImage are set in InitializeComponent.
                AmputationSide.AmputationSideSet(base.MyDataBlob, optSideRight, optSideLeft, this.obFlipPanel);
            }

            return true;
        }

        /// <summary>
        /// Adds every required numeric field of the panel that is left empty to the invalid element collection.
        /// Assumes ControlValuesToJobData has been called to transfer data from the UI controls to the MyDataBlob object
        /// </summary>
        /// <returns>the validation status returned by the base form</returns>
        public override ValidStatus ControlValuesValid(Forms.IInvalidElementCollection controls)
        {
            ValidStatus valid = base.ControlValuesValid(controls);

            if ((this.MyDataBlob != null) && (controls != null))
            {
                // Only direct children of obFlipPanel are checked; labels fail the cast and are
                // skipped. For example, an empty box with IsRequired true adds one invalid
                // element, while "0" passes because only the text length is tested. The returned
                // status is still the base result.
                foreach (System.Windows.Forms.Control control in this.obFlipPanel.Controls)
                {
                    NumTextBoxShaped shaped = control as NumTextBoxShaped;

                    // make sure the control exists and the field is not empty
                    if ((shaped != null) && (shaped.Text.Length == 0) && shaped.IsRequired == true)
                    {
                        controls.AddInvalidElement(shaped, "Please enter a valid value.");
                    }
                }
            }

            return valid;
        }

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
        /// Loads the panel's three images by key from the form's resources. It places the boxes
        /// with TabIndex 0 to 8 and the labels after them. The panel and the form are both 776 by
        /// 645, and only box 7 sets a Shape.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LLOrthoFo));
            this.NumTextBoxShaped1 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.NumTextBoxShaped2 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.NumTextBoxShaped3 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.NumTextBoxShaped4 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.NumTextBoxShaped5 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.NumTextBoxShaped6 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.NumTextBoxShaped7 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.NumTextBoxShaped8 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.NumTextBoxShaped9 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.lblMedial1 = new MELTAZA.ELNOREN.Forms.Controls.OBLabel();
            this.lblLateral2 = new MELTAZA.ELNOREN.Forms.Controls.OBLabel();
            this.lblLateral1 = new MELTAZA.ELNOREN.Forms.Controls.OBLabel();
            this.lblMedial2 = new MELTAZA.ELNOREN.Forms.Controls.OBLabel();
            this.lblJointRaise = new MELTAZA.ELNOREN.Forms.Controls.OBLabel();
            this.lblHeelRaise = new MELTAZA.ELNOREN.Forms.Controls.OBLabel();
            this.obFlipPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // obFlipPanel
            // 
            this.obFlipPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.BackgroundImage")));
            this.obFlipPanel.Controls.Add(this.lblHeelRaise);
            this.obFlipPanel.Controls.Add(this.lblJointRaise);
            this.obFlipPanel.Controls.Add(this.lblMedial2);
            this.obFlipPanel.Controls.Add(this.lblLateral1);
            this.obFlipPanel.Controls.Add(this.lblLateral2);
            this.obFlipPanel.Controls.Add(this.lblMedial1);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped9);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped8);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped7);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped6);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped5);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped4);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped3);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped2);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped1);
            this.obFlipPanel.LeftImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.LeftImage")));
            this.obFlipPanel.RightImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.RightImage")));
            this.obFlipPanel.Size = new System.Drawing.Size(776, 645);
            // 
            // optSideLeft
            // 
            this.optSideLeft.Location = new System.Drawing.Point(486, 18);
            this.optSideLeft.Size = new System.Drawing.Size(39, 17);
            this.optSideLeft.Text = "left";
            // 
            // optSideRight
            // 
            this.optSideRight.Location = new System.Drawing.Point(229, 18);
            this.optSideRight.Size = new System.Drawing.Size(45, 17);
            this.optSideRight.Text = "right";
            // 
            // NumTextBoxShaped1
            // 
            this.NumTextBoxShaped1.AllowOnlyNumbers = false;
            this.NumTextBoxShaped1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped1.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped1.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped1.DisplayName = null;
            this.NumTextBoxShaped1.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.eMM;
            this.NumTextBoxShaped1.FieldName = "CoPFootLevelMedialAtBall";
            this.NumTextBoxShaped1.IsRequiredTextId = -1;
            this.NumTextBoxShaped1.Location = new System.Drawing.Point(630, 237);
            this.NumTextBoxShaped1.MaxLength = 32767;
            this.NumTextBoxShaped1.MaxValue = int.MaxValue;
            this.NumTextBoxShaped1.MinValue = 0;
            this.NumTextBoxShaped1.Name = "NumTextBoxShaped1";
            this.NumTextBoxShaped1.OldText = "";
            this.NumTextBoxShaped1.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped1.TabIndex = 0;
            this.NumTextBoxShaped1.Text = "41";
            this.NumTextBoxShaped1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped2
            // 
            this.NumTextBoxShaped2.AllowOnlyNumbers = false;
            this.NumTextBoxShaped2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped2.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped2.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped2.DisplayName = null;
            this.NumTextBoxShaped2.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.eMM;
            this.NumTextBoxShaped2.FieldName = "CoPFootLevelLateralAtBall";
            this.NumTextBoxShaped2.IsRequiredTextId = -1;
            this.NumTextBoxShaped2.Location = new System.Drawing.Point(574, 237);
            this.NumTextBoxShaped2.MaxLength = 32767;
            this.NumTextBoxShaped2.MaxValue = int.MaxValue;
            this.NumTextBoxShaped2.MinValue = 0;
            this.NumTextBoxShaped2.Name = "NumTextBoxShaped2";
            this.NumTextBoxShaped2.OldText = "";
            this.NumTextBoxShaped2.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped2.TabIndex = 1;
            this.NumTextBoxShaped2.Text = "42";
            this.NumTextBoxShaped2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped3
            // 
            this.NumTextBoxShaped3.AllowOnlyNumbers = false;
            this.NumTextBoxShaped3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped3.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped3.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped3.DisplayName = null;
            this.NumTextBoxShaped3.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.eMM;
            this.NumTextBoxShaped3.FieldName = "CoPToeSpring";
            this.NumTextBoxShaped3.IsRequiredTextId = -1;
            this.NumTextBoxShaped3.Location = new System.Drawing.Point(602, 262);
            this.NumTextBoxShaped3.MaxLength = 32767;
            this.NumTextBoxShaped3.MaxValue = int.MaxValue;
            this.NumTextBoxShaped3.MinValue = 0;
            this.NumTextBoxShaped3.Name = "NumTextBoxShaped3";
            this.NumTextBoxShaped3.OldText = "";
            this.NumTextBoxShaped3.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped3.TabIndex = 2;
            this.NumTextBoxShaped3.Text = "68";
            this.NumTextBoxShaped3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped4
            // 
            this.NumTextBoxShaped4.AllowOnlyNumbers = false;
            this.NumTextBoxShaped4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped4.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped4.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped4.DisplayName = null;
            this.NumTextBoxShaped4.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.eMM;
            this.NumTextBoxShaped4.FieldName = "CoPFootLevelMedialAtHeel";
            this.NumTextBoxShaped4.IsRequiredTextId = -1;
            this.NumTextBoxShaped4.Location = new System.Drawing.Point(160, 237);
            this.NumTextBoxShaped4.MaxLength = 32767;
            this.NumTextBoxShaped4.MaxValue = int.MaxValue;
            this.NumTextBoxShaped4.MinValue = 0;
            this.NumTextBoxShaped4.Name = "NumTextBoxShaped4";
            this.NumTextBoxShaped4.OldText = "";
            this.NumTextBoxShaped4.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped4.TabIndex = 3;
            this.NumTextBoxShaped4.Text = "43";
            this.NumTextBoxShaped4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped5
            // 
            this.NumTextBoxShaped5.AllowOnlyNumbers = false;
            this.NumTextBoxShaped5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped5.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped5.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped5.DisplayName = null;
            this.NumTextBoxShaped5.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.eMM;
            this.NumTextBoxShaped5.FieldName = "CoPFootLevelLateralAtHeel";
            this.NumTextBoxShaped5.IsRequiredTextId = -1;
            this.NumTextBoxShaped5.Location = new System.Drawing.Point(104, 237);
            this.NumTextBoxShaped5.MaxLength = 32767;
            this.NumTextBoxShaped5.MaxValue = int.MaxValue;
            this.NumTextBoxShaped5.MinValue = 0;
            this.NumTextBoxShaped5.Name = "NumTextBoxShaped5";
            this.NumTextBoxShaped5.OldText = "";
            this.NumTextBoxShaped5.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped5.TabIndex = 4;
            this.NumTextBoxShaped5.Text = "44";
            this.NumTextBoxShaped5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped6
            // 
            this.NumTextBoxShaped6.AllowOnlyNumbers = false;
            this.NumTextBoxShaped6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped6.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped6.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped6.DisplayName = null;
            this.NumTextBoxShaped6.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.eMM;
            this.NumTextBoxShaped6.FieldName = "CoPHeelSpring";
            this.NumTextBoxShaped6.IsRequiredTextId = -1;
            this.NumTextBoxShaped6.Location = new System.Drawing.Point(131, 262);
            this.NumTextBoxShaped6.MaxLength = 32767;
            this.NumTextBoxShaped6.MaxValue = int.MaxValue;
            this.NumTextBoxShaped6.MinValue = 0;
            this.NumTextBoxShaped6.Name = "NumTextBoxShaped6";
            this.NumTextBoxShaped6.OldText = "";
            this.NumTextBoxShaped6.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped6.TabIndex = 5;
            this.NumTextBoxShaped6.Text = "69";
            this.NumTextBoxShaped6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped7
            // 
            this.NumTextBoxShaped7.AllowOnlyNumbers = false;
            this.NumTextBoxShaped7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped7.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped7.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped7.DisplayName = null;
            this.NumTextBoxShaped7.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.eMM;
            this.NumTextBoxShaped7.FieldName = "LLOrthFootML";
            this.NumTextBoxShaped7.IsRequiredTextId = -1;
            this.NumTextBoxShaped7.Location = new System.Drawing.Point(417, 389);
            this.NumTextBoxShaped7.MaxLength = 32767;
            this.NumTextBoxShaped7.MaxValue = int.MaxValue;
            this.NumTextBoxShaped7.MinValue = 0;
            this.NumTextBoxShaped7.Name = "NumTextBoxShaped7";
            this.NumTextBoxShaped7.OldText = "";
            this.NumTextBoxShaped7.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.eBlueTriangle;
            this.NumTextBoxShaped7.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped7.TabIndex = 6;
            this.NumTextBoxShaped7.Text = "19";
            this.NumTextBoxShaped7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped8
            // 
            this.NumTextBoxShaped8.AllowOnlyNumbers = false;
            this.NumTextBoxShaped8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped8.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped8.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped8.DisplayName = null;
            this.NumTextBoxShaped8.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.eMM;
            this.NumTextBoxShaped8.FieldName = "LLOrthFootHeelToBall";
            this.NumTextBoxShaped8.IsRequiredTextId = -1;
            this.NumTextBoxShaped8.Location = new System.Drawing.Point(306, 471);
            this.NumTextBoxShaped8.MaxLength = 32767;
            this.NumTextBoxShaped8.MaxValue = int.MaxValue;
            this.NumTextBoxShaped8.MinValue = 0;
            this.NumTextBoxShaped8.Name = "NumTextBoxShaped8";
            this.NumTextBoxShaped8.OldText = "";
            this.NumTextBoxShaped8.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped8.TabIndex = 7;
            this.NumTextBoxShaped8.Text = "45";
            this.NumTextBoxShaped8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped9
            // 
            this.NumTextBoxShaped9.AllowOnlyNumbers = false;
            this.NumTextBoxShaped9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped9.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped9.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped9.DisplayName = null;
            this.NumTextBoxShaped9.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.eMM;
            this.NumTextBoxShaped9.FieldName = "LLOrthFootHeelToToe";
            this.NumTextBoxShaped9.IsRequiredTextId = -1;
            this.NumTextBoxShaped9.Location = new System.Drawing.Point(461, 496);
            this.NumTextBoxShaped9.MaxLength = 32767;
            this.NumTextBoxShaped9.MaxValue = int.MaxValue;
            this.NumTextBoxShaped9.MinValue = 0;
            this.NumTextBoxShaped9.Name = "NumTextBoxShaped9";
            this.NumTextBoxShaped9.OldText = "";
            this.NumTextBoxShaped9.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped9.TabIndex = 8;
            this.NumTextBoxShaped9.Text = "37";
            this.NumTextBoxShaped9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMedial1
            // 
            this.lblMedial1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMedial1.BackColor = System.Drawing.Color.Transparent;
            this.lblMedial1.Location = new System.Drawing.Point(152, 214);
            this.lblMedial1.MinFontSize = 7F;
            this.lblMedial1.Name = "lblMedial1";
            this.lblMedial1.Size = new System.Drawing.Size(56, 18);
            this.lblMedial1.TabIndex = 9;
            this.lblMedial1.Text = "Medial";
            this.lblMedial1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblLateral2
            // 
            this.lblLateral2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLateral2.BackColor = System.Drawing.Color.Transparent;
            this.lblLateral2.Location = new System.Drawing.Point(564, 215);
            this.lblLateral2.MinFontSize = 7F;
            this.lblLateral2.Name = "lblLateral2";
            this.lblLateral2.Size = new System.Drawing.Size(57, 18);
            this.lblLateral2.TabIndex = 10;
            this.lblLateral2.Text = "Lateral";
            this.lblLateral2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblLateral1
            // 
            this.lblLateral1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLateral1.BackColor = System.Drawing.Color.Transparent;
            this.lblLateral1.Location = new System.Drawing.Point(97, 214);
            this.lblLateral1.MinFontSize = 7F;
            this.lblLateral1.Name = "lblLateral1";
            this.lblLateral1.Size = new System.Drawing.Size(56, 18);
            this.lblLateral1.TabIndex = 11;
            this.lblLateral1.Text = "Lateral";
            this.lblLateral1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMedial2
            // 
            this.lblMedial2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMedial2.BackColor = System.Drawing.Color.Transparent;
            this.lblMedial2.Location = new System.Drawing.Point(622, 216);
            this.lblMedial2.MinFontSize = 7F;
            this.lblMedial2.Name = "lblMedial2";
            this.lblMedial2.Size = new System.Drawing.Size(56, 18);
            this.lblMedial2.TabIndex = 12;
            this.lblMedial2.Text = "Medial";
            this.lblMedial2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblJointRaise
            // 
            this.lblJointRaise.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblJointRaise.AutoSizeFontToFit = true;
            this.lblJointRaise.BackColor = System.Drawing.Color.Transparent;
            this.lblJointRaise.Location = new System.Drawing.Point(574, 196);
            this.lblJointRaise.MinFontSize = 7F;
            this.lblJointRaise.Name = "lblJointRaise";
            this.lblJointRaise.Size = new System.Drawing.Size(96, 18);
            this.lblJointRaise.TabIndex = 13;
            this.lblJointRaise.Text = "Joint; raise";
            this.lblJointRaise.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblHeelRaise
            // 
            this.lblHeelRaise.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblHeelRaise.AutoSizeFontToFit = true;
            this.lblHeelRaise.BackColor = System.Drawing.Color.Transparent;
            this.lblHeelRaise.Location = new System.Drawing.Point(104, 196);
            this.lblHeelRaise.MinFontSize = 7F;
            this.lblHeelRaise.Name = "lblHeelRaise";
            this.lblHeelRaise.Size = new System.Drawing.Size(96, 18);
            this.lblHeelRaise.TabIndex = 14;
            this.lblHeelRaise.Text = "Heel; raise";
            this.lblHeelRaise.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LLOrthoFo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "LLOrthoFo";
            this.Size = new System.Drawing.Size(776, 645);
            this.obFlipPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
