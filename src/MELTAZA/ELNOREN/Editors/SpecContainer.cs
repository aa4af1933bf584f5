using System.Collections.Generic;
using MELTAZA.ELNOREN.Forms;
using MELTAZA.ELNOREN.Forms.Controls;

namespace MELTAZA.ELNOREN.Editors
{
	/// <summary>
	/// The base of the spec editors the launcher returns: a component selection panel on the left
	/// and the measurements form (a SpecForm) beside it. The derived containers pass the IEditor
	/// calls on to their measurements form; validation and the report preparation are passed on
	/// here. The host's Language and ExecutionPath reach the forms inside.
	/// </summary>
	public class SpecContainer : Editor2
	{
		protected OBHeadedPanel obhpComponentSelection;
		protected OBHeadedPanel obhpMeasurements;
		private MeasurementUnit displayUnit;

		protected SpecContainer()
		{
			// Created before the derived InitializeComponent, which fills them.
			obhpComponentSelection = new OBHeadedPanel();
			obhpMeasurements = new OBHeadedPanel();
			obhpComponentSelection.Dock = System.Windows.Forms.DockStyle.Left;
			obhpMeasurements.Dock = System.Windows.Forms.DockStyle.Fill;
			Controls.Add(obhpMeasurements);
			Controls.Add(obhpComponentSelection);
		}

		public SpecForm MeasurementsControl { get; set; }

		public Editor2 ESSpecificationControl { get; set; }

		public MeasurementUnit DisplayUnit
		{
			get { return displayUnit; }
			set
			{
				displayUnit = value;
				ChangeDisplayUnit();
			}
		}

		protected virtual void ChangeDisplayUnit()
		{
		}

		private IEnumerable<Editor2> Parts
		{
			get
			{
				if (MeasurementsControl != null)
					yield return MeasurementsControl;
				if (ESSpecificationControl != null)
					yield return ESSpecificationControl;
			}
		}

		public override string Language
		{
			get { return base.Language; }
			set
			{
				base.Language = value;
				foreach (Editor2 part in Parts)
					part.Language = value;
			}
		}

		public override string ExecutionPath
		{
			get { return base.ExecutionPath; }
			set
			{
				base.ExecutionPath = value;
				foreach (Editor2 part in Parts)
					part.ExecutionPath = value;
			}
		}

		public override ValidStatus ControlValuesValid(IInvalidElementCollection controls)
		{
			return MeasurementsControl.ControlValuesValid(controls);
		}

		public override bool PreparePrintableReport(PrintableReportDetails reportDetails)
		{
			return MeasurementsControl.PreparePrintableReport(reportDetails);
		}
	}
}
