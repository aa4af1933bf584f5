/*
 * Editor form whose designer-built measurement boxes all sit on the flip panel. The constructor
 * resets them after layout, and validation adds empty, required boxes to the caller's
 * invalid-element list.
 */
using System.Windows.Forms;
using MELTAZA.ELNOREN;
using MELTAZA.ELNOREN.Forms;
using MELTAZA.ELNOREN.Forms.Controls;

namespace MELTAZA.ELNOREN.Editors
{
	public partial class LLOrthoHiKaFo : SpecForm
	{
		public LLOrthoHiKaFo() : base()
		{
			SuspendLayout();
			
			InitializeComponent();
			
			this.obFlipPanel.Flip = FlipStatus.Left;
			
			// Runs after InitializeComponent so it replaces the designer's sample texts, its
			// AllowOnlyNumbers false and its MaxLength 32767.
			ClearControlValues(string.Empty);
			AllowOnlyNumbers(true);
			SetMaxInputLength(5);
			
			ResumeLayout();
		}
		
		protected override string TextDBFilename
		{
			get {return "LLOrthoSpecification.dat"; }
		}
		
		#region Data Transfer
		
		public override bool ControlValuesToJobData()
		{
			base.ControlValuesToJobData();
			
			return true;
		}
		
		/// <summary>
		/// The base status is returned unchanged; empty boxes are only added to controls. Only
		/// direct children of obFlipPanel are checked, and nothing is checked when MyDataBlob or
		/// controls is null.
		/// </summary>
		public override ValidStatus ControlValuesValid(IInvalidElementCollection controls)
		{
			ValidStatus status = base.ControlValuesValid(controls);
			
			if (MyDataBlob != null && controls != null)
			{
				foreach (Control ctrl in this.obFlipPanel.Controls)
				{
					NumTextBoxShaped tbox = ctrl as NumTextBoxShaped;
					if (tbox != null && tbox.Text.Length == 0 && tbox.IsRequired)
					{
						// there is an invalid value
						controls.AddInvalidElement(tbox, "Please enter a valid value.");
					}
				}
			}
			
			return status;
		}
		
		public override bool JobDataToControlValues()
		{
			base.JobDataToControlValues();
			
			return true;
		}
		
		#endregion
		
		protected override void TranslateUI()
		{
			base.TranslateUI();
			
			this.optSideRight.Text = GetTranslation(10001, "right");
			this.optSideLeft.Text = GetTranslation(10000, "left");
		}
	}
}
