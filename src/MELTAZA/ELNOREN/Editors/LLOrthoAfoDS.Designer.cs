namespace MELTAZA.ELNOREN.Editors
{
    partial class LLOrthoAfoDS
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LLOrthoAfoDS));
            this.NumTextBoxShaped1 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.numTextBoxShaped3 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.numTextBoxShaped4 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.NumTextBoxShaped17 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.numTextBoxShaped5 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.numTextBoxShaped6 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.numTextBoxShaped7 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            this.obtFloor = new MELTAZA.ELNOREN.Forms.Controls.OBLabel();
            this.comboBox1 = new MELTAZA.ELNOREN.Forms.Controls.OBComboBox();
            this.mnuStripCustomLinerSpec = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuView = new MELTAZA.ELNOREN.Forms.Controls.OBMenuStripItem();
            this.mnuViewDisplayUnits = new MELTAZA.ELNOREN.Forms.Controls.OBMenuStripItem();
            this.mnuViewUnitMillimetres = new MELTAZA.ELNOREN.Forms.Controls.OBMenuStripItem();
            this.mnuViewUnitInches = new MELTAZA.ELNOREN.Forms.Controls.OBMenuStripItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblAllMeasurements = new System.Windows.Forms.Label();
            this.numTextBoxShaped8 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
            ((System.ComponentModel.ISupportInitialize)(this.obFlipPanel)).BeginInit();
            this.obFlipPanel.SuspendLayout();
            this.mnuStripCustomLinerSpec.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // obFlipPanel
            // 
            this.obFlipPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.BackgroundImage")));
            this.obFlipPanel.Controls.Add(this.numTextBoxShaped8);
            this.obFlipPanel.Controls.Add(this.panel2);
            this.obFlipPanel.Controls.Add(this.comboBox1);
            this.obFlipPanel.Controls.Add(this.obtFloor);
            this.obFlipPanel.Controls.Add(this.numTextBoxShaped7);
            this.obFlipPanel.Controls.Add(this.numTextBoxShaped6);
            this.obFlipPanel.Controls.Add(this.numTextBoxShaped5);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped17);
            this.obFlipPanel.Controls.Add(this.numTextBoxShaped4);
            this.obFlipPanel.Controls.Add(this.numTextBoxShaped3);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped1);
            this.obFlipPanel.Flip = MELTAZA.ELNOREN.Forms.Controls.FlipStatus.Right;
            this.obFlipPanel.LeftImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.LeftImage")));
            this.obFlipPanel.RightImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.RightImage")));
            this.obFlipPanel.Size = new System.Drawing.Size(776, 596);
            // 
            // optSideLeft
            // 
            this.optSideLeft.Location = new System.Drawing.Point(474, 18);
            this.optSideLeft.Size = new System.Drawing.Size(41, 19);
            this.optSideLeft.Text = "left";
            // 
            // optSideRight
            // 
            this.optSideRight.Location = new System.Drawing.Point(296, 18);
            this.optSideRight.Size = new System.Drawing.Size(49, 19);
            this.optSideRight.Text = "right";
            // 
            // NumTextBoxShaped1
            // 
            this.NumTextBoxShaped1.AllowOnlyNumbers = false;
            this.NumTextBoxShaped1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped1.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped1.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped1.DisplayName = null;
            this.NumTextBoxShaped1.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimetres;
            this.NumTextBoxShaped1.FieldName = "LLOrthLevelDistalEdgeFibulaHeadToFloor";
            this.NumTextBoxShaped1.IsRequiredTextId = 10034;
            this.NumTextBoxShaped1.Location = new System.Drawing.Point(35, 243);
            this.NumTextBoxShaped1.MaxLength = 32767;
            this.NumTextBoxShaped1.MaxValue = 650;
            this.NumTextBoxShaped1.MinValue = 250;
            this.NumTextBoxShaped1.Name = "NumTextBoxShaped1";
            this.NumTextBoxShaped1.OldText = "";
            this.NumTextBoxShaped1.Size = new System.Drawing.Size(52, 23);
            this.NumTextBoxShaped1.TabIndex = 1;
            this.NumTextBoxShaped1.Text = "72";
            this.NumTextBoxShaped1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped1.ValueInBaseUnit = 72;
            // 
            // numTextBoxShaped3
            // 
            this.numTextBoxShaped3.AllowOnlyNumbers = false;
            this.numTextBoxShaped3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numTextBoxShaped3.BackColor = System.Drawing.SystemColors.Window;
            this.numTextBoxShaped3.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.numTextBoxShaped3.DisplayName = null;
            this.numTextBoxShaped3.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimetres;
            this.numTextBoxShaped3.FieldName = "LLOrthFootHeelToToe";
            this.numTextBoxShaped3.IsRequired = true;
            this.numTextBoxShaped3.IsRequiredTextId=10032;
            this.numTextBoxShaped3.Location = new System.Drawing.Point(365, 479);
            this.numTextBoxShaped3.MaxLength = 32767;
            this.numTextBoxShaped3.MaxValue = 400;
            this.numTextBoxShaped3.MinValue = 150;
            this.numTextBoxShaped3.Name = "numTextBoxShaped3";
            this.numTextBoxShaped3.OldText = "";
            this.numTextBoxShaped3.Size = new System.Drawing.Size(52, 23);
            this.numTextBoxShaped3.TabIndex = 3;
            this.numTextBoxShaped3.Text = "37";
            this.numTextBoxShaped3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTextBoxShaped3.ValueInBaseUnit = 37;
            // 
            // numTextBoxShaped4
            // 
            this.numTextBoxShaped4.AllowOnlyNumbers = false;
            this.numTextBoxShaped4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numTextBoxShaped4.BackColor = System.Drawing.SystemColors.Window;
            this.numTextBoxShaped4.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.numTextBoxShaped4.DisplayName = null;
            this.numTextBoxShaped4.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimetres;
            this.numTextBoxShaped4.FieldName = "LLOrthLevelHeelToFloor";
            this.numTextBoxShaped4.IsRequiredTextId=10031;
            this.numTextBoxShaped4.Location = new System.Drawing.Point(719, 441);
            this.numTextBoxShaped4.MaxLength = 32767;
            this.numTextBoxShaped4.MaxValue = 40;
            this.numTextBoxShaped4.MinValue = 0;
            this.numTextBoxShaped4.Name = "numTextBoxShaped4";
            this.numTextBoxShaped4.OldText = "";
            this.numTextBoxShaped4.Size = new System.Drawing.Size(52, 23);
            this.numTextBoxShaped4.TabIndex = 4;
            this.numTextBoxShaped4.Text = "69";
            this.numTextBoxShaped4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTextBoxShaped4.ValueInBaseUnit = 69;
            // 
            // NumTextBoxShaped17
            // 
            this.NumTextBoxShaped17.AllowOnlyNumbers = false;
            this.NumTextBoxShaped17.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped17.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped17.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped17.DisplayName = null;
            this.NumTextBoxShaped17.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimetres;
            this.NumTextBoxShaped17.FieldName = "LLOrthBelowKneeCircAtCalf";
            this.NumTextBoxShaped17.IsRequiredTextId=10030;
            this.NumTextBoxShaped17.Location = new System.Drawing.Point(129, 143);
            this.NumTextBoxShaped17.MaxLength = 32767;
            this.NumTextBoxShaped17.MaxValue = 700;
            this.NumTextBoxShaped17.MinValue = 250;
            this.NumTextBoxShaped17.Name = "NumTextBoxShaped17";
            this.NumTextBoxShaped17.OldText = "";
            this.NumTextBoxShaped17.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Rounded;
            this.NumTextBoxShaped17.Size = new System.Drawing.Size(52, 23);
            this.NumTextBoxShaped17.TabIndex = 47;
            this.NumTextBoxShaped17.Text = "80";
            this.NumTextBoxShaped17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped17.ValueInBaseUnit = 80;
            // 
            // numTextBoxShaped5
            // 
            this.numTextBoxShaped5.AllowOnlyNumbers = false;
            this.numTextBoxShaped5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numTextBoxShaped5.BackColor = System.Drawing.SystemColors.Window;
            this.numTextBoxShaped5.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.numTextBoxShaped5.DisplayName = null;
            this.numTextBoxShaped5.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimetres;
            this.numTextBoxShaped5.FieldName = "LLOrthBelowKneeMLAboveAnkle";
            this.numTextBoxShaped5.IsRequiredTextId=10038;
            this.numTextBoxShaped5.Location = new System.Drawing.Point(365, 337);
            this.numTextBoxShaped5.MaxLength = 32767;
            this.numTextBoxShaped5.MaxValue = 100;
            this.numTextBoxShaped5.MinValue = 40;
            this.numTextBoxShaped5.Name = "numTextBoxShaped5";
            this.numTextBoxShaped5.OldText = "";
            this.numTextBoxShaped5.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.RoundedAll;
            this.numTextBoxShaped5.Size = new System.Drawing.Size(52, 23);
            this.numTextBoxShaped5.TabIndex = 48;
            this.numTextBoxShaped5.Text = "77";
            this.numTextBoxShaped5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTextBoxShaped5.ValueInBaseUnit = 77;
            // 
            // numTextBoxShaped6
            // 
            this.numTextBoxShaped6.AllowOnlyNumbers = false;
            this.numTextBoxShaped6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numTextBoxShaped6.BackColor = System.Drawing.SystemColors.Window;
            this.numTextBoxShaped6.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.numTextBoxShaped6.DisplayName = null;
            this.numTextBoxShaped6.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimetres;
            this.numTextBoxShaped6.FieldName = "LLOrthMLAtAnkle";
            this.numTextBoxShaped6.IsRequiredTextId=10037;
            this.numTextBoxShaped6.Location = new System.Drawing.Point(365, 369);
            this.numTextBoxShaped6.MaxLength = 32767;
            this.numTextBoxShaped6.MaxValue = 130;
            this.numTextBoxShaped6.MinValue = 30;
            this.numTextBoxShaped6.Name = "numTextBoxShaped6";
            this.numTextBoxShaped6.OldText = "";
            this.numTextBoxShaped6.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.RoundedAll;
            this.numTextBoxShaped6.Size = new System.Drawing.Size(52, 23);
            this.numTextBoxShaped6.TabIndex = 49;
            this.numTextBoxShaped6.Text = "17";
            this.numTextBoxShaped6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTextBoxShaped6.ValueInBaseUnit = 17;
            // 
            // numTextBoxShaped7
            // 
            this.numTextBoxShaped7.AllowOnlyNumbers = false;
            this.numTextBoxShaped7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numTextBoxShaped7.BackColor = System.Drawing.SystemColors.Window;
            this.numTextBoxShaped7.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.numTextBoxShaped7.DisplayName = null;
            this.numTextBoxShaped7.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimetres;
            this.numTextBoxShaped7.FieldName = "LLOrthFootMLAtBall";
            this.numTextBoxShaped7.IsRequiredTextId=10036;
            this.numTextBoxShaped7.Location = new System.Drawing.Point(129, 448);
            this.numTextBoxShaped7.MaxLength = 32767;
            this.numTextBoxShaped7.MaxValue = 170;
            this.numTextBoxShaped7.MinValue = 50;
            this.numTextBoxShaped7.Name = "numTextBoxShaped7";
            this.numTextBoxShaped7.OldText = "";
            this.numTextBoxShaped7.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.RoundedAll;
            this.numTextBoxShaped7.Size = new System.Drawing.Size(52, 23);
            this.numTextBoxShaped7.TabIndex = 50;
            this.numTextBoxShaped7.Text = "19";
            this.numTextBoxShaped7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTextBoxShaped7.ValueInBaseUnit = 19;
            // 
            // obtFloor
            // 
            this.obtFloor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.obtFloor.AutoSizeFontToFit = true;
            this.obtFloor.BackColor = System.Drawing.Color.Transparent;
            this.obtFloor.ForeColor = System.Drawing.Color.White;
            this.obtFloor.Location = new System.Drawing.Point(48, 428);
            this.obtFloor.MinFontSize = 7F;
            this.obtFloor.Name = "obtFloor";
            this.obtFloor.Size = new System.Drawing.Size(39, 12);
            this.obtFloor.TabIndex = 52;
            this.obtFloor.Text = "Floor";
            this.obtFloor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FieldName = "LLOrthArchStyle";
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.ImageList = null;
            this.comboBox1.Location = new System.Drawing.Point(612, 479);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(84, 22);
            this.comboBox1.TabIndex = 53;
            // 
            // mnuStripCustomLinerSpec
            // 
            this.mnuStripCustomLinerSpec.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuView});
            this.mnuStripCustomLinerSpec.Name = "mnuStripCustomLinerSpec";
            this.mnuStripCustomLinerSpec.Size = new System.Drawing.Size(100, 26);
            // 
            // mnuView
            // 
            this.mnuView.DirectlyAccessible = true;
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewDisplayUnits});
            this.mnuView.GlobalMenuName = "View";
            this.mnuView.IsPermanent = false;
            this.mnuView.MergeIndex = 200;
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(99, 22);
            this.mnuView.Text = "&View";
            // 
            // mnuViewDisplayUnits
            // 
            this.mnuViewDisplayUnits.DirectlyAccessible = true;
            this.mnuViewDisplayUnits.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewUnitMillimetres,
            this.mnuViewUnitInches});
            this.mnuViewDisplayUnits.GlobalMenuName = "ViewDisplayUnits";
            this.mnuViewDisplayUnits.IsPermanent = false;
            this.mnuViewDisplayUnits.MergeIndex = 100;
            this.mnuViewDisplayUnits.Name = "mnuViewDisplayUnits";
            this.mnuViewDisplayUnits.Size = new System.Drawing.Size(142, 22);
            this.mnuViewDisplayUnits.Text = "&Display Units";
            // 
            // mnuViewUnitMillimetres
            // 
            this.mnuViewUnitMillimetres.CheckOnClick = true;
            this.mnuViewUnitMillimetres.DirectlyAccessible = true;
            this.mnuViewUnitMillimetres.GlobalMenuName = "ViewUnitMillimetres";
            this.mnuViewUnitMillimetres.IsPermanent = false;
            this.mnuViewUnitMillimetres.MergeIndex = 10;
            this.mnuViewUnitMillimetres.Name = "mnuViewUnitMillimetres";
            this.mnuViewUnitMillimetres.Size = new System.Drawing.Size(133, 22);
            this.mnuViewUnitMillimetres.Text = "&Millimetres";
            this.mnuViewUnitMillimetres.CheckedChanged += new System.EventHandler(this.mnuViewUnitMillimetres_CheckedChanged);
            // 
            // mnuViewUnitInches
            // 
            this.mnuViewUnitInches.CheckOnClick = true;
            this.mnuViewUnitInches.DirectlyAccessible = true;
            this.mnuViewUnitInches.GlobalMenuName = "ViewUnitInches";
            this.mnuViewUnitInches.IsPermanent = false;
            this.mnuViewUnitInches.MergeIndex = 20;
            this.mnuViewUnitInches.Name = "mnuViewUnitInches";
            this.mnuViewUnitInches.Size = new System.Drawing.Size(133, 22);
            this.mnuViewUnitInches.Text = "&Inches";
            this.mnuViewUnitInches.CheckedChanged += new System.EventHandler(this.mnuViewUnitInches_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblAllMeasurements);
            this.panel2.Location = new System.Drawing.Point(156, 564);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(525, 29);
            this.panel2.TabIndex = 54;
            // 
            // lblAllMeasurements
            // 
            this.lblAllMeasurements.Location = new System.Drawing.Point(19, 6);
            this.lblAllMeasurements.Name = "lblAllMeasurements";
            this.lblAllMeasurements.Size = new System.Drawing.Size(462, 20);
            this.lblAllMeasurements.TabIndex = 26;
            this.lblAllMeasurements.Text = "All measurements are in mm";
            this.lblAllMeasurements.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numTextBoxShaped8
            // 
            this.numTextBoxShaped8.AllowOnlyNumbers = false;
            this.numTextBoxShaped8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numTextBoxShaped8.BackColor = System.Drawing.SystemColors.Window;
            this.numTextBoxShaped8.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.numTextBoxShaped8.DisplayName = null;
            this.numTextBoxShaped8.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Millimetres;
            this.numTextBoxShaped8.FieldName = "LLOrthLevelAtMedialMalleolusProxFloor";
            this.numTextBoxShaped8.IsRequiredTextId=10040;
            this.numTextBoxShaped8.Location = new System.Drawing.Point(129, 398);
            this.numTextBoxShaped8.MaxLength = 32767;
            this.numTextBoxShaped8.MaxValue = 140;
            this.numTextBoxShaped8.MinValue = 40;
            this.numTextBoxShaped8.Name = "numTextBoxShaped8";
            this.numTextBoxShaped8.OldText = "";
            this.numTextBoxShaped8.Size = new System.Drawing.Size(52, 23);
            this.numTextBoxShaped8.TabIndex = 55;
            this.numTextBoxShaped8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTextBoxShaped8.ValueInBaseUnit = 0;
            // 
            // LLOrthoAfoDS
            // 
            this.EditorMenu = this.mnuStripCustomLinerSpec;
            this.Name = "LLOrthoAfoDS";
            this.Size = new System.Drawing.Size(776, 596);
            this.Load += new System.EventHandler(this.LLOrthoAfoDS_Load);
            this.Controls.SetChildIndex(this.obFlipPanel, 0);
            this.Controls.SetChildIndex(this.optSideRight, 0);
            this.Controls.SetChildIndex(this.optSideLeft, 0);
            ((System.ComponentModel.ISupportInitialize)(this.obFlipPanel)).EndInit();
            this.obFlipPanel.ResumeLayout(false);
            this.mnuStripCustomLinerSpec.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped numTextBoxShaped4;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped numTextBoxShaped3;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped1;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped numTextBoxShaped5;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped17;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped numTextBoxShaped7;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped numTextBoxShaped6;
        protected MELTAZA.ELNOREN.Forms.Controls.OBLabel obtFloor;
        private MELTAZA.ELNOREN.Forms.Controls.OBComboBox comboBox1;
        private System.Windows.Forms.ContextMenuStrip mnuStripCustomLinerSpec;
        private MELTAZA.ELNOREN.Forms.Controls.OBMenuStripItem mnuView;
        private MELTAZA.ELNOREN.Forms.Controls.OBMenuStripItem mnuViewDisplayUnits;
        private MELTAZA.ELNOREN.Forms.Controls.OBMenuStripItem mnuViewUnitMillimetres;
        private MELTAZA.ELNOREN.Forms.Controls.OBMenuStripItem mnuViewUnitInches;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblAllMeasurements;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped numTextBoxShaped8;
    }
}
