using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using MELTAZA.ELNOREN.Forms;


namespace MELTAZA.ELNOREN.Editors
{
	[LoadableEditor(true)]
	public class SpecContainerFo : SpecContainer
	{
		private IContainer components = null;
		private LLOrthoFo llOrthoFo1;

		public SpecContainerFo()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.MeasurementsControl = this.llOrthoFo1;
		}

		protected override void ChangeDisplayUnit()
		{
			llOrthoFo1.DisplayUnit = this.DisplayUnit;
		}

		#region IEditor Members

		public override bool ControlValuesToJobData()
		{
			bool tSuccess = base.ControlValuesToJobData();
			tSuccess &= llOrthoFo1.ControlValuesToJobData();

			return tSuccess;
		}

		public override ValidStatus ControlValuesValid(IInvalidElementCollection controls)
		{
			ValidStatus tValidStatus;
			tValidStatus = base.ControlValuesValid(controls);

			return tValidStatus;
		}

		public override bool JobDataToControlValues()
		{
			bool tSuccess = base.JobDataToControlValues();
			tSuccess &= llOrthoFo1.JobDataToControlValues();

			return tSuccess;
		}

		public override bool SetDataBlob(Data.IDataAccessible whichDataBlob)
		{
			llOrthoFo1.SetDataBlob(whichDataBlob);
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
			this.llOrthoFo1 = new MELTAZA.ELNOREN.Editors.LLOrthoFo();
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
			this.obhpMeasurements.Controls.Add(this.llOrthoFo1);
			this.obhpMeasurements.Size = new System.Drawing.Size(816, 663);
			// 
			// llOrthoFo1
			// 
			this.llOrthoFo1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.llOrthoFo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(212)))), ((int)(((byte)(232)))));
            this.llOrthoFo1.CmdManager = null;
			this.llOrthoFo1.CountryID = "";
			this.llOrthoFo1.DisplayUnit = MeasurementUnit.MetricRounded;
			this.llOrthoFo1.EditorMenu = null;
            this.llOrthoFo1.ExecutionPath = "C:\\Programme\\Microsoft Visual Studio 8\\Common7\\IDE";
			this.llOrthoFo1.GenerateThumbnailImages = false;
			this.llOrthoFo1.IsActive = false;
			this.llOrthoFo1.Language = "";
			this.llOrthoFo1.Location = new System.Drawing.Point(56, 57);
			this.llOrthoFo1.MinimumSize = new System.Drawing.Size(703, 539);
			this.llOrthoFo1.Name = "llOrthoFo1";
			this.llOrthoFo1.OBRootPath = "";
			this.llOrthoFo1.Size = new System.Drawing.Size(703, 539);
			this.llOrthoFo1.TabIndex = 3;
			this.llOrthoFo1.Thumbnail = null;
			// 
			// SpecContainerFo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "SpecContainerFo";
			this.Size = new System.Drawing.Size(1080, 663);
			this.obhpMeasurements.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
