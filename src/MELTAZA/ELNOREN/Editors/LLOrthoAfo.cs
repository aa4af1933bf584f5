/*
 * Shows a measurement sheet: nineteen numeric boxes and a floor label on a flip panel with left
 * and right images, plus right and left side radio buttons. Loading runs the base load, then
 * AmputationSideSet with the blob, both radio buttons and the panel. Saving runs the base save,
 * then AmputationSideGet with the blob and the buttons only. Validation and the range tooltips
 * both work on the panel's child controls. The constructor must run InitializeComponent before it
 * changes the boxes and the label.
 */
using MELTAZA.ELNOREN.Forms;
using MELTAZA.ELNOREN.Forms.Controls;

namespace MELTAZA.ELNOREN.Editors
{
	/// <summary>
	/// Summary description for LLOrthoAfo.
	/// </summary>
	public class LLOrthoAfo :
		MELTAZA.ELNOREN.Editors.SpecForm
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each box is bound to a job data field through the FieldName set in InitializeComponent.
		/// Each one shows millimetres and accepts values from 0 to 2147483647.
		/// </summary>
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped1;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped11;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped10;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped9;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped8;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped7;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped6;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped5;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped4;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped3;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped2;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped13;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped12;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped16;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped15;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped14;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped36;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped18;
		private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped17;
		/// <summary>
		/// Its text is set by TranslateUI with text id 10020.
		/// </summary>
		protected MELTAZA.ELNOREN.Forms.Controls.OBLabel obtFloor;

		/// <summary>
		/// Constructor for the LLO AFO.
		/// </summary>
		public LLOrthoAfo()
		{
			// These three styles work together for double buffering; DoubleBuffer has no effect
			// unless UserPaint and AllPaintingInWmPaint are also set.
			SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
			SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Overrides the Transparent back colour that InitializeComponent gives the floor
			// label.
			obtFloor.BackColor = MELTAZA.CI.OBColor.SilverGray50;
			// This and the next two calls must follow InitializeComponent, which creates the boxes
			// and sets each one's AllowOnlyNumbers to false and MaxLength to 32767.
			ClearControlValues(string.Empty);
			this.AllowOnlyNumbers ( true );
			this.SetMaxInputLength ( 5 );
		}

		public override bool ControlValuesToJobData()
		{
			bool flag = true;

			// The returned result is the base result only; the side is still written when the base
			// returns false.
			flag = base.ControlValuesToJobData();

			// With no data blob the side selection is not stored.
			if ( this.MyDataBlob != null )
			{
				AmputationSide.AmputationSideGet ( this.MyDataBlob, optSideRight, optSideLeft );
			}
				
			return flag;
		}

		public override MELTAZA.ELNOREN.Forms.ValidStatus ControlValuesValid ( IInvalidElementCollection controls )
		{
			// The base status is taken first, so the base's result is kept and the panel check
			// adds to it.
			MELTAZA.ELNOREN.Forms.ValidStatus copyOfArgStatus = base.ControlValuesValid ( controls );

			// The measurement boxes are children of obFlipPanel, not of the form, so they are
			// checked here; the base status is passed in and carried forward.
			copyOfArgStatus = this.ValidateControls ( obFlipPanel.Controls, controls, copyOfArgStatus );
	
			return copyOfArgStatus;
		}

		#region Members from B1SpecContainerExt
		public override bool JobDataToControlValues()
		{
			// The base result is ignored, so this always reports true.
			base.JobDataToControlValues();

			if ( this.MyDataBlob != null )
			{
				// The flip panel is passed here but not on save, so loading a side can change the
				// panel as well as the radio buttons.
				AmputationSide.AmputationSideSet ( this.MyDataBlob, optSideRight, optSideLeft, this.obFlipPanel );
			}

			return true;
		}
		#endregion

		#region Members from SpecForm
		/// <summary>
		/// The file name that is used in the process of this spec.
		/// </summary>
		protected override string TextDBFilename
		{
			// Every instance returns this same constant name.
			get{ return "LLOrthoSpecification.dat"; }
		}

