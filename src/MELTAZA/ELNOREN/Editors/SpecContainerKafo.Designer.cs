using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace MELTAZA.ELNOREN.Editors
{
	[LoadableEditor(true)]
	public class SpecContainerKafo : SpecContainer
	{
		private IContainer components = null;
		private LLOrthoKafo llOrthoKafo1;

		public SpecContainerKafo()
		{
			this.SuspendLayout();
			InitializeComponent();
			this.ResumeLayout();
			this.MeasurementsControl = llOrthoKafo1;
		}

		protected override void ChangeDisplayUnit()
		{
			llOrthoKafo1.DisplayUnit = this.DisplayUnit;
		}

		#region IEditor Members

		public override bool ControlValuesToJobData()
		{
			bool tSuccess = base.ControlValuesToJobData();
			tSuccess &= llOrthoKafo1.ControlValuesToJobData();

			return tSuccess;
		}

		public override bool JobDataToControlValues()
		{
			bool tSuccess = base.JobDataToControlValues();
			tSuccess &= llOrthoKafo1.JobDataToControlValues();

			return tSuccess;
		}

		public override bool SetDataBlob(Data.IDataAccessible whichDataBlob)
		{
			llOrthoKafo1.SetDataBlob(whichDataBlob);
			base.SetDataBlob(whichDataBlob);

			return true;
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
			this.llOrthoKafo1 = new MELTAZA.ELNOREN.Editors.LLOrthoKafo();
			this.obhpMeasurements.SuspendLayout();
			this.SuspendLayout();
			// 
			// obhpComponentSelection
			// 
			this.obhpComponentSelection.Size = new System.Drawing.Size(264, 663);
			// 
			// obhpMeasurements
			// 
			this.obhpMeasurements.AutoScrollMargin = new System.Drawing.Size(5, 5);
			this.obhpMeasurements.AutoScrollMinSize = new System.Drawing.Size(730, 645);
			this.obhpMeasurements.Controls.Add(this.llOrthoKafo1);
			this.obhpMeasurements.Size = new System.Drawing.Size(816, 663);
			// 
			// llOrthoKafo1
			// 
			this.llOrthoKafo1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.llOrthoKafo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(212)))), ((int)(((byte)(232)))));
            this.llOrthoKafo1.CmdManager = null;
			this.llOrthoKafo1.CountryID = "";
			this.llOrthoKafo1.DisplayUnit = MeasurementUnit.MetricRounded;
			this.llOrthoKafo1.EditorMenu = null;
            this.llOrthoKafo1.ExecutionPath = "C:\\Programme\\Microsoft Visual Studio 8\\Common7\\IDE";
			this.llOrthoKafo1.GenerateThumbnailImages = false;
			this.llOrthoKafo1.IsActive = false;
			this.llOrthoKafo1.Language = "";
			this.llOrthoKafo1.Location = new System.Drawing.Point(42, 40);
			this.llOrthoKafo1.MinimumSize = new System.Drawing.Size(735, 584);
			this.llOrthoKafo1.Name = "llOrthoKafo1";
			this.llOrthoKafo1.OBRootPath = "";
			this.llOrthoKafo1.Size = new System.Drawing.Size(735, 584);
			this.llOrthoKafo1.TabIndex = 3;
			this.llOrthoKafo1.Thumbnail = null;
			// 
			// SpecContainerKafo
			// 
			this.Name = "SpecContainerKafo";
			this.Size = new System.Drawing.Size(1080, 663);
			this.obhpMeasurements.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
