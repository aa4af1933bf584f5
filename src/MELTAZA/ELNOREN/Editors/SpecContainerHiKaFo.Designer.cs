using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace MELTAZA.ELNOREN.Editors
{
	[LoadableEditor(true)]
	public class SpecContainerHiKaFo : SpecContainer
	{
		private IContainer components = null;
		private LLOrthoHiKaFo llOrthoHiKaFo1;

		public SpecContainerHiKaFo()
		{
			InitializeComponent();
			this.MeasurementsControl = llOrthoHiKaFo1;
		}

		protected override void ChangeDisplayUnit()
		{
			llOrthoHiKaFo1.DisplayUnit = this.DisplayUnit;
		}

		#region IEditor Members

		public override bool ControlValuesToJobData()
		{
			bool tSuccess = base.ControlValuesToJobData();
			tSuccess &= llOrthoHiKaFo1.ControlValuesToJobData();

			return tSuccess;
		}

		public override bool SetDataBlob(Data.IDataAccessible whichDataBlob)
		{
			llOrthoHiKaFo1.SetDataBlob(whichDataBlob);
			base.SetDataBlob(whichDataBlob);

			return true;
		}

		public override bool JobDataToControlValues()
		{
			bool tSuccess = base.JobDataToControlValues();
			tSuccess &= llOrthoHiKaFo1.JobDataToControlValues();

			return tSuccess;
		}
		#endregion


		protected override void TranslateUI()
		{
			base.TranslateUI();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.llOrthoHiKaFo1 = new MELTAZA.ELNOREN.Editors.LLOrthoHiKaFo();
			this.obhpMeasurements.SuspendLayout();
			this.SuspendLayout();
			// 
			// obhpComponentSelection
			// 
			this.obhpComponentSelection.Size = new System.Drawing.Size(264, 663);
			// 
			// obhpMeasurements
			// 
			this.obhpMeasurements.AutoScrollMinSize = new System.Drawing.Size(730, 645);
			this.obhpMeasurements.Controls.Add(this.llOrthoHiKaFo1);
			this.obhpMeasurements.Size = new System.Drawing.Size(816, 663);
			// 
			// llOrthoHiKaFo1
			// 
			this.llOrthoHiKaFo1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.llOrthoHiKaFo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(212)))), ((int)(((byte)(232)))));
            this.llOrthoHiKaFo1.CmdManager = null;
			this.llOrthoHiKaFo1.CountryID = "";
			this.llOrthoHiKaFo1.DisplayUnit = MeasurementUnit.MetricRounded;
			this.llOrthoHiKaFo1.EditorMenu = null;
            this.llOrthoHiKaFo1.ExecutionPath = "C:\\Programme\\Microsoft Visual Studio 8\\Common7\\IDE";
			this.llOrthoHiKaFo1.GenerateThumbnailImages = false;
			this.llOrthoHiKaFo1.IsActive = false;
			this.llOrthoHiKaFo1.Language = "";
			this.llOrthoHiKaFo1.Location = new System.Drawing.Point(31, 20);
			this.llOrthoHiKaFo1.MinimumSize = new System.Drawing.Size(752, 636);
			this.llOrthoHiKaFo1.Name = "llOrthoHiKaFo1";
			this.llOrthoHiKaFo1.OBRootPath = "";
			this.llOrthoHiKaFo1.Size = new System.Drawing.Size(752, 636);
			this.llOrthoHiKaFo1.TabIndex = 3;
			this.llOrthoHiKaFo1.Thumbnail = null;
			// 
			// SpecContainerHiKaFo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "SpecContainerHiKaFo";
			this.Size = new System.Drawing.Size(1080, 663);
			this.obhpMeasurements.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
