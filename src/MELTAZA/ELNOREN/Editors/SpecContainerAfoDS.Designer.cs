using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using MELTAZA.ELNOREN.Forms;

namespace MELTAZA.ELNOREN.Editors
{
	[LoadableEditor(true)]
	public class SpecContainerAfoDS : SpecContainer
	{
		private IContainer components = null;
		private LLOrthoAfoDS llOrthoAfoDS1;
		private ESSpecificationAFO esSpecificationAFO1;
        

		public SpecContainerAfoDS()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.MeasurementsControl = llOrthoAfoDS1;
			this.ESSpecificationControl = esSpecificationAFO1;
			// The measurements form's View menu is the editor's menu for the host to merge.
			this.EditorMenu = llOrthoAfoDS1.EditorMenu;
		}

		protected override void ChangeDisplayUnit()
		{
			llOrthoAfoDS1.DisplayUnit = this.DisplayUnit;
		}

		#region IEditor Members

		public override bool ControlValuesToJobData()
		{
			bool  tSuccess = base.ControlValuesToJobData();
			tSuccess &= llOrthoAfoDS1.ControlValuesToJobData();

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
			tSuccess &= llOrthoAfoDS1.JobDataToControlValues();

			return tSuccess;
		}

		public override bool SetDataBlob(Data.IDataAccessible whichDataBlob)
		{
			llOrthoAfoDS1.SetDataBlob(whichDataBlob);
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
			this.llOrthoAfoDS1 = new MELTAZA.ELNOREN.Editors.LLOrthoAfoDS();
			this.esSpecificationAFO1 = new MELTAZA.ELNOREN.Editors.ESSpecificationAFO();
			this.obhpComponentSelection.SuspendLayout();
			this.obhpMeasurements.SuspendLayout();
			this.SuspendLayout();
			// 
			// obhpComponentSelection
			// 
			this.obhpComponentSelection.Controls.Add(this.esSpecificationAFO1);
			this.obhpComponentSelection.Size = new System.Drawing.Size(264, 663);
			this.obhpComponentSelection.Controls.SetChildIndex(this.esSpecificationAFO1, 0);
			// 
			// obhpMeasurements
			// 
			this.obhpMeasurements.AutoScrollMinSize = new System.Drawing.Size(750, 645);
			this.obhpMeasurements.Controls.Add(this.llOrthoAfoDS1);
			this.obhpMeasurements.Size = new System.Drawing.Size(816, 663);
			// 
			// LLOrthoAfoDS1
			// 
			this.llOrthoAfoDS1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.llOrthoAfoDS1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(212)))), ((int)(((byte)(232)))));
            this.llOrthoAfoDS1.CmdManager = null;
			this.llOrthoAfoDS1.CountryID = "";
			this.llOrthoAfoDS1.DisplayUnit = MeasurementUnit.MetricRounded;
            this.llOrthoAfoDS1.ExecutionPath = "C:\\Programme\\Microsoft Visual Studio 8\\Common7\\IDE";
			this.llOrthoAfoDS1.GenerateThumbnailImages = false;
			this.llOrthoAfoDS1.IsActive = false;
			this.llOrthoAfoDS1.Language = "";
			this.llOrthoAfoDS1.Location = new System.Drawing.Point(21, 31);
			this.llOrthoAfoDS1.MinimumSize = new System.Drawing.Size(772, 612);
			this.llOrthoAfoDS1.Name = "llOrthoAfoDS1";
			this.llOrthoAfoDS1.OBRootPath = "";
			this.llOrthoAfoDS1.Size = new System.Drawing.Size(772, 612);
			this.llOrthoAfoDS1.TabIndex = 4;
			this.llOrthoAfoDS1.Thumbnail = null;
			// 
			// esSpecificationAFO1
			// 
			this.esSpecificationAFO1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.esSpecificationAFO1.CmdManager = null;
			this.esSpecificationAFO1.CountryID = "";
			this.esSpecificationAFO1.EditorMenu = null;
            this.esSpecificationAFO1.ExecutionPath = "C:\\Program Files\\Microsoft Visual Studio 8\\Common7\\IDE";
			this.esSpecificationAFO1.GenerateThumbnailImages = false;
			this.esSpecificationAFO1.IsActive = false;
			this.esSpecificationAFO1.Language = "";
			this.esSpecificationAFO1.Location = new System.Drawing.Point(11, 59);
			this.esSpecificationAFO1.Name = "esSpecificationAFO1";
			this.esSpecificationAFO1.OBRootPath = "";
			this.esSpecificationAFO1.Size = new System.Drawing.Size(237, 601);
			this.esSpecificationAFO1.TabIndex = 3;
			this.esSpecificationAFO1.Thumbnail = null;
			// 
			// SpecContainerAfoDS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "SpecContainerAfoDS";
			this.Size = new System.Drawing.Size(1080, 663);
			this.obhpComponentSelection.ResumeLayout(false);
			this.obhpComponentSelection.PerformLayout();
			this.obhpMeasurements.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
