namespace MELTAZA.ELNOREN.Forms.Controls
{
    partial class Interrogator
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                foreach (System.IDisposable interrogatorControl in interrogatorControls.Values)
                {
                    interrogatorControl.Dispose();
                }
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Interrogator));
            this.lblForIDE = new System.Windows.Forms.Label();
            this.tmrResize = new System.Windows.Forms.Timer(this.components);
            this.ilBulletPoint = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // lblForIDE
            // 
            this.lblForIDE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblForIDE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblForIDE.Location = new System.Drawing.Point(0, 0);
            this.lblForIDE.Name = "lblForIDE";
            this.lblForIDE.Size = new System.Drawing.Size(120, 120);
            this.lblForIDE.TabIndex = 0;
            this.lblForIDE.Text = "Interrogator";
            this.lblForIDE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblForIDE.Visible = false;
            // 
            // tmrResize
            // 
            this.tmrResize.Interval = 500;
            this.tmrResize.Tick += new System.EventHandler(this.tmrResize_Tick);
            // 
            // ilBulletPoint
            // 
            this.ilBulletPoint.ImageSize = new System.Drawing.Size(9, 14);
            this.ilBulletPoint.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilBulletPoint.ImageStream")));
            this.ilBulletPoint.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // Interrogator
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.lblForIDE);
            this.Name = "Interrogator";
            this.Size = new System.Drawing.Size(120, 120);
            this.Load += new System.EventHandler(this.Interrogator_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblForIDE;
        private System.Windows.Forms.Timer tmrResize;
        private System.Windows.Forms.ImageList ilBulletPoint;

    }
}