		protected override void TranslateUI ()
		{
			//
			// labels
			//
			base.TranslateUI ();
			// Each lookup pairs a numeric text id with the English text the designer shows, for
			// example 10020 with "Floor". The label, the radio buttons and the tooltips are set
			// only after base.TranslateUI has run.
			this.obtFloor.Text = this.GetTranslation ( 10020, "Floor" );

			//
			// radio buttons
			//
			optSideRight.Text = GetTranslation ( 10001, "right" );
			// Id 10000 goes to the left button and 10001 to the right button.
			optSideLeft.Text = GetTranslation ( 10000, "left" );

			//
			// Set the unit that all the valid range tooltips will use and the control collection to use
			//
			this.validRangeToolTip.MyUnit = this.displayUnit;
			// The unit is assigned first, so the tooltips built here use the current display unit.
			// The tooltips come from the panel's controls, not the form's, because the boxes live
			// on the panel.
			this.validRangeToolTip.SetToolTips ( this.obFlipPanel.Controls );
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Follows the standard dispose pattern: the container is disposed only on an explicit
			// Dispose call, not during finalization, and only when it was created.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Runs in every case, including when components is null.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LLOrthoAfo));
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
			this.NumTextBoxShaped36 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped14 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped15 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped16 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped17 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.NumTextBoxShaped18 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
			this.obtFloor = new MELTAZA.ELNOREN.Forms.Controls.OBLabel();
			((System.ComponentModel.ISupportInitialize)(this.obFlipPanel)).BeginInit();
			this.obFlipPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// obFlipPanel
			// 
			this.obFlipPanel.BackgroundImage = (System.Drawing.Image)(resources.GetObject("obFlipPanel.BackgroundImage"));
			this.obFlipPanel.Controls.Add(this.obtFloor);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped18);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped17);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped16);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped15);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped14);
			this.obFlipPanel.Controls.Add(this.NumTextBoxShaped36);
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
			this.obFlipPanel.Flip = MELTAZA.ELNOREN.Forms.Controls.FlipStatus.Right;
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
			this.optSideRight.Location = new System.Drawing.Point(282, 18);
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
			this.NumTextBoxShaped1.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped1.FieldName = "LLOrthLevelAtCalfProxFloor";
			this.NumTextBoxShaped1.IsRequiredTextId = -1;
			this.NumTextBoxShaped1.Location = new System.Drawing.Point(58, 221);
			this.NumTextBoxShaped1.MaxLength = 32767;
			this.NumTextBoxShaped1.MaxValue = 2147483647;
			this.NumTextBoxShaped1.MinValue = 0;
			this.NumTextBoxShaped1.Name = "NumTextBoxShaped1";
			this.NumTextBoxShaped1.OldText = "";
			this.NumTextBoxShaped1.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped1.TabIndex = 0;
			this.NumTextBoxShaped1.Text = "70";
			this.NumTextBoxShaped1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped1.ValueInBaseUnit = 70;
			// 
			// NumTextBoxShaped2
			// 
			this.NumTextBoxShaped2.AllowOnlyNumbers = false;
			this.NumTextBoxShaped2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped2.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped2.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped2.DisplayName = null;
			this.NumTextBoxShaped2.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped2.FieldName = "LLOrthBelowKneeLevelProxFloor1";
			this.NumTextBoxShaped2.IsRequiredTextId = -1;
			this.NumTextBoxShaped2.Location = new System.Drawing.Point(84, 351);
			this.NumTextBoxShaped2.MaxLength = 32767;
			this.NumTextBoxShaped2.MaxValue = 2147483647;
			this.NumTextBoxShaped2.MinValue = 0;
			this.NumTextBoxShaped2.Name = "NumTextBoxShaped2";
			this.NumTextBoxShaped2.OldText = "";
			this.NumTextBoxShaped2.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped2.TabIndex = 1;
			this.NumTextBoxShaped2.Text = "71";
			this.NumTextBoxShaped2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped2.ValueInBaseUnit = 71;
			// 
			// NumTextBoxShaped3
			// 
			this.NumTextBoxShaped3.AllowOnlyNumbers = false;
			this.NumTextBoxShaped3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped3.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped3.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped3.DisplayName = null;
			this.NumTextBoxShaped3.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped3.FieldName = "LLOrthAnkleToFloor";
			this.NumTextBoxShaped3.IsRequiredTextId = -1;
			this.NumTextBoxShaped3.Location = new System.Drawing.Point(109, 418);
			this.NumTextBoxShaped3.MaxLength = 32767;
			this.NumTextBoxShaped3.MaxValue = 2147483647;
			this.NumTextBoxShaped3.MinValue = 0;
			this.NumTextBoxShaped3.Name = "NumTextBoxShaped3";
			this.NumTextBoxShaped3.OldText = "";
			this.NumTextBoxShaped3.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped3.TabIndex = 2;
			this.NumTextBoxShaped3.Text = "18";
			this.NumTextBoxShaped3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped3.ValueInBaseUnit = 18;
			// 
			// NumTextBoxShaped4
			// 
			this.NumTextBoxShaped4.AllowOnlyNumbers = false;
			this.NumTextBoxShaped4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped4.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped4.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped4.DisplayName = null;
			this.NumTextBoxShaped4.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped4.FieldName = "CoPAngleAtAnkle";
			this.NumTextBoxShaped4.IsRequiredTextId = -1;
			this.NumTextBoxShaped4.Location = new System.Drawing.Point(153, 399);
			this.NumTextBoxShaped4.MaxLength = 32767;
			this.NumTextBoxShaped4.MaxValue = 2147483647;
			this.NumTextBoxShaped4.MinValue = 0;
			this.NumTextBoxShaped4.Name = "NumTextBoxShaped4";
			this.NumTextBoxShaped4.OldText = "";
			this.NumTextBoxShaped4.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.RightTriangle;
			this.NumTextBoxShaped4.Size = new System.Drawing.Size(44, 19);
			this.NumTextBoxShaped4.TabIndex = 3;
			this.NumTextBoxShaped4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped4.ValueInBaseUnit = 0;
			// 
			// NumTextBoxShaped5
			// 
			this.NumTextBoxShaped5.AllowOnlyNumbers = false;
			this.NumTextBoxShaped5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped5.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped5.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped5.DisplayName = null;
			this.NumTextBoxShaped5.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped5.FieldName = "LLOrthMLAtAnkle";
			this.NumTextBoxShaped5.IsRequiredTextId = -1;
			this.NumTextBoxShaped5.Location = new System.Drawing.Point(203, 399);
			this.NumTextBoxShaped5.MaxLength = 32767;
			this.NumTextBoxShaped5.MaxValue = 2147483647;
			this.NumTextBoxShaped5.MinValue = 0;
			this.NumTextBoxShaped5.Name = "NumTextBoxShaped5";
			this.NumTextBoxShaped5.OldText = "";
			this.NumTextBoxShaped5.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.LeftTriangle;
			this.NumTextBoxShaped5.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped5.TabIndex = 4;
			this.NumTextBoxShaped5.Text = "17";
			this.NumTextBoxShaped5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped5.ValueInBaseUnit = 17;
			// 
			// NumTextBoxShaped6
			// 
			this.NumTextBoxShaped6.AllowOnlyNumbers = false;
			this.NumTextBoxShaped6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped6.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped6.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped6.DisplayName = null;
			this.NumTextBoxShaped6.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped6.FieldName = "CoPMedialAtAnkle";
			this.NumTextBoxShaped6.IsRequiredTextId = -1;
			this.NumTextBoxShaped6.Location = new System.Drawing.Point(328, 384);
			this.NumTextBoxShaped6.MaxLength = 32767;
			this.NumTextBoxShaped6.MaxValue = 2147483647;
			this.NumTextBoxShaped6.MinValue = 0;
			this.NumTextBoxShaped6.Name = "NumTextBoxShaped6";
			this.NumTextBoxShaped6.OldText = "";
			this.NumTextBoxShaped6.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped6.TabIndex = 5;
			this.NumTextBoxShaped6.Text = "34";
			this.NumTextBoxShaped6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped6.ValueInBaseUnit = 34;
			// 
			// NumTextBoxShaped7
			// 
			this.NumTextBoxShaped7.AllowOnlyNumbers = false;
			this.NumTextBoxShaped7.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped7.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped7.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped7.DisplayName = null;
			this.NumTextBoxShaped7.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped7.FieldName = "CoPLateralAtAnkle";
			this.NumTextBoxShaped7.IsRequiredTextId = -1;
			this.NumTextBoxShaped7.Location = new System.Drawing.Point(328, 418);
			this.NumTextBoxShaped7.MaxLength = 32767;
			this.NumTextBoxShaped7.MaxValue = 2147483647;
			this.NumTextBoxShaped7.MinValue = 0;
			this.NumTextBoxShaped7.Name = "NumTextBoxShaped7";
			this.NumTextBoxShaped7.OldText = "";
			this.NumTextBoxShaped7.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped7.TabIndex = 6;
			this.NumTextBoxShaped7.Text = "35";
			this.NumTextBoxShaped7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped7.ValueInBaseUnit = 35;
			// 
			// NumTextBoxShaped8
			// 
			this.NumTextBoxShaped8.AllowOnlyNumbers = false;
			this.NumTextBoxShaped8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped8.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped8.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped8.DisplayName = null;
			this.NumTextBoxShaped8.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped8.FieldName = "LLOrthDeviceHeelToBall";
			this.NumTextBoxShaped8.IsRequiredTextId = -1;
			this.NumTextBoxShaped8.Location = new System.Drawing.Point(328, 485);
			this.NumTextBoxShaped8.MaxLength = 32767;
			this.NumTextBoxShaped8.MaxValue = 2147483647;
			this.NumTextBoxShaped8.MinValue = 0;
			this.NumTextBoxShaped8.Name = "NumTextBoxShaped8";
			this.NumTextBoxShaped8.OldText = "";
			this.NumTextBoxShaped8.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped8.TabIndex = 36;
			this.NumTextBoxShaped8.Text = "36";
			this.NumTextBoxShaped8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped8.ValueInBaseUnit = 36;
			// 
			// NumTextBoxShaped9
			// 
			this.NumTextBoxShaped9.AllowOnlyNumbers = false;
			this.NumTextBoxShaped9.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped9.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped9.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped9.DisplayName = null;
			this.NumTextBoxShaped9.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped9.FieldName = "LLOrthFootHeelToToe";
			this.NumTextBoxShaped9.IsRequiredTextId = -1;
			this.NumTextBoxShaped9.Location = new System.Drawing.Point(366, 512);
			this.NumTextBoxShaped9.MaxLength = 32767;
			this.NumTextBoxShaped9.MaxValue = 2147483647;
			this.NumTextBoxShaped9.MinValue = 0;
			this.NumTextBoxShaped9.Name = "NumTextBoxShaped9";
			this.NumTextBoxShaped9.OldText = "";
			this.NumTextBoxShaped9.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped9.TabIndex = 37;
			this.NumTextBoxShaped9.Text = "37";
			this.NumTextBoxShaped9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped9.ValueInBaseUnit = 37;
			// 
			// NumTextBoxShaped10
			// 
			this.NumTextBoxShaped10.AllowOnlyNumbers = false;
			this.NumTextBoxShaped10.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped10.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped10.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped10.DisplayName = null;
			this.NumTextBoxShaped10.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped10.FieldName = "CoPToeSpring";
			this.NumTextBoxShaped10.IsRequiredTextId = -1;
			this.NumTextBoxShaped10.Location = new System.Drawing.Point(452, 485);
			this.NumTextBoxShaped10.MaxLength = 32767;
			this.NumTextBoxShaped10.MaxValue = 2147483647;
			this.NumTextBoxShaped10.MinValue = 0;
			this.NumTextBoxShaped10.Name = "NumTextBoxShaped10";
			this.NumTextBoxShaped10.OldText = "";
			this.NumTextBoxShaped10.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped10.TabIndex = 38;
			this.NumTextBoxShaped10.Text = "68";
			this.NumTextBoxShaped10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped10.ValueInBaseUnit = 68;
			// 
			// NumTextBoxShaped11
			// 
			this.NumTextBoxShaped11.AllowOnlyNumbers = false;
			this.NumTextBoxShaped11.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped11.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped11.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped11.DisplayName = null;
			this.NumTextBoxShaped11.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped11.FieldName = "LLOrthLevelHeelToFloor";
			this.NumTextBoxShaped11.IsRequiredTextId = -1;
			this.NumTextBoxShaped11.Location = new System.Drawing.Point(719, 473);
			this.NumTextBoxShaped11.MaxLength = 32767;
			this.NumTextBoxShaped11.MaxValue = 2147483647;
			this.NumTextBoxShaped11.MinValue = 0;
			this.NumTextBoxShaped11.Name = "NumTextBoxShaped11";
			this.NumTextBoxShaped11.OldText = "";
			this.NumTextBoxShaped11.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped11.TabIndex = 39;
			this.NumTextBoxShaped11.Text = "69";
			this.NumTextBoxShaped11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped11.ValueInBaseUnit = 69;
			// 
			// NumTextBoxShaped12
			// 
			this.NumTextBoxShaped12.AllowOnlyNumbers = false;
			this.NumTextBoxShaped12.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped12.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped12.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped12.DisplayName = null;
			this.NumTextBoxShaped12.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped12.FieldName = "LLOrthFootMLAtBall";
			this.NumTextBoxShaped12.IsRequiredTextId = -1;
			this.NumTextBoxShaped12.Location = new System.Drawing.Point(144, 479);
			this.NumTextBoxShaped12.MaxLength = 32767;
			this.NumTextBoxShaped12.MaxValue = 2147483647;
			this.NumTextBoxShaped12.MinValue = 0;
			this.NumTextBoxShaped12.Name = "NumTextBoxShaped12";
			this.NumTextBoxShaped12.OldText = "";
			this.NumTextBoxShaped12.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.LeftTriangle;
			this.NumTextBoxShaped12.Size = new System.Drawing.Size(40, 19);
			this.NumTextBoxShaped12.TabIndex = 40;
			this.NumTextBoxShaped12.Text = "19";
			this.NumTextBoxShaped12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped12.ValueInBaseUnit = 19;
			// 
			// NumTextBoxShaped13
			// 
			this.NumTextBoxShaped13.AllowOnlyNumbers = false;
			this.NumTextBoxShaped13.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped13.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped13.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped13.DisplayName = null;
			this.NumTextBoxShaped13.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped13.FieldName = "CoPFootAngle";
			this.NumTextBoxShaped13.IsRequiredTextId = -1;
			this.NumTextBoxShaped13.Location = new System.Drawing.Point(153, 549);
			this.NumTextBoxShaped13.MaxLength = 32767;
			this.NumTextBoxShaped13.MaxValue = 2147483647;
			this.NumTextBoxShaped13.MinValue = 0;
			this.NumTextBoxShaped13.Name = "NumTextBoxShaped13";
			this.NumTextBoxShaped13.OldText = "";
			this.NumTextBoxShaped13.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.RightTriangle;
			this.NumTextBoxShaped13.Size = new System.Drawing.Size(44, 19);
			this.NumTextBoxShaped13.TabIndex = 41;
			this.NumTextBoxShaped13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped13.ValueInBaseUnit = 0;
			// 
			// NumTextBoxShaped36
			// 
			this.NumTextBoxShaped36.AllowOnlyNumbers = false;
			this.NumTextBoxShaped36.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped36.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped36.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped36.DisplayName = null;
			this.NumTextBoxShaped36.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped36.FieldName = "LLOrthBelowKneeCircAboveAnkle";
			this.NumTextBoxShaped36.IsRequiredTextId = -1;
			this.NumTextBoxShaped36.Location = new System.Drawing.Point(641, 361);
			this.NumTextBoxShaped36.MaxLength = 32767;
			this.NumTextBoxShaped36.MaxValue = 2147483647;
			this.NumTextBoxShaped36.MinValue = 0;
			this.NumTextBoxShaped36.Name = "NumTextBoxShaped36";
			this.NumTextBoxShaped36.OldText = "";
			this.NumTextBoxShaped36.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.TriangleOnCurve;
			this.NumTextBoxShaped36.Size = new System.Drawing.Size(40, 26);
			this.NumTextBoxShaped36.TabIndex = 42;
			this.NumTextBoxShaped36.Text = "77";
			this.NumTextBoxShaped36.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped36.ValueInBaseUnit = 77;
			// 
			// NumTextBoxShaped14
			// 
			this.NumTextBoxShaped14.AllowOnlyNumbers = false;
			this.NumTextBoxShaped14.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped14.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped14.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped14.DisplayName = null;
			this.NumTextBoxShaped14.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped14.FieldName = "LLOrthFootCircAtHeel";
			this.NumTextBoxShaped14.IsRequiredTextId = -1;
			this.NumTextBoxShaped14.Location = new System.Drawing.Point(641, 418);
			this.NumTextBoxShaped14.MaxLength = 32767;
			this.NumTextBoxShaped14.MaxValue = 2147483647;
			this.NumTextBoxShaped14.MinValue = 0;
			this.NumTextBoxShaped14.Name = "NumTextBoxShaped14";
			this.NumTextBoxShaped14.OldText = "";
			this.NumTextBoxShaped14.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.TriangleOnCurve;
			this.NumTextBoxShaped14.Size = new System.Drawing.Size(40, 26);
			this.NumTextBoxShaped14.TabIndex = 43;
			this.NumTextBoxShaped14.Text = "76";
			this.NumTextBoxShaped14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped14.ValueInBaseUnit = 76;
			// 
			// NumTextBoxShaped15
			// 
			this.NumTextBoxShaped15.AllowOnlyNumbers = false;
			this.NumTextBoxShaped15.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped15.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped15.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped15.DisplayName = null;
			this.NumTextBoxShaped15.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped15.FieldName = "LLOrthFootCircAtArch";
			this.NumTextBoxShaped15.IsRequiredTextId = -1;
			this.NumTextBoxShaped15.Location = new System.Drawing.Point(605, 440);
			this.NumTextBoxShaped15.MaxLength = 32767;
			this.NumTextBoxShaped15.MaxValue = 2147483647;
			this.NumTextBoxShaped15.MinValue = 0;
			this.NumTextBoxShaped15.Name = "NumTextBoxShaped15";
			this.NumTextBoxShaped15.OldText = "";
			this.NumTextBoxShaped15.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.TriangleOnCurve;
			this.NumTextBoxShaped15.Size = new System.Drawing.Size(40, 26);
			this.NumTextBoxShaped15.TabIndex = 44;
			this.NumTextBoxShaped15.Text = "75";
			this.NumTextBoxShaped15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped15.ValueInBaseUnit = 75;
			// 
			// NumTextBoxShaped16
			// 
			this.NumTextBoxShaped16.AllowOnlyNumbers = false;
			this.NumTextBoxShaped16.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped16.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped16.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped16.DisplayName = null;
			this.NumTextBoxShaped16.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped16.FieldName = "LLOrthFootCircAtBall";
			this.NumTextBoxShaped16.IsRequiredTextId = -1;
			this.NumTextBoxShaped16.Location = new System.Drawing.Point(549, 452);
			this.NumTextBoxShaped16.MaxLength = 32767;
			this.NumTextBoxShaped16.MaxValue = 2147483647;
			this.NumTextBoxShaped16.MinValue = 0;
			this.NumTextBoxShaped16.Name = "NumTextBoxShaped16";
			this.NumTextBoxShaped16.OldText = "";
			this.NumTextBoxShaped16.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.TriangleOnCurve;
			this.NumTextBoxShaped16.Size = new System.Drawing.Size(40, 26);
			this.NumTextBoxShaped16.TabIndex = 45;
			this.NumTextBoxShaped16.Text = "74";
			this.NumTextBoxShaped16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped16.ValueInBaseUnit = 74;
			// 
			// NumTextBoxShaped17
			// 
			this.NumTextBoxShaped17.AllowOnlyNumbers = false;
			this.NumTextBoxShaped17.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped17.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped17.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped17.DisplayName = null;
			this.NumTextBoxShaped17.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped17.FieldName = "LLOrthBelowKneeCircAtCalf";
			this.NumTextBoxShaped17.IsRequiredTextId = -1;
			this.NumTextBoxShaped17.Location = new System.Drawing.Point(179, 172);
			this.NumTextBoxShaped17.MaxLength = 32767;
			this.NumTextBoxShaped17.MaxValue = 2147483647;
			this.NumTextBoxShaped17.MinValue = 0;
			this.NumTextBoxShaped17.Name = "NumTextBoxShaped17";
			this.NumTextBoxShaped17.OldText = "";
			this.NumTextBoxShaped17.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.TriangleOnCurve;
			this.NumTextBoxShaped17.Size = new System.Drawing.Size(40, 26);
			this.NumTextBoxShaped17.TabIndex = 46;
			this.NumTextBoxShaped17.Text = "12";
			this.NumTextBoxShaped17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped17.ValueInBaseUnit = 12;
			// 
			// NumTextBoxShaped18
			// 
			this.NumTextBoxShaped18.AllowOnlyNumbers = false;
			this.NumTextBoxShaped18.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumTextBoxShaped18.BackColor = System.Drawing.SystemColors.Window;
			this.NumTextBoxShaped18.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.NumTextBoxShaped18.DisplayName = null;
			this.NumTextBoxShaped18.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimeter;
			this.NumTextBoxShaped18.FieldName = "LLOrthBelowKneeCircProxFloor1";
			this.NumTextBoxShaped18.IsRequiredTextId = -1;
			this.NumTextBoxShaped18.Location = new System.Drawing.Point(179, 287);
			this.NumTextBoxShaped18.MaxLength = 32767;
			this.NumTextBoxShaped18.MaxValue = 2147483647;
			this.NumTextBoxShaped18.MinValue = 0;
			this.NumTextBoxShaped18.Name = "NumTextBoxShaped18";
			this.NumTextBoxShaped18.OldText = "";
			this.NumTextBoxShaped18.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.TriangleOnCurve;
			this.NumTextBoxShaped18.Size = new System.Drawing.Size(40, 26);
			this.NumTextBoxShaped18.TabIndex = 47;
			this.NumTextBoxShaped18.Text = "78";
			this.NumTextBoxShaped18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumTextBoxShaped18.ValueInBaseUnit = 78;
			// 
			// obtFloor
			// 
			this.obtFloor.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.obtFloor.AutoSizeFontToFit = true;
			this.obtFloor.BackColor = System.Drawing.Color.Transparent;
			this.obtFloor.ForeColor = System.Drawing.Color.White;
			this.obtFloor.Location = new System.Drawing.Point(68, 452);
			this.obtFloor.MinFontSize = 7F;
			this.obtFloor.Name = "obtFloor";
			this.obtFloor.Size = new System.Drawing.Size(47, 14);
			this.obtFloor.TabIndex = 48;
			this.obtFloor.Text = "Floor";
			this.obtFloor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LLOrthoAfo
			// 
			this.Name = "LLOrthoAfo";
			this.Size = new System.Drawing.Size(776, 645);
			((System.ComponentModel.ISupportInitialize)(this.obFlipPanel)).EndInit();
			this.obFlipPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
