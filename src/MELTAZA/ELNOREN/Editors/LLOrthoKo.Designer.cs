using System.ComponentModel;
namespace MELTAZA.ELNOREN.Editors
{
    #region Designer generated code
	using MELTAZA.ELNOREN.Forms.Controls;
	using System.Windows.Forms;
	using System;
	using System.Drawing;

    public class LLOrthoKo : SpecForm
	{
		IContainer components;
		NumTextBoxShaped NumTextBoxShaped11;
		NumTextBoxShaped NumTextBoxShaped10;
		NumTextBoxShaped NumTextBoxShaped9;
		NumTextBoxShaped NumTextBoxShaped8;
		NumTextBoxShaped NumTextBoxShaped7;
		NumTextBoxShaped NumTextBoxShaped6;
		NumTextBoxShaped NumTextBoxShaped5;
		NumTextBoxShaped NumTextBoxShaped4;
		NumTextBoxShaped NumTextBoxShaped3;
		NumTextBoxShaped NumTextBoxShaped2;
		NumTextBoxShaped NumTextBoxShaped1;
		NumTextBoxShaped NumTextBoxShaped15;
		NumTextBoxShaped NumTextBoxShaped14;
		NumTextBoxShaped NumTextBoxShaped13;
		NumTextBoxShaped NumTextBoxShaped12;
		NumTextBoxShaped NumTextBoxShaped19;
		NumTextBoxShaped NumTextBoxShaped18;
		NumTextBoxShaped NumTextBoxShaped17;
		NumTextBoxShaped NumTextBoxShaped16;
		NumTextBoxShaped NumTextBoxShaped38;
		NumTextBoxShaped NumTextBoxShaped37;
		NumTextBoxShaped NumTextBoxShaped23;
		NumTextBoxShaped NumTextBoxShaped22;
		NumTextBoxShaped NumTextBoxShaped21;
		NumTextBoxShaped NumTextBoxShaped20;
		NumTextBoxShaped NumTextBoxShaped36;
		NumTextBoxShaped NumTextBoxShaped24;

        public LLOrthoKo()
        {
            this.SuspendLayout();

            InitializeComponent();
            ClearControlValues(String.Empty);
            AllowOnlyNumbers(true);
            this.SetMaxInputLength(5);

            this.ResumeLayout();
		}

        #region File name
        protected override string TextDBFilename
        {
            get
            {
                return "LLOrthoSpecification.dat";
            }
        }
        #endregion

        // translate text
        protected override void TranslateUI()
        {
            base.TranslateUI();

            this.optSideRight.Text = GetTranslation(10001, "right");
            this.optSideLeft.Text = GetTranslation(10000, "left");
        }

        #region Validation
        public override MELTAZA.ELNOREN.Forms.ValidStatus ControlValuesValid(Forms.IInvalidElementCollection controls)
        {
            MELTAZA.ELNOREN.Forms.ValidStatus status = base.ControlValuesValid(controls);
            if (MyDataBlob != null && controls != null)
            {
                foreach (Control c in this.obFlipPanel.Controls)
                {
                    NumTextBoxShaped t = c as NumTextBoxShaped;
                    if (t != null && t.Text.Length == 0 && t.IsRequired)
                    {
                        controls.AddInvalidElement(t, "Please enter a valid value.");
                    }
                }
            }
            return status;
        }

        #endregion

        //Will set the value of the control using the DataValue..
        public override bool JobDataToControlValues()
        {
            //fill the base elements (focus)
            base.JobDataToControlValues();

            if (this.MyDataBlob != null)
            {
                AmputationSide.AmputationSideSet(base.MyDataBlob, optSideRight, optSideLeft, obFlipPanel);
            }
            return true;
        }

