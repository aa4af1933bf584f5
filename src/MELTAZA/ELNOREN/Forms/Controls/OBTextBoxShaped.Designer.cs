namespace MELTAZA.ELNOREN.Forms.Controls
{
    partial class OBTextBoxShaped
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            txtTarget = new MELTAZA.ELNOREN.Forms.Controls.OBTextBox();
            this.SuspendLayout();
            // 
            // txtTarget
            // 
            this.txtTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTarget.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTarget.Location = new System.Drawing.Point(14, 12);
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.Size = new System.Drawing.Size(52, 13);
            this.txtTarget.TabIndex = 0;
            this.txtTarget.TextChanged += new System.EventHandler(this.txtTarget_TextChanged);
            this.txtTarget.Click += new System.EventHandler(this.txtTarget_Click);
            this.txtTarget.Leave += new System.EventHandler(this.txtTarget_Leave);
            this.txtTarget.Enter += new System.EventHandler(this.txtTarget_Enter);
            // 
            // OBTextBoxShaped
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.txtTarget);
            this.Name = "OBTextBoxShaped";
            this.Size = new System.Drawing.Size(80, 36);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
