/*
 * Editor form for measurement boxes laid over a flip panel that has left and right images, plus a
 * right/left side choice. The constructor builds the controls and then calls base helpers on them.
 * Data moves from the job to the boxes in JobDataToControlValues and back in
 * ControlValuesToJobData; each goes through the base class first and then handles the side
 * options. ControlValuesValid adds a check that required boxes on the panel are not empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Microsoft.Win32;

using MELTAZA.ELNOREN;
using MELTAZA.ELNOREN.Forms;
using MELTAZA.ELNOREN.Forms.Controls;


namespace MELTAZA.ELNOREN.Editors
{
	/// <summary>
	/// Summary description for LLOrthKafo.
	/// </summary>
	public class LLOrthoKafo : SpecForm
	{
		/// <summary>
		/// The numbers in these names follow neither screen position nor tab order; for example,
		/// NumTextBoxShaped3 has TabIndex 1. The FieldName set in InitializeComponent, not the
		/// number, names the value each box holds.
		/// </summary>
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped3;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped2;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped4;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped5;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped9;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped8;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped7;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped6;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped12;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped11;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped10;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped13;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped18;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped17;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped16;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped15;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped14;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped19;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped29;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped28;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped27;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped26;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped25;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped24;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped23;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped22;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped21;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped20;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped30;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped37;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped36;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped35;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped34;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped33;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped32;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped31;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped38;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped40;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped39;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped1;
		#region Constructor, Destructor
		public LLOrthoKafo() : base()
		{
			// Layout stays suspended until ResumeLayout below, so the designer's many size and
			// position changes are not laid out one at a time.
			SuspendLayout();
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// These calls must come after InitializeComponent, because the boxes they act on do
			// not exist before it.
			ClearControlValues(String.Empty);
			AllowOnlyNumbers(true);
			SetMaxInputLength(5);
			ResumeLayout();
		}
		#endregion

		#region General
		/// <summary>
		/// Returns a fixed name that does not depend on job data or form state.
		/// </summary>
		protected override string TextDBFilename
		{
			get
			{
				return "LLOrthoSpecification.dat";
			}
		}

		protected override void TranslateUI()
		{
			base.TranslateUI();

			// These assignments run after the base translation, so they are the last texts this
			// method sets for the two options. Id 10001 goes with right and 10000 with left, and
			// each second argument matches the designer's text for that option.
			optSideRight.Text = GetTranslation(10001, "right");
			optSideLeft.Text = GetTranslation(10000, "left");
		}

		#endregion

		#region DataExchange
		public override bool ControlValuesToJobData()
		{
			// The base exchange runs first and its result is ignored, so the method returns true
			// whether or not MyDataBlob is set.
			base.ControlValuesToJobData();
			if (MyDataBlob != null)
			{
				// The side choice is written from the two option buttons only when a data blob
				// exists.
				AmputationSide.AmputationSideGet(MyDataBlob, optSideRight, optSideLeft);
			}
			return true;
		}

		public override bool JobDataToControlValues()
		{
			base.JobDataToControlValues();
			if (MyDataBlob != null)
			{
				// Unlike the opposite direction, this call also receives the flip panel along with
				// the two options.
				AmputationSide.AmputationSideSet(MyDataBlob, optSideRight, optSideLeft, obFlipPanel);
			}
			return true;
		}
		#endregion


		#region Validation
		public override ValidStatus ControlValuesValid(MELTAZA.ELNOREN.Forms.IInvalidElementCollection controls)
		{
			// The method returns this base status unchanged; empty required boxes are reported
			// only by adding them to controls.
			ValidStatus valid = base.ControlValuesValid(controls);
			
			if (MyDataBlob != null && controls != null)
			{
				// Check basic field validation
				foreach (Control control in obFlipPanel.Controls)
				{
					// Only direct children of obFlipPanel are visited; children that are not
					// NumTextBoxShaped give null here and are skipped.
					MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped ctrl = control as MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped;
					if (ctrl != null)
					{
						// Only zero length counts as empty, so a box holding a single space passes
						// this test.
						if (ctrl.Text.Length == 0 && ctrl.IsRequired)
							controls.AddInvalidElement(ctrl, "Please enter a valid value.");
					}
				}
			}
			return valid;
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LLOrthoKafo));
			this.NumTextBoxShaped1 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped2 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped3 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped4 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped5 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped6 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped7 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped8 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped9 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped10 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped11 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped12 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped13 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped14 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped15 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped16 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped17 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped18 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped19 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped20 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped21 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped22 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped23 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped24 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped25 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped26 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped27 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped28 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped29 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped30 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped31 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped32 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped33 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped34 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped35 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped36 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped37 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped38 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped39 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped40 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.obFlipPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// obFlipPanel
			// 
			this.obFlipPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.BackgroundImage")));
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped40);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped39);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped38);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped37);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped36);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped35);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped34);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped33);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped32);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped31);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped30);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped29);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped28);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped27);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped26);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped25);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped24);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped23);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped22);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped21);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped20);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped19);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped18);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped17);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped16);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped15);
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
			this.obFlipPanel.LeftImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.LeftImage")));
			this.obFlipPanel.RightImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.RightImage")));
			this.obFlipPanel.Size = new System.Drawing.Size(776, 645);
			// 
			// optSideLeft
			// 
			this.optSideLeft.CausesValidation = false;
			this.optSideLeft.Location = new System.Drawing.Point(556, 18);
			this.optSideLeft.Size = new System.Drawing.Size(39, 17);
			this.optSideLeft.Text = "left";
			// 
			// optSideRight
			// 
			this.optSideRight.CausesValidation = false;
			this.optSideRight.Location = new System.Drawing.Point(192, 18);
			this.optSideRight.Size = new System.Drawing.Size(45, 17);
			this.optSideRight.Text = "right";
			// 
			// NumTextBoxShaped1
			// 
			this.NumTextBoxShaped1.AllowOnlyNumbers = false;
			this.NumTextBoxShaped1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.NumTextBoxShaped1.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped1.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped1.DisplayName = null;
			this.NumTextBoxShaped1.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped1.FieldName = "";
			this.NumTextBoxShaped1.IsRequiredTextId = -1;
			this.NumTextBoxShaped1.Location = new System.Drawing.Point(467, 225);
			this.NumTextBoxShaped1.MaxLength = 32767;
			this.NumTextBoxShaped1.MaxValue = 2147483647;
			this.NumTextBoxShaped1.MinValue = 0;
			this.NumTextBoxShaped1.Name = "NumTextBoxShaped1";
			this.NumTextBoxShaped1.OldText = "";
			this.NumTextBoxShaped1.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.AllowAll;
			this.NumTextBoxShaped1.Size = new System.Drawing.Size(48, 23);
			this.NumTextBoxShaped1.TabIndex = 0;
			this.NumTextBoxShaped1.Text = "123";
			this.NumTextBoxShaped1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ttMeasurement.SetToolTip(this.NumTextBoxShaped1, "Please enter some angle");
			// 
			// NumTextBoxShaped2
			// 
			this.NumTextBoxShaped2.AllowOnlyNumbers = false;
			this.NumTextBoxShaped2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped2.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped2.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped2.DisplayName = null;
			this.NumTextBoxShaped2.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped2.FieldName = "LLOrthInsoleThicknessAtBall";
			this.NumTextBoxShaped2.IsRequiredTextId = -1;
			this.NumTextBoxShaped2.Location = new System.Drawing.Point(226, 563);
			this.NumTextBoxShaped2.MaxLength = 32767;
			this.NumTextBoxShaped2.MaxValue = 2147483647;
			this.NumTextBoxShaped2.MinValue = 0;
			this.NumTextBoxShaped2.Name = "NumTextBoxShaped2";
			this.NumTextBoxShaped2.OldText = "";
			this.NumTextBoxShaped2.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped2.TabIndex = 0;
			this.NumTextBoxShaped2.Text = "38";
			this.NumTextBoxShaped2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped3
			// 
			this.NumTextBoxShaped3.AllowOnlyNumbers = false;
			this.NumTextBoxShaped3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped3.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped3.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped3.DisplayName = null;
			this.NumTextBoxShaped3.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped3.FieldName = "LLOrthInsoleThicknessAtHeel";
			this.NumTextBoxShaped3.IsRequiredTextId = -1;
			this.NumTextBoxShaped3.Location = new System.Drawing.Point(35, 563);
			this.NumTextBoxShaped3.MaxLength = 32767;
			this.NumTextBoxShaped3.MaxValue = 2147483647;
			this.NumTextBoxShaped3.MinValue = 0;
			this.NumTextBoxShaped3.Name = "NumTextBoxShaped3";
			this.NumTextBoxShaped3.OldText = "";
			this.NumTextBoxShaped3.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped3.TabIndex = 1;
			this.NumTextBoxShaped3.Text = "39";
			this.NumTextBoxShaped3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped4
			// 
			this.NumTextBoxShaped4.AllowOnlyNumbers = false;
			this.NumTextBoxShaped4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped4.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped4.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped4.DisplayName = null;
			this.NumTextBoxShaped4.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped4.FieldName = "LLOrthFootHeelToToe";
			this.NumTextBoxShaped4.IsRequiredTextId = -1;
			this.NumTextBoxShaped4.Location = new System.Drawing.Point(334, 563);
			this.NumTextBoxShaped4.MaxLength = 32767;
			this.NumTextBoxShaped4.MaxValue = 2147483647;
			this.NumTextBoxShaped4.MinValue = 0;
			this.NumTextBoxShaped4.Name = "NumTextBoxShaped4";
			this.NumTextBoxShaped4.OldText = "";
			this.NumTextBoxShaped4.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped4.TabIndex = 2;
			this.NumTextBoxShaped4.Text = "37";
			this.NumTextBoxShaped4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped5
			// 
			this.NumTextBoxShaped5.AllowOnlyNumbers = false;
			this.NumTextBoxShaped5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped5.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped5.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped5.DisplayName = null;
			this.NumTextBoxShaped5.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped5.FieldName = "LLOrthDeviceHeelToBall";
			this.NumTextBoxShaped5.IsRequiredTextId = -1;
			this.NumTextBoxShaped5.Location = new System.Drawing.Point(391, 553);
			this.NumTextBoxShaped5.MaxLength = 32767;
			this.NumTextBoxShaped5.MaxValue = 2147483647;
			this.NumTextBoxShaped5.MinValue = 0;
			this.NumTextBoxShaped5.Name = "NumTextBoxShaped5";
			this.NumTextBoxShaped5.OldText = "";
			this.NumTextBoxShaped5.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped5.TabIndex = 3;
			this.NumTextBoxShaped5.Text = "36";
			this.NumTextBoxShaped5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped6
			// 
			this.NumTextBoxShaped6.AllowOnlyNumbers = false;
			this.NumTextBoxShaped6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped6.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped6.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped6.DisplayName = null;
			this.NumTextBoxShaped6.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped6.FieldName = "CoPDeviceKneeToAnkle";
			this.NumTextBoxShaped6.IsRequiredTextId = -1;
			this.NumTextBoxShaped6.Location = new System.Drawing.Point(263, 423);
			this.NumTextBoxShaped6.MaxLength = 32767;
			this.NumTextBoxShaped6.MaxValue = 2147483647;
			this.NumTextBoxShaped6.MinValue = 0;
			this.NumTextBoxShaped6.Name = "NumTextBoxShaped6";
			this.NumTextBoxShaped6.OldText = "";
			this.NumTextBoxShaped6.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped6.TabIndex = 4;
			this.NumTextBoxShaped6.Text = "32";
			this.NumTextBoxShaped6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped7
			// 
			this.NumTextBoxShaped7.AllowOnlyNumbers = false;
			this.NumTextBoxShaped7.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped7.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped7.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped7.DisplayName = null;
			this.NumTextBoxShaped7.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped7.FieldName = "CoPDeviceKneeToProximalEnd";
			this.NumTextBoxShaped7.IsRequiredTextId = -1;
			this.NumTextBoxShaped7.Location = new System.Drawing.Point(263, 264);
			this.NumTextBoxShaped7.MaxLength = 32767;
			this.NumTextBoxShaped7.MaxValue = 2147483647;
			this.NumTextBoxShaped7.MinValue = 0;
			this.NumTextBoxShaped7.Name = "NumTextBoxShaped7";
			this.NumTextBoxShaped7.OldText = "";
			this.NumTextBoxShaped7.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped7.TabIndex = 5;
			this.NumTextBoxShaped7.Text = "26";
			this.NumTextBoxShaped7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped8
			// 
			this.NumTextBoxShaped8.AllowOnlyNumbers = false;
			this.NumTextBoxShaped8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped8.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped8.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped8.DisplayName = null;
			this.NumTextBoxShaped8.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped8.FieldName = "CoPDeviceAboveKneeLevel1";
			this.NumTextBoxShaped8.IsRequiredTextId = -1;
			this.NumTextBoxShaped8.Location = new System.Drawing.Point(334, 279);
			this.NumTextBoxShaped8.MaxLength = 32767;
			this.NumTextBoxShaped8.MaxValue = 2147483647;
			this.NumTextBoxShaped8.MinValue = 0;
			this.NumTextBoxShaped8.Name = "NumTextBoxShaped8";
			this.NumTextBoxShaped8.OldText = "";
			this.NumTextBoxShaped8.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped8.TabIndex = 6;
			this.NumTextBoxShaped8.Text = "25";
			this.NumTextBoxShaped8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped9
			// 
			this.NumTextBoxShaped9.AllowOnlyNumbers = false;
			this.NumTextBoxShaped9.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped9.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped9.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped9.DisplayName = null;
			this.NumTextBoxShaped9.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped9.FieldName = "CoPDeviceLevelAtDistalEnd";
			this.NumTextBoxShaped9.IsRequiredTextId = -1;
			this.NumTextBoxShaped9.Location = new System.Drawing.Point(334, 405);
			this.NumTextBoxShaped9.MaxLength = 32767;
			this.NumTextBoxShaped9.MaxValue = 2147483647;
			this.NumTextBoxShaped9.MinValue = 0;
			this.NumTextBoxShaped9.Name = "NumTextBoxShaped9";
			this.NumTextBoxShaped9.OldText = "";
			this.NumTextBoxShaped9.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped9.TabIndex = 7;
			this.NumTextBoxShaped9.Text = "31";
			this.NumTextBoxShaped9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped10
			// 
			this.NumTextBoxShaped10.AllowOnlyNumbers = false;
			this.NumTextBoxShaped10.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped10.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped10.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped10.DisplayName = null;
			this.NumTextBoxShaped10.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped10.FieldName = "CoPDeviceAboveKneeLevel2";
			this.NumTextBoxShaped10.IsRequiredTextId = -1;
			this.NumTextBoxShaped10.Location = new System.Drawing.Point(393, 316);
			this.NumTextBoxShaped10.MaxLength = 32767;
			this.NumTextBoxShaped10.MaxValue = 2147483647;
			this.NumTextBoxShaped10.MinValue = 0;
			this.NumTextBoxShaped10.Name = "NumTextBoxShaped10";
			this.NumTextBoxShaped10.OldText = "";
			this.NumTextBoxShaped10.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped10.TabIndex = 8;
			this.NumTextBoxShaped10.Text = "24";
			this.NumTextBoxShaped10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped11
			// 
			this.NumTextBoxShaped11.AllowOnlyNumbers = false;
			this.NumTextBoxShaped11.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped11.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped11.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped11.DisplayName = null;
			this.NumTextBoxShaped11.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped11.FieldName = "CoPDeviceLevelAtCalf";
			this.NumTextBoxShaped11.IsRequiredTextId = -1;
			this.NumTextBoxShaped11.Location = new System.Drawing.Point(393, 367);
			this.NumTextBoxShaped11.MaxLength = 32767;
			this.NumTextBoxShaped11.MaxValue = 2147483647;
			this.NumTextBoxShaped11.MinValue = 0;
			this.NumTextBoxShaped11.Name = "NumTextBoxShaped11";
			this.NumTextBoxShaped11.OldText = "";
			this.NumTextBoxShaped11.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped11.TabIndex = 9;
			this.NumTextBoxShaped11.Text = "28";
			this.NumTextBoxShaped11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped12
			// 
			this.NumTextBoxShaped12.AllowOnlyNumbers = false;
			this.NumTextBoxShaped12.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped12.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped12.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped12.DisplayName = null;
			this.NumTextBoxShaped12.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped12.FieldName = "CoPDeviceStrapWidthAtCalf";
			this.NumTextBoxShaped12.IsRequiredTextId = -1;
			this.NumTextBoxShaped12.Location = new System.Drawing.Point(393, 399);
			this.NumTextBoxShaped12.MaxLength = 32767;
			this.NumTextBoxShaped12.MaxValue = 2147483647;
			this.NumTextBoxShaped12.MinValue = 0;
			this.NumTextBoxShaped12.Name = "NumTextBoxShaped12";
			this.NumTextBoxShaped12.OldText = "";
			this.NumTextBoxShaped12.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped12.TabIndex = 10;
			this.NumTextBoxShaped12.Text = "29";
			this.NumTextBoxShaped12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped13
			// 
			this.NumTextBoxShaped13.AllowOnlyNumbers = false;
			this.NumTextBoxShaped13.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped13.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped13.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped13.DisplayName = null;
			this.NumTextBoxShaped13.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped13.FieldName = "CoPDeviceAboveKneeStrapWidth2";
			this.NumTextBoxShaped13.IsRequiredTextId = -1;
			this.NumTextBoxShaped13.Location = new System.Drawing.Point(393, 279);
			this.NumTextBoxShaped13.MaxLength = 32767;
			this.NumTextBoxShaped13.MaxValue = 2147483647;
			this.NumTextBoxShaped13.MinValue = 0;
			this.NumTextBoxShaped13.Name = "NumTextBoxShaped13";
			this.NumTextBoxShaped13.OldText = "";
			this.NumTextBoxShaped13.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped13.TabIndex = 11;
			this.NumTextBoxShaped13.Text = "23";
			this.NumTextBoxShaped13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped14
			// 
			this.NumTextBoxShaped14.AllowOnlyNumbers = false;
			this.NumTextBoxShaped14.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped14.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped14.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped14.DisplayName = null;
			this.NumTextBoxShaped14.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped14.FieldName = "CoPDeviceAboveKneeStrapWidth1";
			this.NumTextBoxShaped14.IsRequiredTextId = -1;
			this.NumTextBoxShaped14.Location = new System.Drawing.Point(391, 227);
			this.NumTextBoxShaped14.MaxLength = 32767;
			this.NumTextBoxShaped14.MaxValue = 2147483647;
			this.NumTextBoxShaped14.MinValue = 0;
			this.NumTextBoxShaped14.Name = "NumTextBoxShaped14";
			this.NumTextBoxShaped14.OldText = "";
			this.NumTextBoxShaped14.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped14.TabIndex = 12;
			this.NumTextBoxShaped14.Text = "22";
			this.NumTextBoxShaped14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped15
			// 
			this.NumTextBoxShaped15.AllowOnlyNumbers = false;
			this.NumTextBoxShaped15.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped15.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped15.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped15.DisplayName = null;
			this.NumTextBoxShaped15.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped15.FieldName = "CoPDevicePaddingWidthAtTop";
			this.NumTextBoxShaped15.IsRequiredTextId = -1;
			this.NumTextBoxShaped15.Location = new System.Drawing.Point(393, 177);
			this.NumTextBoxShaped15.MaxLength = 32767;
			this.NumTextBoxShaped15.MaxValue = 2147483647;
			this.NumTextBoxShaped15.MinValue = 0;
			this.NumTextBoxShaped15.Name = "NumTextBoxShaped15";
			this.NumTextBoxShaped15.OldText = "";
			this.NumTextBoxShaped15.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped15.TabIndex = 13;
			this.NumTextBoxShaped15.Text = "21";
			this.NumTextBoxShaped15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped16
			// 
			this.NumTextBoxShaped16.AllowOnlyNumbers = false;
			this.NumTextBoxShaped16.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped16.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped16.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped16.DisplayName = null;
			this.NumTextBoxShaped16.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped16.FieldName = "CoPDeviceStrapWidthAtDistalEnd";
			this.NumTextBoxShaped16.IsRequiredTextId = -1;
			this.NumTextBoxShaped16.Location = new System.Drawing.Point(391, 455);
			this.NumTextBoxShaped16.MaxLength = 32767;
			this.NumTextBoxShaped16.MaxValue = 2147483647;
			this.NumTextBoxShaped16.MinValue = 0;
			this.NumTextBoxShaped16.Name = "NumTextBoxShaped16";
			this.NumTextBoxShaped16.OldText = "";
			this.NumTextBoxShaped16.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped16.TabIndex = 14;
			this.NumTextBoxShaped16.Text = "30";
			this.NumTextBoxShaped16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped17
			// 
			this.NumTextBoxShaped17.AllowOnlyNumbers = false;
			this.NumTextBoxShaped17.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped17.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped17.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped17.DisplayName = null;
			this.NumTextBoxShaped17.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped17.FieldName = "CoPMedialAtKnee";
			this.NumTextBoxShaped17.IsRequiredTextId = -1;
			this.NumTextBoxShaped17.Location = new System.Drawing.Point(226, 332);
			this.NumTextBoxShaped17.MaxLength = 32767;
			this.NumTextBoxShaped17.MaxValue = 2147483647;
			this.NumTextBoxShaped17.MinValue = 0;
			this.NumTextBoxShaped17.Name = "NumTextBoxShaped17";
			this.NumTextBoxShaped17.OldText = "";
			this.NumTextBoxShaped17.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped17.TabIndex = 15;
			this.NumTextBoxShaped17.Text = "27";
			this.NumTextBoxShaped17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped18
			// 
			this.NumTextBoxShaped18.AllowOnlyNumbers = false;
			this.NumTextBoxShaped18.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped18.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped18.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped18.DisplayName = null;
			this.NumTextBoxShaped18.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped18.FieldName = "CoPLateralAtKnee";
			this.NumTextBoxShaped18.IsRequiredTextId = -1;
			this.NumTextBoxShaped18.Location = new System.Drawing.Point(226, 357);
			this.NumTextBoxShaped18.MaxLength = 32767;
			this.NumTextBoxShaped18.MaxValue = 2147483647;
			this.NumTextBoxShaped18.MinValue = 0;
			this.NumTextBoxShaped18.Name = "NumTextBoxShaped18";
			this.NumTextBoxShaped18.OldText = "";
			this.NumTextBoxShaped18.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped18.TabIndex = 16;
			this.NumTextBoxShaped18.Text = "33";
			this.NumTextBoxShaped18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped19
			// 
			this.NumTextBoxShaped19.AllowOnlyNumbers = false;
			this.NumTextBoxShaped19.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped19.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped19.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped19.DisplayName = null;
			this.NumTextBoxShaped19.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped19.FieldName = "SoundTuberToFloor";
			this.NumTextBoxShaped19.IsRequiredTextId = -1;
			this.NumTextBoxShaped19.Location = new System.Drawing.Point(677, 345);
			this.NumTextBoxShaped19.MaxLength = 32767;
			this.NumTextBoxShaped19.MaxValue = 2147483647;
			this.NumTextBoxShaped19.MinValue = 0;
			this.NumTextBoxShaped19.Name = "NumTextBoxShaped19";
			this.NumTextBoxShaped19.OldText = "";
			this.NumTextBoxShaped19.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped19.TabIndex = 17;
			this.NumTextBoxShaped19.Text = "1";
			this.NumTextBoxShaped19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped20
			// 
			this.NumTextBoxShaped20.AllowOnlyNumbers = false;
			this.NumTextBoxShaped20.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped20.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped20.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped20.DisplayName = null;
			this.NumTextBoxShaped20.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped20.FieldName = "LLOrthBelowKneeLevelDistKneeCentre2";
			this.NumTextBoxShaped20.IsRequiredTextId = -1;
			this.NumTextBoxShaped20.Location = new System.Drawing.Point(651, 405);
			this.NumTextBoxShaped20.MaxLength = 32767;
			this.NumTextBoxShaped20.MaxValue = 2147483647;
			this.NumTextBoxShaped20.MinValue = 0;
			this.NumTextBoxShaped20.Name = "NumTextBoxShaped20";
			this.NumTextBoxShaped20.OldText = "";
			this.NumTextBoxShaped20.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped20.TabIndex = 18;
			this.NumTextBoxShaped20.Text = "15";
			this.NumTextBoxShaped20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped21
			// 
			this.NumTextBoxShaped21.AllowOnlyNumbers = false;
			this.NumTextBoxShaped21.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped21.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped21.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped21.DisplayName = null;
			this.NumTextBoxShaped21.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped21.FieldName = "LLOrthAboveKneeLevelProxKneeCentre1";
			this.NumTextBoxShaped21.IsRequiredTextId = -1;
			this.NumTextBoxShaped21.Location = new System.Drawing.Point(651, 228);
			this.NumTextBoxShaped21.MaxLength = 32767;
			this.NumTextBoxShaped21.MaxValue = 2147483647;
			this.NumTextBoxShaped21.MinValue = 0;
			this.NumTextBoxShaped21.Name = "NumTextBoxShaped21";
			this.NumTextBoxShaped21.OldText = "";
			this.NumTextBoxShaped21.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped21.TabIndex = 19;
			this.NumTextBoxShaped21.Text = "3";
			this.NumTextBoxShaped21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped22
			// 
			this.NumTextBoxShaped22.AllowOnlyNumbers = false;
			this.NumTextBoxShaped22.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped22.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped22.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped22.DisplayName = null;
			this.NumTextBoxShaped22.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped22.FieldName = "LLOrthAboveKneeLevelProxKneeCentre2";
			this.NumTextBoxShaped22.IsRequiredTextId = -1;
			this.NumTextBoxShaped22.Location = new System.Drawing.Point(627, 272);
			this.NumTextBoxShaped22.MaxLength = 32767;
			this.NumTextBoxShaped22.MaxValue = 2147483647;
			this.NumTextBoxShaped22.MinValue = 0;
			this.NumTextBoxShaped22.Name = "NumTextBoxShaped22";
			this.NumTextBoxShaped22.OldText = "";
			this.NumTextBoxShaped22.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped22.TabIndex = 20;
			this.NumTextBoxShaped22.Tag = "005";
			this.NumTextBoxShaped22.Text = "5";
			this.NumTextBoxShaped22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped23
			// 
			this.NumTextBoxShaped23.AllowOnlyNumbers = false;
			this.NumTextBoxShaped23.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped23.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped23.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped23.DisplayName = null;
			this.NumTextBoxShaped23.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped23.FieldName = "LLOrthAboveKneeLevelProxKneeCentre3";
			this.NumTextBoxShaped23.IsRequiredTextId = -1;
			this.NumTextBoxShaped23.Location = new System.Drawing.Point(603, 314);
			this.NumTextBoxShaped23.MaxLength = 32767;
			this.NumTextBoxShaped23.MaxValue = 2147483647;
			this.NumTextBoxShaped23.MinValue = 0;
			this.NumTextBoxShaped23.Name = "NumTextBoxShaped23";
			this.NumTextBoxShaped23.OldText = "";
			this.NumTextBoxShaped23.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped23.TabIndex = 21;
			this.NumTextBoxShaped23.Text = "7";
			this.NumTextBoxShaped23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped24
			// 
			this.NumTextBoxShaped24.AllowOnlyNumbers = false;
			this.NumTextBoxShaped24.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped24.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped24.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped24.DisplayName = null;
			this.NumTextBoxShaped24.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped24.FieldName = "LLOrthBelowKneeLevelAtCalfDistKneeCentre";
			this.NumTextBoxShaped24.IsRequiredTextId = -1;
			this.NumTextBoxShaped24.Location = new System.Drawing.Point(603, 382);
			this.NumTextBoxShaped24.MaxLength = 32767;
			this.NumTextBoxShaped24.MaxValue = 2147483647;
			this.NumTextBoxShaped24.MinValue = 0;
			this.NumTextBoxShaped24.Name = "NumTextBoxShaped24";
			this.NumTextBoxShaped24.OldText = "";
			this.NumTextBoxShaped24.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped24.TabIndex = 22;
			this.NumTextBoxShaped24.Text = "13";
			this.NumTextBoxShaped24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped25
			// 
			this.NumTextBoxShaped25.AllowOnlyNumbers = false;
			this.NumTextBoxShaped25.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped25.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped25.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped25.DisplayName = null;
			this.NumTextBoxShaped25.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped25.FieldName = "LLOrthBelowKneeLevelDistKneeCentre1";
			this.NumTextBoxShaped25.IsRequiredTextId = -1;
			this.NumTextBoxShaped25.Location = new System.Drawing.Point(579, 358);
			this.NumTextBoxShaped25.MaxLength = 32767;
			this.NumTextBoxShaped25.MaxValue = 2147483647;
			this.NumTextBoxShaped25.MinValue = 0;
			this.NumTextBoxShaped25.Name = "NumTextBoxShaped25";
			this.NumTextBoxShaped25.OldText = "";
			this.NumTextBoxShaped25.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped25.TabIndex = 23;
			this.NumTextBoxShaped25.Text = "11";
			this.NumTextBoxShaped25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped26
			// 
			this.NumTextBoxShaped26.AllowOnlyNumbers = false;
			this.NumTextBoxShaped26.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped26.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped26.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped26.DisplayName = null;
			this.NumTextBoxShaped26.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped26.FieldName = "LLOrthAnkleToFloor";
			this.NumTextBoxShaped26.IsRequiredTextId = -1;
			this.NumTextBoxShaped26.Location = new System.Drawing.Point(538, 514);
			this.NumTextBoxShaped26.MaxLength = 32767;
			this.NumTextBoxShaped26.MaxValue = 2147483647;
			this.NumTextBoxShaped26.MinValue = 0;
			this.NumTextBoxShaped26.Name = "NumTextBoxShaped26";
			this.NumTextBoxShaped26.OldText = "";
			this.NumTextBoxShaped26.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped26.TabIndex = 24;
			this.NumTextBoxShaped26.Text = "18";
			this.NumTextBoxShaped26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped27
			// 
			this.NumTextBoxShaped27.AllowOnlyNumbers = false;
			this.NumTextBoxShaped27.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped27.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped27.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped27.DisplayName = null;
			this.NumTextBoxShaped27.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped27.FieldName = "CoPAngleAtAnkle";
			this.NumTextBoxShaped27.IsRequiredTextId = -1;
			this.NumTextBoxShaped27.Location = new System.Drawing.Point(627, 505);
			this.NumTextBoxShaped27.MaxLength = 32767;
			this.NumTextBoxShaped27.MaxValue = 2147483647;
			this.NumTextBoxShaped27.MinValue = 0;
			this.NumTextBoxShaped27.Name = "NumTextBoxShaped27";
			this.NumTextBoxShaped27.OldText = "";
			this.NumTextBoxShaped27.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.AllowAll;
			this.NumTextBoxShaped27.Size = new System.Drawing.Size(39, 19);
			this.NumTextBoxShaped27.TabIndex = 25;
			this.NumTextBoxShaped27.Text = "016";
			this.NumTextBoxShaped27.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped28
			// 
			this.NumTextBoxShaped28.AllowOnlyNumbers = false;
			this.NumTextBoxShaped28.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped28.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped28.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped28.DisplayName = null;
			this.NumTextBoxShaped28.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped28.FieldName = "LLOrthFootML";
			this.NumTextBoxShaped28.IsRequiredTextId = -1;
			this.NumTextBoxShaped28.Location = new System.Drawing.Point(538, 553);
			this.NumTextBoxShaped28.MaxLength = 32767;
			this.NumTextBoxShaped28.MaxValue = 2147483647;
			this.NumTextBoxShaped28.MinValue = 0;
			this.NumTextBoxShaped28.Name = "NumTextBoxShaped28";
			this.NumTextBoxShaped28.OldText = "";
			this.NumTextBoxShaped28.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.AlloweNumbers;
			this.NumTextBoxShaped28.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped28.TabIndex = 26;
			this.NumTextBoxShaped28.Text = "19";
			this.NumTextBoxShaped28.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped29
			// 
			this.NumTextBoxShaped29.AllowOnlyNumbers = false;
			this.NumTextBoxShaped29.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped29.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped29.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped29.DisplayName = null;
			this.NumTextBoxShaped29.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped29.FieldName = "LLOrthMLAtAnkle";
			this.NumTextBoxShaped29.IsRequiredTextId = -1;
			this.NumTextBoxShaped29.Location = new System.Drawing.Point(584, 505);
			this.NumTextBoxShaped29.MaxLength = 32767;
			this.NumTextBoxShaped29.MaxValue = 2147483647;
			this.NumTextBoxShaped29.MinValue = 0;
			this.NumTextBoxShaped29.Name = "NumTextBoxShaped29";
			this.NumTextBoxShaped29.OldText = "";
			this.NumTextBoxShaped29.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.AlloweNumbers;
			this.NumTextBoxShaped29.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped29.TabIndex = 27;
			this.NumTextBoxShaped29.Text = "17";
			this.NumTextBoxShaped29.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped30
			// 
			this.NumTextBoxShaped30.AllowOnlyNumbers = false;
			this.NumTextBoxShaped30.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped30.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped30.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped30.DisplayName = null;
			this.NumTextBoxShaped30.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped30.FieldName = "CoPFootAngle";
			this.NumTextBoxShaped30.IsRequiredTextId = -1;
			this.NumTextBoxShaped30.Location = new System.Drawing.Point(538, 585);
			this.NumTextBoxShaped30.MaxLength = 32767;
			this.NumTextBoxShaped30.MaxValue = 2147483647;
			this.NumTextBoxShaped30.MinValue = 0;
			this.NumTextBoxShaped30.Name = "NumTextBoxShaped30";
			this.NumTextBoxShaped30.OldText = "";
			this.NumTextBoxShaped30.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.AllowAll;
			this.NumTextBoxShaped30.Size = new System.Drawing.Size(39, 19);
			this.NumTextBoxShaped30.TabIndex = 28;
			this.NumTextBoxShaped30.Text = "020";
			this.NumTextBoxShaped30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped31
			// 
			this.NumTextBoxShaped31.AllowOnlyNumbers = false;
			this.NumTextBoxShaped31.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped31.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped31.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped31.DisplayName = null;
			this.NumTextBoxShaped31.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped31.FieldName = "LLOrthBelowKneeCircDistKneeCentre2";
			this.NumTextBoxShaped31.IsRequiredTextId = -1;
			this.NumTextBoxShaped31.Location = new System.Drawing.Point(537, 458);
			this.NumTextBoxShaped31.MaxLength = 32767;
			this.NumTextBoxShaped31.MaxValue = 2147483647;
			this.NumTextBoxShaped31.MinValue = 0;
			this.NumTextBoxShaped31.Name = "NumTextBoxShaped31";
			this.NumTextBoxShaped31.OldText = "";
			this.NumTextBoxShaped31.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.AlloweLetters;
			this.NumTextBoxShaped31.Size = new System.Drawing.Size(40, 26);
			this.NumTextBoxShaped31.TabIndex = 29;
			this.NumTextBoxShaped31.Text = "14";
			this.NumTextBoxShaped31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped32
			// 
			this.NumTextBoxShaped32.AllowOnlyNumbers = false;
			this.NumTextBoxShaped32.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped32.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped32.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped32.DisplayName = null;
			this.NumTextBoxShaped32.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped32.FieldName = "LLOrthBelowKneeCircAtCalf";
			this.NumTextBoxShaped32.IsRequiredTextId = -1;
			this.NumTextBoxShaped32.Location = new System.Drawing.Point(537, 392);
			this.NumTextBoxShaped32.MaxLength = 32767;
			this.NumTextBoxShaped32.MaxValue = 2147483647;
			this.NumTextBoxShaped32.MinValue = 0;
			this.NumTextBoxShaped32.Name = "NumTextBoxShaped32";
			this.NumTextBoxShaped32.OldText = "";
			this.NumTextBoxShaped32.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.AlloweLetters;
			this.NumTextBoxShaped32.Size = new System.Drawing.Size(40, 26);
			this.NumTextBoxShaped32.TabIndex = 30;
			this.NumTextBoxShaped32.Text = "12";
			this.NumTextBoxShaped32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped33
			// 
			this.NumTextBoxShaped33.AllowOnlyNumbers = false;
			this.NumTextBoxShaped33.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped33.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped33.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped33.DisplayName = null;
			this.NumTextBoxShaped33.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped33.FieldName = "LLOrthBelowKneeCircDistKneeCentre1";
			this.NumTextBoxShaped33.IsRequiredTextId = -1;
			this.NumTextBoxShaped33.Location = new System.Drawing.Point(537, 364);
			this.NumTextBoxShaped33.MaxLength = 32767;
			this.NumTextBoxShaped33.MaxValue = 2147483647;
			this.NumTextBoxShaped33.MinValue = 0;
			this.NumTextBoxShaped33.Name = "NumTextBoxShaped33";
			this.NumTextBoxShaped33.OldText = "";
			this.NumTextBoxShaped33.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.AlloweLetters;
			this.NumTextBoxShaped33.Size = new System.Drawing.Size(40, 26);
			this.NumTextBoxShaped33.TabIndex = 31;
			this.NumTextBoxShaped33.Text = "10";
			this.NumTextBoxShaped33.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped34
			// 
			this.NumTextBoxShaped34.AllowOnlyNumbers = false;
			this.NumTextBoxShaped34.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped34.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped34.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped34.DisplayName = null;
			this.NumTextBoxShaped34.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped34.FieldName = "LLOrthAboveKneeCircProxKneeCentre3";
			this.NumTextBoxShaped34.IsRequiredTextId = -1;
			this.NumTextBoxShaped34.Location = new System.Drawing.Point(537, 282);
			this.NumTextBoxShaped34.MaxLength = 32767;
			this.NumTextBoxShaped34.MaxValue = 2147483647;
			this.NumTextBoxShaped34.MinValue = 0;
			this.NumTextBoxShaped34.Name = "NumTextBoxShaped34";
			this.NumTextBoxShaped34.OldText = "";
			this.NumTextBoxShaped34.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.AlloweLetters;
			this.NumTextBoxShaped34.Size = new System.Drawing.Size(40, 26);
			this.NumTextBoxShaped34.TabIndex = 32;
			this.NumTextBoxShaped34.Text = "6";
			this.NumTextBoxShaped34.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped35
			// 
			this.NumTextBoxShaped35.AllowOnlyNumbers = false;
			this.NumTextBoxShaped35.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped35.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped35.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped35.DisplayName = null;
			this.NumTextBoxShaped35.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped35.FieldName = "LLOrthAboveKneeCircProxKneeCentre2";
			this.NumTextBoxShaped35.IsRequiredTextId = -1;
			this.NumTextBoxShaped35.Location = new System.Drawing.Point(538, 243);
			this.NumTextBoxShaped35.MaxLength = 32767;
			this.NumTextBoxShaped35.MaxValue = 2147483647;
			this.NumTextBoxShaped35.MinValue = 0;
			this.NumTextBoxShaped35.Name = "NumTextBoxShaped35";
			this.NumTextBoxShaped35.OldText = "";
			this.NumTextBoxShaped35.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.AlloweLetters;
			this.NumTextBoxShaped35.Size = new System.Drawing.Size(40, 26);
			this.NumTextBoxShaped35.TabIndex = 33;
			this.NumTextBoxShaped35.Text = "4";
			this.NumTextBoxShaped35.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped36
			// 
			this.NumTextBoxShaped36.AllowOnlyNumbers = false;
			this.NumTextBoxShaped36.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped36.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped36.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped36.DisplayName = null;
			this.NumTextBoxShaped36.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped36.FieldName = "LLOrthAboveKneeCircProxKneeCentre1";
			this.NumTextBoxShaped36.IsRequiredTextId = -1;
			this.NumTextBoxShaped36.Location = new System.Drawing.Point(537, 201);
			this.NumTextBoxShaped36.MaxLength = 32767;
			this.NumTextBoxShaped36.MaxValue = 2147483647;
			this.NumTextBoxShaped36.MinValue = 0;
			this.NumTextBoxShaped36.Name = "NumTextBoxShaped36";
			this.NumTextBoxShaped36.OldText = "";
			this.NumTextBoxShaped36.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.AlloweLetters;
			this.NumTextBoxShaped36.Size = new System.Drawing.Size(40, 26);
			this.NumTextBoxShaped36.TabIndex = 34;
			this.NumTextBoxShaped36.Text = "2";
			this.NumTextBoxShaped36.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped37
			// 
			this.NumTextBoxShaped37.AllowOnlyNumbers = false;
			this.NumTextBoxShaped37.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped37.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped37.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped37.DisplayName = null;
			this.NumTextBoxShaped37.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped37.FieldName = "LLOrthMLAtKneeCentre";
			this.NumTextBoxShaped37.IsRequiredTextId = -1;
			this.NumTextBoxShaped37.Location = new System.Drawing.Point(537, 344);
			this.NumTextBoxShaped37.MaxLength = 32767;
			this.NumTextBoxShaped37.MaxValue = 2147483647;
			this.NumTextBoxShaped37.MinValue = 0;
			this.NumTextBoxShaped37.Name = "NumTextBoxShaped37";
			this.NumTextBoxShaped37.OldText = "";
			this.NumTextBoxShaped37.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.AlloweNumbers;
			this.NumTextBoxShaped37.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped37.TabIndex = 35;
			this.NumTextBoxShaped37.Text = "9";
			this.NumTextBoxShaped37.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped38
			// 
			this.NumTextBoxShaped38.AllowOnlyNumbers = false;
			this.NumTextBoxShaped38.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped38.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped38.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped38.DisplayName = null;
			this.NumTextBoxShaped38.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped38.FieldName = "CoPVarusValgusAtKnee";
			this.NumTextBoxShaped38.IsRequiredTextId = -1;
			this.NumTextBoxShaped38.Location = new System.Drawing.Point(628, 344);
			this.NumTextBoxShaped38.MaxLength = 32767;
			this.NumTextBoxShaped38.MaxValue = 2147483647;
			this.NumTextBoxShaped38.MinValue = 0;
			this.NumTextBoxShaped38.Name = "NumTextBoxShaped38";
			this.NumTextBoxShaped38.OldText = "";
			this.NumTextBoxShaped38.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.AllowAll;
			this.NumTextBoxShaped38.Size = new System.Drawing.Size(39, 19);
			this.NumTextBoxShaped38.TabIndex = 36;
			this.NumTextBoxShaped38.Text = "008";
			this.NumTextBoxShaped38.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped39
			// 
			this.NumTextBoxShaped39.AllowOnlyNumbers = false;
			this.NumTextBoxShaped39.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped39.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped39.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped39.DisplayName = null;
			this.NumTextBoxShaped39.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped39.FieldName = "CoPMedialAtAnkle";
			this.NumTextBoxShaped39.IsRequiredTextId = -1;
			this.NumTextBoxShaped39.Location = new System.Drawing.Point(226, 492);
			this.NumTextBoxShaped39.MaxLength = 32767;
			this.NumTextBoxShaped39.MaxValue = 2147483647;
			this.NumTextBoxShaped39.MinValue = 0;
			this.NumTextBoxShaped39.Name = "NumTextBoxShaped39";
			this.NumTextBoxShaped39.OldText = "";
			this.NumTextBoxShaped39.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped39.TabIndex = 37;
			this.NumTextBoxShaped39.Text = "34";
			this.NumTextBoxShaped39.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// NumTextBoxShaped40
			// 
			this.NumTextBoxShaped40.AllowOnlyNumbers = false;
			this.NumTextBoxShaped40.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped40.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped40.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped40.DisplayName = null;
			this.NumTextBoxShaped40.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Inch;
			this.NumTextBoxShaped40.FieldName = "CoPLateralAtAnkle";
			this.NumTextBoxShaped40.IsRequiredTextId = -1;
			this.NumTextBoxShaped40.Location = new System.Drawing.Point(226, 518);
			this.NumTextBoxShaped40.MaxLength = 32767;
			this.NumTextBoxShaped40.MaxValue = 2147483647;
			this.NumTextBoxShaped40.MinValue = 0;
			this.NumTextBoxShaped40.Name = "NumTextBoxShaped40";
			this.NumTextBoxShaped40.OldText = "";
			this.NumTextBoxShaped40.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped40.TabIndex = 38;
			this.NumTextBoxShaped40.Text = "35";
			this.NumTextBoxShaped40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LLOrthoKafo
			// 
			this.Name = "LLOrthoKafo";
			this.Size = new System.Drawing.Size(776, 645);
			this.obFlipPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
