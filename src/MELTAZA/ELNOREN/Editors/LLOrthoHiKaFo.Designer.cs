namespace MELTAZA.ELNOREN.Editors {
    using MELTAZA.ELNOREN.Forms.Controls;
    
    
    public partial class LLOrthoHiKaFo : SpecForm {
        
        private System.ComponentModel.IContainer components = null;
        
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped37;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped3;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped2;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped1;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped20;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped19;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped18;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped17;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped16;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped15;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped14;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped13;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped12;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped11;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped10;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped9;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped8;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped7;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped6;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped5;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped4;
        private MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped NumTextBoxShaped21;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LLOrthoHiKaFo));
            this.NumTextBoxShaped37 = new MELTAZA.ELNOREN.Forms.Controls.NumTextBoxShaped();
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
            ((System.ComponentModel.ISupportInitialize)(this.obFlipPanel)).BeginInit();
            this.obFlipPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // obFlipPanel
            // 
            this.obFlipPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.BackgroundImage")));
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
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped1);
            this.obFlipPanel.Controls.Add(this.NumTextBoxShaped37);
            this.obFlipPanel.Flip = MELTAZA.ELNOREN.Forms.Controls.FlipStatus.Left;
            this.obFlipPanel.LeftImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.LeftImage")));
            this.obFlipPanel.RightImage = ((System.Drawing.Image)(resources.GetObject("obFlipPanel.RightImage")));
            this.obFlipPanel.Size = new System.Drawing.Size(776, 645);
            // 
            // optSideLeft
            // 
            this.optSideLeft.Checked = true;
            this.optSideLeft.Location = new System.Drawing.Point(544, 18);
            this.optSideLeft.Size = new System.Drawing.Size(39, 17);
            this.optSideLeft.Text = "left";
            this.optSideLeft.Visible = false;
            // 
            // optSideRight
            // 
            this.optSideRight.Location = new System.Drawing.Point(200, 18);
            this.optSideRight.Size = new System.Drawing.Size(45, 17);
            this.optSideRight.Text = "right";
            this.optSideRight.Visible = false;
            // 
            // NumTextBoxShaped37
            // 
            this.NumTextBoxShaped37.AllowOnlyNumbers = false;
            this.NumTextBoxShaped37.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped37.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped37.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped37.DisplayName = null;
            this.NumTextBoxShaped37.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped37.FieldName = "LLOrthLLAtAxilla";
            this.NumTextBoxShaped37.IsRequiredTextId = -1;
            this.NumTextBoxShaped37.Location = new System.Drawing.Point(144, 101);
            this.NumTextBoxShaped37.MaxLength = 32767;
            this.NumTextBoxShaped37.MaxValue = 2147483647;
            this.NumTextBoxShaped37.MinValue = 0;
            this.NumTextBoxShaped37.Name = "NumTextBoxShaped37";
            this.NumTextBoxShaped37.OldText = "";
            this.NumTextBoxShaped37.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Oval;
            this.NumTextBoxShaped37.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped37.TabIndex = 0x24;
            this.NumTextBoxShaped37.Text = "46";
            this.NumTextBoxShaped37.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped37.ValueInBaseUnit = 46;
            // 
            // NumTextBoxShaped1
            // 
            this.NumTextBoxShaped1.AllowOnlyNumbers = false;
            this.NumTextBoxShaped1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped1.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped1.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped1.DisplayName = null;
            this.NumTextBoxShaped1.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped1.FieldName = "LLOrthLLAtASIS";
            this.NumTextBoxShaped1.IsRequiredTextId = -1;
            this.NumTextBoxShaped1.Location = new System.Drawing.Point(144, 208);
            this.NumTextBoxShaped1.MaxLength = 32767;
            this.NumTextBoxShaped1.MaxValue = 2147483647;
            this.NumTextBoxShaped1.MinValue = 0;
            this.NumTextBoxShaped1.Name = "NumTextBoxShaped1";
            this.NumTextBoxShaped1.OldText = "";
            this.NumTextBoxShaped1.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Oval;
            this.NumTextBoxShaped1.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped1.TabIndex = 0x25;
            this.NumTextBoxShaped1.Text = "47";
            this.NumTextBoxShaped1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped1.ValueInBaseUnit = 47;
            // 
            // NumTextBoxShaped2
            // 
            this.NumTextBoxShaped2.AllowOnlyNumbers = false;
            this.NumTextBoxShaped2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped2.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped2.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped2.DisplayName = null;
            this.NumTextBoxShaped2.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped2.FieldName = "LLOrthLLAtHip";
            this.NumTextBoxShaped2.IsRequiredTextId = -1;
            this.NumTextBoxShaped2.Location = new System.Drawing.Point(144, 269);
            this.NumTextBoxShaped2.MaxLength = 32767;
            this.NumTextBoxShaped2.MaxValue = 2147483647;
            this.NumTextBoxShaped2.MinValue = 0;
            this.NumTextBoxShaped2.Name = "NumTextBoxShaped2";
            this.NumTextBoxShaped2.OldText = "";
            this.NumTextBoxShaped2.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Oval;
            this.NumTextBoxShaped2.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped2.TabIndex = 0x26;
            this.NumTextBoxShaped2.Text = "49";
            this.NumTextBoxShaped2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped2.ValueInBaseUnit = 49;
            // 
            // NumTextBoxShaped3
            // 
            this.NumTextBoxShaped3.AllowOnlyNumbers = false;
            this.NumTextBoxShaped3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped3.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped3.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped3.DisplayName = null;
            this.NumTextBoxShaped3.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped3.FieldName = "CoPRightAngleAtHip";
            this.NumTextBoxShaped3.IsRequiredTextId = -1;
            this.NumTextBoxShaped3.Location = new System.Drawing.Point(95, 269);
            this.NumTextBoxShaped3.MaxLength = 32767;
            this.NumTextBoxShaped3.MaxValue = 2147483647;
            this.NumTextBoxShaped3.MinValue = 0;
            this.NumTextBoxShaped3.Name = "NumTextBoxShaped3";
            this.NumTextBoxShaped3.OldText = "";
            this.NumTextBoxShaped3.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Parallelogram;
            this.NumTextBoxShaped3.Size = new System.Drawing.Size(43, 19);
            this.NumTextBoxShaped3.TabIndex = 0x27;
            this.NumTextBoxShaped3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped3.ValueInBaseUnit = 0;
            // 
            // NumTextBoxShaped4
            // 
            this.NumTextBoxShaped4.AllowOnlyNumbers = false;
            this.NumTextBoxShaped4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped4.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped4.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped4.DisplayName = null;
            this.NumTextBoxShaped4.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped4.FieldName = "LLOrthRightMLAtKnee";
            this.NumTextBoxShaped4.IsRequiredTextId = -1;
            this.NumTextBoxShaped4.Location = new System.Drawing.Point(144, 416);
            this.NumTextBoxShaped4.MaxLength = 32767;
            this.NumTextBoxShaped4.MaxValue = 2147483647;
            this.NumTextBoxShaped4.MinValue = 0;
            this.NumTextBoxShaped4.Name = "NumTextBoxShaped4";
            this.NumTextBoxShaped4.OldText = "";
            this.NumTextBoxShaped4.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Oval;
            this.NumTextBoxShaped4.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped4.TabIndex = 40;
            this.NumTextBoxShaped4.Text = "54";
            this.NumTextBoxShaped4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped4.ValueInBaseUnit = 54;
            // 
            // NumTextBoxShaped5
            // 
            this.NumTextBoxShaped5.AllowOnlyNumbers = false;
            this.NumTextBoxShaped5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped5.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped5.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped5.DisplayName = null;
            this.NumTextBoxShaped5.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped5.FieldName = "LLOrthRightMLAtAnkle";
            this.NumTextBoxShaped5.IsRequiredTextId = -1;
            this.NumTextBoxShaped5.Location = new System.Drawing.Point(144, 547);
            this.NumTextBoxShaped5.MaxLength = 32767;
            this.NumTextBoxShaped5.MaxValue = 2147483647;
            this.NumTextBoxShaped5.MinValue = 0;
            this.NumTextBoxShaped5.Name = "NumTextBoxShaped5";
            this.NumTextBoxShaped5.OldText = "";
            this.NumTextBoxShaped5.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Oval;
            this.NumTextBoxShaped5.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped5.TabIndex = 0x29;
            this.NumTextBoxShaped5.Text = "59";
            this.NumTextBoxShaped5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped5.ValueInBaseUnit = 59;
            // 
            // NumTextBoxShaped6
            // 
            this.NumTextBoxShaped6.AllowOnlyNumbers = false;
            this.NumTextBoxShaped6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped6.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped6.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped6.DisplayName = null;
            this.NumTextBoxShaped6.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped6.FieldName = "CoPRightAngleAtKnee";
            this.NumTextBoxShaped6.IsRequiredTextId = -1;
            this.NumTextBoxShaped6.Location = new System.Drawing.Point(95, 416);
            this.NumTextBoxShaped6.MaxLength = 32767;
            this.NumTextBoxShaped6.MaxValue = 2147483647;
            this.NumTextBoxShaped6.MinValue = 0;
            this.NumTextBoxShaped6.Name = "NumTextBoxShaped6";
            this.NumTextBoxShaped6.OldText = "";
            this.NumTextBoxShaped6.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Parallelogram;
            this.NumTextBoxShaped6.Size = new System.Drawing.Size(43, 19);
            this.NumTextBoxShaped6.TabIndex = 0x2A;
            this.NumTextBoxShaped6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped6.ValueInBaseUnit = 0;
            // 
            // NumTextBoxShaped7
            // 
            this.NumTextBoxShaped7.AllowOnlyNumbers = false;
            this.NumTextBoxShaped7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped7.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped7.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped7.DisplayName = null;
            this.NumTextBoxShaped7.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped7.FieldName = "CoPRightAngleAtAnkle";
            this.NumTextBoxShaped7.IsRequiredTextId = -1;
            this.NumTextBoxShaped7.Location = new System.Drawing.Point(95, 547);
            this.NumTextBoxShaped7.MaxLength = 32767;
            this.NumTextBoxShaped7.MaxValue = 2147483647;
            this.NumTextBoxShaped7.MinValue = 0;
            this.NumTextBoxShaped7.Name = "NumTextBoxShaped7";
            this.NumTextBoxShaped7.OldText = "";
            this.NumTextBoxShaped7.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Parallelogram;
            this.NumTextBoxShaped7.Size = new System.Drawing.Size(43, 19);
            this.NumTextBoxShaped7.TabIndex = 0x2B;
            this.NumTextBoxShaped7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped7.ValueInBaseUnit = 0;
            // 
            // NumTextBoxShaped8
            // 
            this.NumTextBoxShaped8.AllowOnlyNumbers = false;
            this.NumTextBoxShaped8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped8.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped8.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped8.DisplayName = null;
            this.NumTextBoxShaped8.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped8.FieldName = "CoPFootRightAngle";
            this.NumTextBoxShaped8.IsRequiredTextId = -1;
            this.NumTextBoxShaped8.Location = new System.Drawing.Point(119, 612);
            this.NumTextBoxShaped8.MaxLength = 32767;
            this.NumTextBoxShaped8.MaxValue = 2147483647;
            this.NumTextBoxShaped8.MinValue = 0;
            this.NumTextBoxShaped8.Name = "NumTextBoxShaped8";
            this.NumTextBoxShaped8.OldText = "";
            this.NumTextBoxShaped8.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Parallelogram;
            this.NumTextBoxShaped8.Size = new System.Drawing.Size(43, 19);
            this.NumTextBoxShaped8.TabIndex = 0x2C;
            this.NumTextBoxShaped8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped8.ValueInBaseUnit = 0;
            // 
            // NumTextBoxShaped9
            // 
            this.NumTextBoxShaped9.AllowOnlyNumbers = false;
            this.NumTextBoxShaped9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped9.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped9.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped9.DisplayName = null;
            this.NumTextBoxShaped9.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped9.FieldName = "LLOrthRightMLAtBall";
            this.NumTextBoxShaped9.IsRequiredTextId = -1;
            this.NumTextBoxShaped9.Location = new System.Drawing.Point(175, 582);
            this.NumTextBoxShaped9.MaxLength = 32767;
            this.NumTextBoxShaped9.MaxValue = 2147483647;
            this.NumTextBoxShaped9.MinValue = 0;
            this.NumTextBoxShaped9.Name = "NumTextBoxShaped9";
            this.NumTextBoxShaped9.OldText = "";
            this.NumTextBoxShaped9.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Oval;
            this.NumTextBoxShaped9.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped9.TabIndex = 0x2D;
            this.NumTextBoxShaped9.Text = "63";
            this.NumTextBoxShaped9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped9.ValueInBaseUnit = 63;
            // 
            // NumTextBoxShaped10
            // 
            this.NumTextBoxShaped10.AllowOnlyNumbers = false;
            this.NumTextBoxShaped10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped10.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped10.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped10.DisplayName = null;
            this.NumTextBoxShaped10.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped10.FieldName = "LLOrthLeftMLAtBall";
            this.NumTextBoxShaped10.IsRequiredTextId = -1;
            this.NumTextBoxShaped10.Location = new System.Drawing.Point(383, 582);
            this.NumTextBoxShaped10.MaxLength = 32767;
            this.NumTextBoxShaped10.MaxValue = 2147483647;
            this.NumTextBoxShaped10.MinValue = 0;
            this.NumTextBoxShaped10.Name = "NumTextBoxShaped10";
            this.NumTextBoxShaped10.OldText = "";
            this.NumTextBoxShaped10.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Oval;
            this.NumTextBoxShaped10.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped10.TabIndex = 0x2E;
            this.NumTextBoxShaped10.Text = "64";
            this.NumTextBoxShaped10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped10.ValueInBaseUnit = 64;
            // 
            // NumTextBoxShaped11
            // 
            this.NumTextBoxShaped11.AllowOnlyNumbers = false;
            this.NumTextBoxShaped11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped11.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped11.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped11.DisplayName = null;
            this.NumTextBoxShaped11.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped11.FieldName = "CoPFootLeftAngle";
            this.NumTextBoxShaped11.IsRequiredTextId = -1;
            this.NumTextBoxShaped11.Location = new System.Drawing.Point(423, 612);
            this.NumTextBoxShaped11.MaxLength = 32767;
            this.NumTextBoxShaped11.MaxValue = 2147483647;
            this.NumTextBoxShaped11.MinValue = 0;
            this.NumTextBoxShaped11.Name = "NumTextBoxShaped11";
            this.NumTextBoxShaped11.OldText = "";
            this.NumTextBoxShaped11.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Parallelogram;
            this.NumTextBoxShaped11.Size = new System.Drawing.Size(43, 19);
            this.NumTextBoxShaped11.TabIndex = 0x2F;
            this.NumTextBoxShaped11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped11.ValueInBaseUnit = 0;
            // 
            // NumTextBoxShaped12
            // 
            this.NumTextBoxShaped12.AllowOnlyNumbers = false;
            this.NumTextBoxShaped12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped12.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped12.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped12.DisplayName = null;
            this.NumTextBoxShaped12.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped12.FieldName = "LLOrthLeftMLAtKnee";
            this.NumTextBoxShaped12.IsRequiredTextId = -1;
            this.NumTextBoxShaped12.Location = new System.Drawing.Point(411, 416);
            this.NumTextBoxShaped12.MaxLength = 32767;
            this.NumTextBoxShaped12.MaxValue = 2147483647;
            this.NumTextBoxShaped12.MinValue = 0;
            this.NumTextBoxShaped12.Name = "NumTextBoxShaped12";
            this.NumTextBoxShaped12.OldText = "";
            this.NumTextBoxShaped12.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Oval;
            this.NumTextBoxShaped12.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped12.TabIndex = 0x30;
            this.NumTextBoxShaped12.Text = "55";
            this.NumTextBoxShaped12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped12.ValueInBaseUnit = 55;
            // 
            // NumTextBoxShaped13
            // 
            this.NumTextBoxShaped13.AllowOnlyNumbers = false;
            this.NumTextBoxShaped13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped13.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped13.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped13.DisplayName = null;
            this.NumTextBoxShaped13.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped13.FieldName = "LLOrthLeftMLAtAnkle";
            this.NumTextBoxShaped13.IsRequiredTextId = -1;
            this.NumTextBoxShaped13.Location = new System.Drawing.Point(411, 547);
            this.NumTextBoxShaped13.MaxLength = 32767;
            this.NumTextBoxShaped13.MaxValue = 2147483647;
            this.NumTextBoxShaped13.MinValue = 0;
            this.NumTextBoxShaped13.Name = "NumTextBoxShaped13";
            this.NumTextBoxShaped13.OldText = "";
            this.NumTextBoxShaped13.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Oval;
            this.NumTextBoxShaped13.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped13.TabIndex = 0x31;
            this.NumTextBoxShaped13.Text = "60";
            this.NumTextBoxShaped13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped13.ValueInBaseUnit = 60;
            // 
            // NumTextBoxShaped14
            // 
            this.NumTextBoxShaped14.AllowOnlyNumbers = false;
            this.NumTextBoxShaped14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped14.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped14.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped14.DisplayName = null;
            this.NumTextBoxShaped14.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped14.FieldName = "CoPLeftAngleAtAnkle";
            this.NumTextBoxShaped14.IsRequiredTextId = -1;
            this.NumTextBoxShaped14.Location = new System.Drawing.Point(457, 547);
            this.NumTextBoxShaped14.MaxLength = 32767;
            this.NumTextBoxShaped14.MaxValue = 2147483647;
            this.NumTextBoxShaped14.MinValue = 0;
            this.NumTextBoxShaped14.Name = "NumTextBoxShaped14";
            this.NumTextBoxShaped14.OldText = "";
            this.NumTextBoxShaped14.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Parallelogram;
            this.NumTextBoxShaped14.Size = new System.Drawing.Size(43, 19);
            this.NumTextBoxShaped14.TabIndex = 50;
            this.NumTextBoxShaped14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped14.ValueInBaseUnit = 0;
            // 
            // NumTextBoxShaped15
            // 
            this.NumTextBoxShaped15.AllowOnlyNumbers = false;
            this.NumTextBoxShaped15.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped15.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped15.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped15.DisplayName = null;
            this.NumTextBoxShaped15.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped15.FieldName = "CoPLeftAngleAtKnee";
            this.NumTextBoxShaped15.IsRequiredTextId = -1;
            this.NumTextBoxShaped15.Location = new System.Drawing.Point(457, 416);
            this.NumTextBoxShaped15.MaxLength = 32767;
            this.NumTextBoxShaped15.MaxValue = 2147483647;
            this.NumTextBoxShaped15.MinValue = 0;
            this.NumTextBoxShaped15.Name = "NumTextBoxShaped15";
            this.NumTextBoxShaped15.OldText = "";
            this.NumTextBoxShaped15.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Parallelogram;
            this.NumTextBoxShaped15.Size = new System.Drawing.Size(43, 19);
            this.NumTextBoxShaped15.TabIndex = 0x33;
            this.NumTextBoxShaped15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped15.ValueInBaseUnit = 0;
            // 
            // NumTextBoxShaped16
            // 
            this.NumTextBoxShaped16.AllowOnlyNumbers = false;
            this.NumTextBoxShaped16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped16.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped16.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped16.DisplayName = null;
            this.NumTextBoxShaped16.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped16.FieldName = "CoPSagittalAngleAtAnkle";
            this.NumTextBoxShaped16.IsRequiredTextId = -1;
            this.NumTextBoxShaped16.Location = new System.Drawing.Point(674, 547);
            this.NumTextBoxShaped16.MaxLength = 32767;
            this.NumTextBoxShaped16.MaxValue = 2147483647;
            this.NumTextBoxShaped16.MinValue = 0;
            this.NumTextBoxShaped16.Name = "NumTextBoxShaped16";
            this.NumTextBoxShaped16.OldText = "";
            this.NumTextBoxShaped16.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Parallelogram;
            this.NumTextBoxShaped16.Size = new System.Drawing.Size(43, 19);
            this.NumTextBoxShaped16.TabIndex = 0x34;
            this.NumTextBoxShaped16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped16.ValueInBaseUnit = 0;
            // 
            // NumTextBoxShaped17
            // 
            this.NumTextBoxShaped17.AllowOnlyNumbers = false;
            this.NumTextBoxShaped17.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped17.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped17.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped17.DisplayName = null;
            this.NumTextBoxShaped17.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped17.FieldName = "LLOrthTuberToFloor";
            this.NumTextBoxShaped17.IsRequiredTextId = -1;
            this.NumTextBoxShaped17.Location = new System.Drawing.Point(503, 346);
            this.NumTextBoxShaped17.MaxLength = 32767;
            this.NumTextBoxShaped17.MaxValue = 2147483647;
            this.NumTextBoxShaped17.MinValue = 0;
            this.NumTextBoxShaped17.Name = "NumTextBoxShaped17";
            this.NumTextBoxShaped17.OldText = "";
            this.NumTextBoxShaped17.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped17.TabIndex = 0x35;
            this.NumTextBoxShaped17.Text = "52";
            this.NumTextBoxShaped17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped17.ValueInBaseUnit = 52;
            // 
            // NumTextBoxShaped18
            // 
            this.NumTextBoxShaped18.AllowOnlyNumbers = false;
            this.NumTextBoxShaped18.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped18.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped18.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped18.DisplayName = null;
            this.NumTextBoxShaped18.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped18.FieldName = "CoPSagittalAngleAtHip";
            this.NumTextBoxShaped18.IsRequiredTextId = -1;
            this.NumTextBoxShaped18.Location = new System.Drawing.Point(674, 269);
            this.NumTextBoxShaped18.MaxLength = 32767;
            this.NumTextBoxShaped18.MaxValue = 2147483647;
            this.NumTextBoxShaped18.MinValue = 0;
            this.NumTextBoxShaped18.Name = "NumTextBoxShaped18";
            this.NumTextBoxShaped18.OldText = "";
            this.NumTextBoxShaped18.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Parallelogram;
            this.NumTextBoxShaped18.Size = new System.Drawing.Size(43, 19);
            this.NumTextBoxShaped18.TabIndex = 0x36;
            this.NumTextBoxShaped18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped18.ValueInBaseUnit = 0;
            // 
            // NumTextBoxShaped19
            // 
            this.NumTextBoxShaped19.AllowOnlyNumbers = false;
            this.NumTextBoxShaped19.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped19.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped19.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped19.DisplayName = null;
            this.NumTextBoxShaped19.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped19.FieldName = "CoPSagittalAngleAtKnee";
            this.NumTextBoxShaped19.IsRequiredTextId = -1;
            this.NumTextBoxShaped19.Location = new System.Drawing.Point(674, 416);
            this.NumTextBoxShaped19.MaxLength = 32767;
            this.NumTextBoxShaped19.MaxValue = 2147483647;
            this.NumTextBoxShaped19.MinValue = 0;
            this.NumTextBoxShaped19.Name = "NumTextBoxShaped19";
            this.NumTextBoxShaped19.OldText = "";
            this.NumTextBoxShaped19.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Parallelogram;
            this.NumTextBoxShaped19.Size = new System.Drawing.Size(43, 19);
            this.NumTextBoxShaped19.TabIndex = 0x37;
            this.NumTextBoxShaped19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped19.ValueInBaseUnit = 0;
            // 
            // NumTextBoxShaped20
            // 
            this.NumTextBoxShaped20.AllowOnlyNumbers = false;
            this.NumTextBoxShaped20.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped20.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped20.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped20.DisplayName = null;
            this.NumTextBoxShaped20.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped20.FieldName = "CoPLeftAngleAtHip";
            this.NumTextBoxShaped20.IsRequiredTextId = -1;
            this.NumTextBoxShaped20.Location = new System.Drawing.Point(457, 269);
            this.NumTextBoxShaped20.MaxLength = 32767;
            this.NumTextBoxShaped20.MaxValue = 2147483647;
            this.NumTextBoxShaped20.MinValue = 0;
            this.NumTextBoxShaped20.Name = "NumTextBoxShaped20";
            this.NumTextBoxShaped20.OldText = "";
            this.NumTextBoxShaped20.Shape = MELTAZA.ELNOREN.Forms.Controls.OBControlShape.Parallelogram;
            this.NumTextBoxShaped20.Size = new System.Drawing.Size(43, 19);
            this.NumTextBoxShaped20.TabIndex = 0x38;
            this.NumTextBoxShaped20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped20.ValueInBaseUnit = 0;
            // 
            // NumTextBoxShaped21
            // 
            this.NumTextBoxShaped21.AllowOnlyNumbers = false;
            this.NumTextBoxShaped21.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NumTextBoxShaped21.BackColor = System.Drawing.SystemColors.Window;
            this.NumTextBoxShaped21.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.NumTextBoxShaped21.DisplayName = null;
            this.NumTextBoxShaped21.DisplayUnit = MELTAZA.ELNOREN.MeasurementUnit.Length_Millimeter;
            this.NumTextBoxShaped21.FieldName = "LLOrthCentreOfGravityToHeel";
            this.NumTextBoxShaped21.IsRequiredTextId = -1;
            this.NumTextBoxShaped21.Location = new System.Drawing.Point(674, 578);
            this.NumTextBoxShaped21.MaxLength = 32767;
            this.NumTextBoxShaped21.MaxValue = 2147483647;
            this.NumTextBoxShaped21.MinValue = 0;
            this.NumTextBoxShaped21.Name = "NumTextBoxShaped21";
            this.NumTextBoxShaped21.OldText = "";
            this.NumTextBoxShaped21.Size = new System.Drawing.Size(40, 19);
            this.NumTextBoxShaped21.TabIndex = 0x39;
            this.NumTextBoxShaped21.Text = "67";
            this.NumTextBoxShaped21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxShaped21.ValueInBaseUnit = 67;
            // 
            // LLOrthoHiKaFo
            // 
            this.Name = "LLOrthoHiKaFo";
            this.Size = new System.Drawing.Size(776, 645);
            ((System.ComponentModel.ISupportInitialize)(this.obFlipPanel)).EndInit();
            this.obFlipPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
