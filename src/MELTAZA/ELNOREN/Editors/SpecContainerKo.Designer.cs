using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using MELTAZA.ELNOREN.Forms;

namespace MELTAZA.ELNOREN.Editors
{
	[LoadableEditor(true)]
	public class SpecContainerKo : SpecContainer
	{
		private IContainer components = null;
		private LLOrthoKo llOrthoKo1;

		public SpecContainerKo()
		{
			InitializeComponent();
			this.MeasurementsControl = llOrthoKo1;
		}

		protected override void ChangeDisplayUnit()
		{
			llOrthoKo1.DisplayUnit = this.DisplayUnit;
		}

		#region IEditor Members

		public override bool ControlValuesToJobData()
		{
			bool tSuccess = base.ControlValuesToJobData();
			tSuccess &= llOrthoKo1.ControlValuesToJobData();

			return tSuccess;
		}

		public override ValidStatus ControlValuesValid(Forms.IInvalidElementCollection controls)
		{
            ValidStatus tValidStatus = ValidStatus.ValidData;

            tValidStatus = base.ControlValuesValid(controls);

            return tValidStatus;
		}

		public override bool JobDataToControlValues()
		{
			bool tSuccess = base.JobDataToControlValues();
			tSuccess &= llOrthoKo1.JobDataToControlValues();

			return tSuccess;
		}

		public override bool SetDataBlob(Data.IDataAccessible whichDataBlob)
		{
			llOrthoKo1.SetDataBlob(whichDataBlob);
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
			this.llOrthoKo1 = new MELTAZA.ELNOREN.Editors.LLOrthoKo();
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
			this.obhpMeasurements.Controls.Add(this.llOrthoKo1);
			this.obhpMeasurements.Size = new System.Drawing.Size(816, 663);
			// 
			// llOrthoKo1
			// 
			this.llOrthoKo1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.llOrthoKo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(212)))), ((int)(((byte)(232)))));
            this.llOrthoKo1.CmdManager = null;
			this.llOrthoKo1.CountryID = "";
			this.llOrthoKo1.DisplayUnit = MeasurementUnit.MetricRounded;
			this.llOrthoKo1.EditorMenu = null;
            this.llOrthoKo1.ExecutionPath = "C:\\Programme\\Microsoft Visual Studio 8\\Common7\\IDE";
			this.llOrthoKo1.GenerateThumbnailImages = false;
			this.llOrthoKo1.IsActive = false;
			this.llOrthoKo1.Language = "";
			this.llOrthoKo1.Location = new System.Drawing.Point(39, 19);
			this.llOrthoKo1.MinimumSize = new System.Drawing.Size(732, 639);
			this.llOrthoKo1.Name = "llOrthoKo1";
			this.llOrthoKo1.OBRootPath = "";
			this.llOrthoKo1.Size = new System.Drawing.Size(732, 639);
			this.llOrthoKo1.TabIndex = 3;
			this.llOrthoKo1.Thumbnail = null;
			// 
			// SpecContainerKo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "SpecContainerKo";
			this.Size = new System.Drawing.Size(1080, 663);
			this.obhpMeasurements.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
