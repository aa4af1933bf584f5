using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using MELTAZA.ELNOREN.Forms;

namespace MELTAZA.ELNOREN.Editors
{
	[LoadableEditor(true)]
	public class SpecContainerAfo : SpecContainer
	{
		private IContainer components = null;
		private LLOrthoAfo llOrthoAfo1;

		public SpecContainerAfo()
		{
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.MeasurementsControl = llOrthoAfo1;
		}

		protected override void ChangeDisplayUnit()
		{
			llOrthoAfo1.DisplayUnit = this.DisplayUnit;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			//we have to completely override otherwise we get flickering messes
		}

		#region IEditor Members

		public override bool ControlValuesToJobData()
		{
            bool tSuccess = base.ControlValuesToJobData();
			tSuccess &= llOrthoAfo1.ControlValuesToJobData();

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
			tSuccess &= llOrthoAfo1.JobDataToControlValues();

			return tSuccess;
		}

		public override bool SetDataBlob(Data.IDataAccessible whichDataBlob)
		{
			llOrthoAfo1.SetDataBlob(whichDataBlob);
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
			this.llOrthoAfo1 = new MELTAZA.ELNOREN.Editors.LLOrthoAfo();
			this.obhpMeasurements.SuspendLayout();
			this.SuspendLayout();
			// 
			// obhpComponentSelection
			// 
			this.obhpComponentSelection.Size = new System.Drawing.Size(264, 663);
			// 
			// obhpMeasurements
			// 
			this.obhpMeasurements.AutoScrollMargin = new System.Drawing.Size(1, 1);
			this.obhpMeasurements.AutoScrollMinSize = new System.Drawing.Size(730, 645);
			this.obhpMeasurements.Controls.Add(this.llOrthoAfo1);
			this.obhpMeasurements.Size = new System.Drawing.Size(816, 663);
			// 
			// llOrthoAfo1
			// 
			this.llOrthoAfo1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.llOrthoAfo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(212)))), ((int)(((byte)(232)))));
            this.llOrthoAfo1.CmdManager = null;
			this.llOrthoAfo1.CountryID = "";
			this.llOrthoAfo1.DisplayUnit = MeasurementUnit.MetricRounded;
			this.llOrthoAfo1.EditorMenu = null;
            this.llOrthoAfo1.ExecutionPath = "C:\\Programme\\Microsoft Visual Studio 8\\Common7\\IDE";
            this.llOrthoAfo1.GenerateThumbnailImages = false;
			this.llOrthoAfo1.IsActive = false;
			this.llOrthoAfo1.Language = "";
			this.llOrthoAfo1.Location = new System.Drawing.Point(11, 27);
			this.llOrthoAfo1.MinimumSize = new System.Drawing.Size(744, 615);
			this.llOrthoAfo1.Name = "llOrthoAfo1";
			this.llOrthoAfo1.OBRootPath = "";
			this.llOrthoAfo1.Size = new System.Drawing.Size(744, 615);
			this.llOrthoAfo1.TabIndex = 3;
			this.llOrthoAfo1.Thumbnail = null;
			// 
			// SpecContainerAfo
			// 
			this.Name = "SpecContainerAfo";
			this.Size = new System.Drawing.Size(1080, 663);
			this.obhpMeasurements.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