        //Will set the DataValue using the control's value..
        public override bool ControlValuesToJobData()
        {
            //pass the controls to the base elements (focus)
            base.ControlValuesToJobData();

            if (this.MyDataBlob != null)
            {
                AmputationSide.AmputationSideGet(base.MyDataBlob, optSideRight, optSideLeft);
            }

            return true;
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

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LLOrthoKo));
            this.NumTextBoxShaped15 = new NumTextBoxShaped();
            this.NumTextBoxShaped1 = new NumTextBoxShaped();
            this.NumTextBoxShaped2 = new NumTextBoxShaped();
            this.NumTextBoxShaped3 = new NumTextBoxShaped();
            this.NumTextBoxShaped4 = new NumTextBoxShaped();
            this.NumTextBoxShaped5 = new NumTextBoxShaped();
            this.NumTextBoxShaped6 = new NumTextBoxShaped();
            this.NumTextBoxShaped7 = new NumTextBoxShaped();
            this.NumTextBoxShaped8 = new NumTextBoxShaped();
            this.NumTextBoxShaped9 = new NumTextBoxShaped();
            this.NumTextBoxShaped10 = new NumTextBoxShaped();
            this.NumTextBoxShaped11 = new NumTextBoxShaped();
            this.NumTextBoxShaped12 = new NumTextBoxShaped();
            this.NumTextBoxShaped13 = new NumTextBoxShaped();
            this.NumTextBoxShaped14 = new NumTextBoxShaped();
            this.NumTextBoxShaped16 = new NumTextBoxShaped();
            this.NumTextBoxShaped17 = new NumTextBoxShaped();
            this.NumTextBoxShaped18 = new NumTextBoxShaped();
            this.NumTextBoxShaped19 = new NumTextBoxShaped();
            this.NumTextBoxShaped38 = new NumTextBoxShaped();
            this.NumTextBoxShaped37 = new NumTextBoxShaped();
            this.NumTextBoxShaped36 = new NumTextBoxShaped();
            this.NumTextBoxShaped20 = new NumTextBoxShaped();
            this.NumTextBoxShaped21 = new NumTextBoxShaped();
            this.NumTextBoxShaped22 = new NumTextBoxShaped();
            this.NumTextBoxShaped23 = new NumTextBoxShaped();
            this.NumTextBoxShaped24 = new NumTextBoxShaped();
            this.obFlipPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // obFlipPanel
            // 
            this.obFlipPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.BackgroundImage")));
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped24);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped23);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped22);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped21);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped20);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped36);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped37);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped38);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped19);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped18);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped17);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped16);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped14);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped13);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped12);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped11);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped10);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped9);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped8);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped7);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped6);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped5);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped4);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped3);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped2);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped1);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped15);
            this.obFlipPanel.LeftImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.LeftImage")));
            this.obFlipPanel.RightImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.RightImage")));
            this.obFlipPanel.Size = new System.Drawing.Size(776, 645);
            // 
            // optSideLeft
            // 
            this.optSideLeft.Location = new System.Drawing.Point(533, 18);
            this.optSideLeft.Size = new System.Drawing.Size(39, 17);
            this.optSideLeft.Text = "left";
            // 
            // optSideRight
            // 
            this.optSideRight.Location = new System.Drawing.Point(202, 18);
            this.optSideRight.Size = new System.Drawing.Size(45, 17);
            this.optSideRight.Text = "right";
            // 
            // NumTextBoxShaped15
            // 
            this.NumTextBoxShaped15.AllowOnlyNumbers = false;
            this.NumTextBoxShaped15.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped15.BackColor = SystemColors.Window;
            this.NumTextBoxShaped15.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped15.DisplayName = null;
            this.NumTextBoxShaped15.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped15.FieldName = "CoPDevicePaddingWidthAtTop";
            this.NumTextBoxShaped15.IsRequired = true;
            this.NumTextBoxShaped15.IsRequiredTextId = -1;
            this.NumTextBoxShaped15.Location = new Point(392, 177);
            this.NumTextBoxShaped15.MaxLength = 32767;
            this.NumTextBoxShaped15.MaxValue = 2147483647;
            this.NumTextBoxShaped15.MinValue = 0;
            this.NumTextBoxShaped15.Name = "NumTextBoxShaped15";
            this.NumTextBoxShaped15.OldText = "";
            this.NumTextBoxShaped15.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped15.TabIndex = 14;
            this.NumTextBoxShaped15.Text = "21";
            this.NumTextBoxShaped15.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped1
            // 
            this.NumTextBoxShaped1.AllowOnlyNumbers = false;
            this.NumTextBoxShaped1.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped1.BackColor = SystemColors.Window;
            this.NumTextBoxShaped1.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped1.DisplayName = null;
            this.NumTextBoxShaped1.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped1.FieldName = "CoPDeviceKneeToProximalEnd";
            this.NumTextBoxShaped1.IsRequiredTextId = -1;
            this.NumTextBoxShaped1.Location = new Point(262, 258);
            this.NumTextBoxShaped1.MaxLength = 32767;
            this.NumTextBoxShaped1.MaxValue = 2147483647;
            this.NumTextBoxShaped1.MinValue = 0;
            this.NumTextBoxShaped1.Name = "NumTextBoxShaped1";
            this.NumTextBoxShaped1.OldText = "";
            this.NumTextBoxShaped1.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped1.TabIndex = 15;
            this.NumTextBoxShaped1.Text = "26";
            this.NumTextBoxShaped1.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped2
            // 
            this.NumTextBoxShaped2.AllowOnlyNumbers = false;
            this.NumTextBoxShaped2.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped2.BackColor = SystemColors.Window;
            this.NumTextBoxShaped2.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped2.DisplayName = null;
            this.NumTextBoxShaped2.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped2.FieldName = "CoPDeviceAboveKneeLevel1";
            this.NumTextBoxShaped2.IsRequiredTextId = -1;
            this.NumTextBoxShaped2.Location = new Point(333, 279);
            this.NumTextBoxShaped2.MaxLength = 32767;
            this.NumTextBoxShaped2.MaxValue = 2147483647;
            this.NumTextBoxShaped2.MinValue = 0;
            this.NumTextBoxShaped2.Name = "NumTextBoxShaped2";
            this.NumTextBoxShaped2.OldText = "";
            this.NumTextBoxShaped2.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped2.TabIndex = 16;
            this.NumTextBoxShaped2.Text = "25";
            this.NumTextBoxShaped2.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped3
            // 
            this.NumTextBoxShaped3.AllowOnlyNumbers = false;
            this.NumTextBoxShaped3.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped3.BackColor = SystemColors.Window;
            this.NumTextBoxShaped3.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped3.DisplayName = null;
            this.NumTextBoxShaped3.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped3.FieldName = "CoPDeviceAboveKneeStrapWidth1";
            this.NumTextBoxShaped3.IsRequiredTextId = -1;
            this.NumTextBoxShaped3.Location = new Point(392, 225);
            this.NumTextBoxShaped3.MaxLength = 32767;
            this.NumTextBoxShaped3.MaxValue = 2147483647;
            this.NumTextBoxShaped3.MinValue = 0;
            this.NumTextBoxShaped3.Name = "NumTextBoxShaped3";
            this.NumTextBoxShaped3.OldText = "";
            this.NumTextBoxShaped3.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped3.TabIndex = 17;
            this.NumTextBoxShaped3.Text = "22";
            this.NumTextBoxShaped3.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped4
            // 
            this.NumTextBoxShaped4.AllowOnlyNumbers = false;
            this.NumTextBoxShaped4.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped4.BackColor = SystemColors.Window;
            this.NumTextBoxShaped4.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped4.DisplayName = null;
            this.NumTextBoxShaped4.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped4.FieldName = "CoPDeviceAboveKneeLevel2";
            this.NumTextBoxShaped4.IsRequiredTextId = -1;
            this.NumTextBoxShaped4.Location = new Point(392, 315);
            this.NumTextBoxShaped4.MaxLength = 32767;
            this.NumTextBoxShaped4.MaxValue = 2147483647;
            this.NumTextBoxShaped4.MinValue = 0;
            this.NumTextBoxShaped4.Name = "NumTextBoxShaped4";
            this.NumTextBoxShaped4.OldText = "";
            this.NumTextBoxShaped4.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped4.TabIndex = 18;
            this.NumTextBoxShaped4.Text = "24";
            this.NumTextBoxShaped4.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped5
            // 
            this.NumTextBoxShaped5.AllowOnlyNumbers = false;
            this.NumTextBoxShaped5.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped5.BackColor = SystemColors.Window;
            this.NumTextBoxShaped5.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped5.DisplayName = null;
            this.NumTextBoxShaped5.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped5.FieldName = "CoPDeviceAboveKneeStrapWidth2";
            this.NumTextBoxShaped5.IsRequiredTextId = -1;
            this.NumTextBoxShaped5.Location = new Point(392, 279);
            this.NumTextBoxShaped5.MaxLength = 32767;
            this.NumTextBoxShaped5.MaxValue = 2147483647;
            this.NumTextBoxShaped5.MinValue = 0;
            this.NumTextBoxShaped5.Name = "NumTextBoxShaped5";
            this.NumTextBoxShaped5.OldText = "";
            this.NumTextBoxShaped5.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped5.TabIndex = 19;
            this.NumTextBoxShaped5.Text = "23";
            this.NumTextBoxShaped5.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped6
            // 
            this.NumTextBoxShaped6.AllowOnlyNumbers = false;
            this.NumTextBoxShaped6.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped6.BackColor = SystemColors.Window;
            this.NumTextBoxShaped6.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped6.DisplayName = null;
            this.NumTextBoxShaped6.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped6.FieldName = "CoPDeviceLevelAtCalf";
            this.NumTextBoxShaped6.IsRequiredTextId = -1;
            this.NumTextBoxShaped6.Location = new Point(392, 368);
            this.NumTextBoxShaped6.MaxLength = 32767;
            this.NumTextBoxShaped6.MaxValue = 2147483647;
            this.NumTextBoxShaped6.MinValue = 0;
            this.NumTextBoxShaped6.Name = "NumTextBoxShaped6";
            this.NumTextBoxShaped6.OldText = "";
            this.NumTextBoxShaped6.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped6.TabIndex = 20;
            this.NumTextBoxShaped6.Text = "28";
            this.NumTextBoxShaped6.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped7
            // 
            this.NumTextBoxShaped7.AllowOnlyNumbers = false;
            this.NumTextBoxShaped7.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped7.BackColor = SystemColors.Window;
            this.NumTextBoxShaped7.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped7.DisplayName = null;
            this.NumTextBoxShaped7.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped7.FieldName = "CoPDeviceStrapWidthAtCalf";
            this.NumTextBoxShaped7.IsRequiredTextId = -1;
            this.NumTextBoxShaped7.Location = new Point(392, 398);
            this.NumTextBoxShaped7.MaxLength = 32767;
            this.NumTextBoxShaped7.MaxValue = 2147483647;
            this.NumTextBoxShaped7.MinValue = 0;
            this.NumTextBoxShaped7.Name = "NumTextBoxShaped7";
            this.NumTextBoxShaped7.OldText = "";
            this.NumTextBoxShaped7.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped7.TabIndex = 21;
            this.NumTextBoxShaped7.Text = "29";
            this.NumTextBoxShaped7.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped8
            // 
            this.NumTextBoxShaped8.AllowOnlyNumbers = false;
            this.NumTextBoxShaped8.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped8.BackColor = SystemColors.Window;
            this.NumTextBoxShaped8.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped8.DisplayName = null;
            this.NumTextBoxShaped8.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped8.FieldName = "CoPDeviceStrapWidthAtDistalEnd";
            this.NumTextBoxShaped8.IsRequiredTextId = -1;
            this.NumTextBoxShaped8.Location = new Point(392, 457);
            this.NumTextBoxShaped8.MaxLength = 32767;
            this.NumTextBoxShaped8.MaxValue = 2147483647;
            this.NumTextBoxShaped8.MinValue = 0;
            this.NumTextBoxShaped8.Name = "NumTextBoxShaped8";
            this.NumTextBoxShaped8.OldText = "";
            this.NumTextBoxShaped8.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped8.TabIndex = 22;
            this.NumTextBoxShaped8.Text = "30";
            this.NumTextBoxShaped8.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped9
            // 
            this.NumTextBoxShaped9.AllowOnlyNumbers = false;
            this.NumTextBoxShaped9.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped9.BackColor = SystemColors.Window;
            this.NumTextBoxShaped9.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped9.DisplayName = null;
            this.NumTextBoxShaped9.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped9.FieldName = "CoPDeviceLevelAtDistalEnd";
            this.NumTextBoxShaped9.IsRequiredTextId = -1;
            this.NumTextBoxShaped9.Location = new Point(333, 406);
            this.NumTextBoxShaped9.MaxLength = 32767;
            this.NumTextBoxShaped9.MaxValue = 2147483647;
            this.NumTextBoxShaped9.MinValue = 0;
            this.NumTextBoxShaped9.Name = "NumTextBoxShaped9";
            this.NumTextBoxShaped9.OldText = "";
            this.NumTextBoxShaped9.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped9.TabIndex = 23;
            this.NumTextBoxShaped9.Text = "31";
            this.NumTextBoxShaped9.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped10
            // 
            this.NumTextBoxShaped10.AllowOnlyNumbers = false;
            this.NumTextBoxShaped10.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped10.BackColor = SystemColors.Window;
            this.NumTextBoxShaped10.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped10.DisplayName = null;
            this.NumTextBoxShaped10.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped10.FieldName = "CoPMedialAtKnee";
            this.NumTextBoxShaped10.IsRequiredTextId = -1;
            this.NumTextBoxShaped10.Location = new Point(227, 330);
            this.NumTextBoxShaped10.MaxLength = 32767;
            this.NumTextBoxShaped10.MaxValue = 2147483647;
            this.NumTextBoxShaped10.MinValue = 0;
            this.NumTextBoxShaped10.Name = "NumTextBoxShaped10";
            this.NumTextBoxShaped10.OldText = "";
            this.NumTextBoxShaped10.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped10.TabIndex = 24;
            this.NumTextBoxShaped10.Text = "27";
            this.NumTextBoxShaped10.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped11
            // 
            this.NumTextBoxShaped11.AllowOnlyNumbers = false;
            this.NumTextBoxShaped11.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped11.BackColor = SystemColors.Window;
            this.NumTextBoxShaped11.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped11.DisplayName = null;
            this.NumTextBoxShaped11.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped11.FieldName = "CoPLateralAtKnee";
            this.NumTextBoxShaped11.IsRequiredTextId = -1;
            this.NumTextBoxShaped11.Location = new Point(227, 361);
            this.NumTextBoxShaped11.MaxLength = 32767;
            this.NumTextBoxShaped11.MaxValue = 2147483647;
            this.NumTextBoxShaped11.MinValue = 0;
            this.NumTextBoxShaped11.Name = "NumTextBoxShaped11";
            this.NumTextBoxShaped11.OldText = "";
            this.NumTextBoxShaped11.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped11.TabIndex = 25;
            this.NumTextBoxShaped11.Text = "33";
            this.NumTextBoxShaped11.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped12
            // 
            this.NumTextBoxShaped12.AllowOnlyNumbers = false;
            this.NumTextBoxShaped12.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped12.BackColor = SystemColors.Window;
            this.NumTextBoxShaped12.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped12.DisplayName = null;
            this.NumTextBoxShaped12.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped12.FieldName = "CoPDeviceTuberToDistalEnd";
            this.NumTextBoxShaped12.IsRequiredTextId = -1;
            this.NumTextBoxShaped12.Location = new Point(675, 347);
            this.NumTextBoxShaped12.MaxLength = 32767;
            this.NumTextBoxShaped12.MaxValue = 2147483647;
            this.NumTextBoxShaped12.MinValue = 0;
            this.NumTextBoxShaped12.Name = "NumTextBoxShaped12";
            this.NumTextBoxShaped12.OldText = "";
            this.NumTextBoxShaped12.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped12.TabIndex = 26;
            this.NumTextBoxShaped12.Text = "40";
            this.NumTextBoxShaped12.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped13
            // 
            this.NumTextBoxShaped13.AllowOnlyNumbers = false;
            this.NumTextBoxShaped13.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped13.BackColor = SystemColors.Window;
            this.NumTextBoxShaped13.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped13.DisplayName = null;
            this.NumTextBoxShaped13.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped13.FieldName = "LLOrthAboveKneeLevelProxKneeCentre1";
            this.NumTextBoxShaped13.IsRequiredTextId = -1;
            this.NumTextBoxShaped13.Location = new Point(650, 229);
            this.NumTextBoxShaped13.MaxLength = 32767;
            this.NumTextBoxShaped13.MaxValue = 2147483647;
            this.NumTextBoxShaped13.MinValue = 0;
            this.NumTextBoxShaped13.Name = "NumTextBoxShaped13";
            this.NumTextBoxShaped13.OldText = "";
            this.NumTextBoxShaped13.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped13.TabIndex = 27;
            this.NumTextBoxShaped13.Text = "3";
            this.NumTextBoxShaped13.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped14
            // 
            this.NumTextBoxShaped14.AllowOnlyNumbers = false;
            this.NumTextBoxShaped14.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped14.BackColor = SystemColors.Window;
            this.NumTextBoxShaped14.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped14.DisplayName = null;
            this.NumTextBoxShaped14.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped14.FieldName = "LLOrthAboveKneeLevelProxKneeCentre2";
            this.NumTextBoxShaped14.IsRequiredTextId = -1;
            this.NumTextBoxShaped14.Location = new Point(626, 271);
            this.NumTextBoxShaped14.MaxLength = 32767;
            this.NumTextBoxShaped14.MaxValue = 2147483647;
            this.NumTextBoxShaped14.MinValue = 0;
            this.NumTextBoxShaped14.Name = "NumTextBoxShaped14";
            this.NumTextBoxShaped14.OldText = "";
            this.NumTextBoxShaped14.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped14.TabIndex = 28;
            this.NumTextBoxShaped14.Text = "5";
            this.NumTextBoxShaped14.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped16
            // 
            this.NumTextBoxShaped16.AllowOnlyNumbers = false;
            this.NumTextBoxShaped16.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped16.BackColor = SystemColors.Window;
            this.NumTextBoxShaped16.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped16.DisplayName = null;
            this.NumTextBoxShaped16.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped16.FieldName = "LLOrthAboveKneeLevelProxKneeCentre3";
            this.NumTextBoxShaped16.IsRequiredTextId = -1;
            this.NumTextBoxShaped16.Location = new Point(602, 315);
            this.NumTextBoxShaped16.MaxLength = 32767;
            this.NumTextBoxShaped16.MaxValue = 2147483647;
            this.NumTextBoxShaped16.MinValue = 0;
            this.NumTextBoxShaped16.Name = "NumTextBoxShaped16";
            this.NumTextBoxShaped16.OldText = "";
            this.NumTextBoxShaped16.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped16.TabIndex = 29;
            this.NumTextBoxShaped16.Text = "7";
            this.NumTextBoxShaped16.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped17
            // 
            this.NumTextBoxShaped17.AllowOnlyNumbers = false;
            this.NumTextBoxShaped17.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped17.BackColor = SystemColors.Window;
            this.NumTextBoxShaped17.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped17.DisplayName = null;
            this.NumTextBoxShaped17.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped17.FieldName = "LLOrthBelowKneeLevelAtCalfDistKneeCentre";
            this.NumTextBoxShaped17.IsRequiredTextId = -1;
            this.NumTextBoxShaped17.Location = new Point(602, 381);
            this.NumTextBoxShaped17.MaxLength = 32767;
            this.NumTextBoxShaped17.MaxValue = 2147483647;
            this.NumTextBoxShaped17.MinValue = 0;
            this.NumTextBoxShaped17.Name = "NumTextBoxShaped17";
            this.NumTextBoxShaped17.OldText = "";
            this.NumTextBoxShaped17.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped17.TabIndex = 30;
            this.NumTextBoxShaped17.Text = "13";
            this.NumTextBoxShaped17.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped18
            // 
            this.NumTextBoxShaped18.AllowOnlyNumbers = false;
            this.NumTextBoxShaped18.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped18.BackColor = SystemColors.Window;
            this.NumTextBoxShaped18.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped18.DisplayName = null;
            this.NumTextBoxShaped18.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped18.FieldName = "LLOrthBelowKneeLevelDistKneeCentre2";
            this.NumTextBoxShaped18.IsRequiredTextId = -1;
            this.NumTextBoxShaped18.Location = new Point(650, 433);
            this.NumTextBoxShaped18.MaxLength = 32767;
            this.NumTextBoxShaped18.MaxValue = 2147483647;
            this.NumTextBoxShaped18.MinValue = 0;
            this.NumTextBoxShaped18.Name = "NumTextBoxShaped18";
            this.NumTextBoxShaped18.OldText = "";
            this.NumTextBoxShaped18.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped18.TabIndex = 31;
            this.NumTextBoxShaped18.Text = "15";
            this.NumTextBoxShaped18.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped19
            // 
            this.NumTextBoxShaped19.AllowOnlyNumbers = false;
            this.NumTextBoxShaped19.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped19.BackColor = SystemColors.Window;
            this.NumTextBoxShaped19.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped19.DisplayName = null;
            this.NumTextBoxShaped19.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped19.FieldName = "LLOrthBelowKneeLevelDistKneeCentre1";
            this.NumTextBoxShaped19.IsRequiredTextId = -1;
            this.NumTextBoxShaped19.Location = new Point(578, 359);
            this.NumTextBoxShaped19.MaxLength = 32767;
            this.NumTextBoxShaped19.MaxValue = 2147483647;
            this.NumTextBoxShaped19.MinValue = 0;
            this.NumTextBoxShaped19.Name = "NumTextBoxShaped19";
            this.NumTextBoxShaped19.OldText = "";
            this.NumTextBoxShaped19.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped19.TabIndex = 32;
            this.NumTextBoxShaped19.Text = "11";
            this.NumTextBoxShaped19.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped38
            // 
            this.NumTextBoxShaped38.AllowOnlyNumbers = false;
            this.NumTextBoxShaped38.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped38.BackColor = SystemColors.Window;
            this.NumTextBoxShaped38.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped38.DisplayName = null;
            this.NumTextBoxShaped38.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped38.FieldName = "CoPVarusValgusAtKnee";
            this.NumTextBoxShaped38.IsRequiredTextId = -1;
            this.NumTextBoxShaped38.Location = new Point(627, 347);
            this.NumTextBoxShaped38.MaxLength = 32767;
            this.NumTextBoxShaped38.MaxValue = 2147483647;
            this.NumTextBoxShaped38.MinValue = 0;
            this.NumTextBoxShaped38.Name = "NumTextBoxShaped38";
            this.NumTextBoxShaped38.OldText = "";
            this.NumTextBoxShaped38.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Exception;
            this.NumTextBoxShaped38.Size = new System.Drawing.Size(39, 19);
            this.NumTextBoxShaped38.TabIndex = 37;
            this.NumTextBoxShaped38.Text = "008";
            this.NumTextBoxShaped38.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped37
            // 
            this.NumTextBoxShaped37.AllowOnlyNumbers = false;
            this.NumTextBoxShaped37.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped37.BackColor = SystemColors.Window;
            this.NumTextBoxShaped37.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped37.DisplayName = null;
            this.NumTextBoxShaped37.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped37.FieldName = "LLOrthMLAtKneeCentre";
            this.NumTextBoxShaped37.IsRequiredTextId = -1;
            this.NumTextBoxShaped37.Location = new Point(532, 347);
            this.NumTextBoxShaped37.MaxLength = 32767;
            this.NumTextBoxShaped37.MaxValue = 2147483647;
            this.NumTextBoxShaped37.MinValue = 0;
            this.NumTextBoxShaped37.Name = "NumTextBoxShaped37";
            this.NumTextBoxShaped37.OldText = "";
            this.NumTextBoxShaped37.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Knee;
            this.NumTextBoxShaped37.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped37.TabIndex = 38;
            this.NumTextBoxShaped37.Text = "9";
            this.NumTextBoxShaped37.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped36
            // 
            this.NumTextBoxShaped36.AllowOnlyNumbers = false;
            this.NumTextBoxShaped36.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped36.BackColor = SystemColors.Window;
            this.NumTextBoxShaped36.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped36.DisplayName = null;
            this.NumTextBoxShaped36.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped36.FieldName = "LLOrthBelowKneeCircDistKneeCentre2";
            this.NumTextBoxShaped36.IsRequiredTextId = -1;
            this.NumTextBoxShaped36.Location = new Point(533, 459);
            this.NumTextBoxShaped36.MaxLength = 32767;
            this.NumTextBoxShaped36.MaxValue = 2147483647;
            this.NumTextBoxShaped36.MinValue = 0;
            this.NumTextBoxShaped36.Name = "NumTextBoxShaped36";
            this.NumTextBoxShaped36.OldText = "";
            this.NumTextBoxShaped36.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Ellipse;
            this.NumTextBoxShaped36.Size = new System.Drawing.Size(40, 23);
            this.NumTextBoxShaped36.TabIndex = 39;
            this.NumTextBoxShaped36.Text = "14";
            this.NumTextBoxShaped36.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped20
            // 
            this.NumTextBoxShaped20.AllowOnlyNumbers = false;
            this.NumTextBoxShaped20.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped20.BackColor = SystemColors.Window;
            this.NumTextBoxShaped20.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped20.DisplayName = null;
            this.NumTextBoxShaped20.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped20.FieldName = "LLOrthBelowKneeCircAtCalf";
            this.NumTextBoxShaped20.IsRequiredTextId = -1;
            this.NumTextBoxShaped20.Location = new Point(533, 392);
            this.NumTextBoxShaped20.MaxLength = 32767;
            this.NumTextBoxShaped20.MaxValue = 2147483647;
            this.NumTextBoxShaped20.MinValue = 0;
            this.NumTextBoxShaped20.Name = "NumTextBoxShaped20";
            this.NumTextBoxShaped20.OldText = "";
            this.NumTextBoxShaped20.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Ellipse;
            this.NumTextBoxShaped20.Size = new System.Drawing.Size(40, 23);
            this.NumTextBoxShaped20.TabIndex = 40;
            this.NumTextBoxShaped20.Text = "12";
            this.NumTextBoxShaped20.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped21
            // 
            this.NumTextBoxShaped21.AllowOnlyNumbers = false;
            this.NumTextBoxShaped21.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped21.BackColor = SystemColors.Window;
            this.NumTextBoxShaped21.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped21.DisplayName = null;
            this.NumTextBoxShaped21.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped21.FieldName = "LLOrthBelowKneeCircDistKneeCentre1";
            this.NumTextBoxShaped21.IsRequiredTextId = -1;
            this.NumTextBoxShaped21.Location = new Point(533, 367);
            this.NumTextBoxShaped21.MaxLength = 32767;
            this.NumTextBoxShaped21.MaxValue = 2147483647;
            this.NumTextBoxShaped21.MinValue = 0;
            this.NumTextBoxShaped21.Name = "NumTextBoxShaped21";
            this.NumTextBoxShaped21.OldText = "";
            this.NumTextBoxShaped21.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Ellipse;
            this.NumTextBoxShaped21.Size = new System.Drawing.Size(40, 23);
            this.NumTextBoxShaped21.TabIndex = 41;
            this.NumTextBoxShaped21.Text = "10";
            this.NumTextBoxShaped21.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped22
            // 
            this.NumTextBoxShaped22.AllowOnlyNumbers = false;
            this.NumTextBoxShaped22.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped22.BackColor = SystemColors.Window;
            this.NumTextBoxShaped22.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped22.DisplayName = null;
            this.NumTextBoxShaped22.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped22.FieldName = "LLOrthAboveKneeCircProxKneeCentre3";
            this.NumTextBoxShaped22.IsRequiredTextId = -1;
            this.NumTextBoxShaped22.Location = new Point(532, 283);
            this.NumTextBoxShaped22.MaxLength = 32767;
            this.NumTextBoxShaped22.MaxValue = 2147483647;
            this.NumTextBoxShaped22.MinValue = 0;
            this.NumTextBoxShaped22.Name = "NumTextBoxShaped22";
            this.NumTextBoxShaped22.OldText = "";
            this.NumTextBoxShaped22.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Ellipse;
            this.NumTextBoxShaped22.Size = new System.Drawing.Size(40, 23);
            this.NumTextBoxShaped22.TabIndex = 42;
            this.NumTextBoxShaped22.Text = "6";
            this.NumTextBoxShaped22.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped23
            // 
            this.NumTextBoxShaped23.AllowOnlyNumbers = false;
            this.NumTextBoxShaped23.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped23.BackColor = SystemColors.Window;
            this.NumTextBoxShaped23.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped23.DisplayName = null;
            this.NumTextBoxShaped23.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped23.FieldName = "LLOrthAboveKneeCircProxKneeCentre2";
            this.NumTextBoxShaped23.IsRequiredTextId = -1;
            this.NumTextBoxShaped23.Location = new Point(533, 246);
            this.NumTextBoxShaped23.MaxLength = 32767;
            this.NumTextBoxShaped23.MaxValue = 2147483647;
            this.NumTextBoxShaped23.MinValue = 0;
            this.NumTextBoxShaped23.Name = "NumTextBoxShaped23";
            this.NumTextBoxShaped23.OldText = "";
            this.NumTextBoxShaped23.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Ellipse;
            this.NumTextBoxShaped23.Size = new System.Drawing.Size(40, 23);
            this.NumTextBoxShaped23.TabIndex = 43;
            this.NumTextBoxShaped23.Text = "4";
            this.NumTextBoxShaped23.TextAlign = HorizontalAlignment.Center;
            // 
            // NumTextBoxShaped24
            // 
            this.NumTextBoxShaped24.AllowOnlyNumbers = false;
            this.NumTextBoxShaped24.Anchor = AnchorStyles.None;
            this.NumTextBoxShaped24.BackColor = SystemColors.Window;
            this.NumTextBoxShaped24.BorderColor = SystemColors.WindowFrame;
            this.NumTextBoxShaped24.DisplayName = null;
            this.NumTextBoxShaped24.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.cm;
            this.NumTextBoxShaped24.FieldName = "LLOrthAboveKneeCircProxKneeCentre1";
            this.NumTextBoxShaped24.IsRequiredTextId = -1;
            this.NumTextBoxShaped24.Location = new Point(533, 201);
            this.NumTextBoxShaped24.MaxLength = 32767;
            this.NumTextBoxShaped24.MaxValue = 2147483647;
            this.NumTextBoxShaped24.MinValue = 0;
            this.NumTextBoxShaped24.Name = "NumTextBoxShaped24";
            this.NumTextBoxShaped24.OldText = "";
            this.NumTextBoxShaped24.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Ellipse;
            this.NumTextBoxShaped24.Size = new System.Drawing.Size(40, 23);
            this.NumTextBoxShaped24.TabIndex = 44;
            this.NumTextBoxShaped24.Text = "2";
            this.NumTextBoxShaped24.TextAlign = HorizontalAlignment.Center;
            // 
            // LLOrthoKo
            // 
            this.Name = "LLOrthoKo";
            this.Size = new System.Drawing.Size(776, 645);
            this.obFlipPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
#endregion
