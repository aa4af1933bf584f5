using MELTAZA.ELNOREN.Data;
using MELTAZA.ELNOREN.Forms;
using MELTAZA.ELNOREN.Forms.Controls;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Editors
{
	/// <summary>
	/// The side of the device: the job value "AmputationSide" holds "Right" or "Left" (none when no
	/// side is chosen); the side radio buttons and the flip panel show it.
	/// </summary>
	public static class AmputationSide
	{
		public const string JobValueName = "AmputationSide";

		/// <summary>Stores the side the radio buttons show.</summary>
		public static void AmputationSideGet(IDataAccessible dataBlob, RadioButton optSideRight, RadioButton optSideLeft)
		{
			if (optSideRight.Checked)
				dataBlob.SetJobValue(JobValueName, "Right", Category.Measurement, string.Empty);
			else if (optSideLeft.Checked)
				dataBlob.SetJobValue(JobValueName, "Left", Category.Measurement, string.Empty);
			else
				dataBlob.DeleteJobValue(JobValueName);
		}

		/// <summary>Checks the radio button of the stored side and flips the panel to it.</summary>
		public static void AmputationSideSet(IDataAccessible dataBlob, RadioButton optSideRight, RadioButton optSideLeft, OBFlipPanel flipPanel)
		{
			string side = dataBlob.GetJobValue(JobValueName) as string;
			optSideRight.Checked = side == "Right";
			optSideLeft.Checked = side == "Left";
			if (optSideRight.Checked)
				flipPanel.Flip = FlipStatus.RightPrimary;
			else if (optSideLeft.Checked)
				flipPanel.Flip = FlipStatus.LeftPrimary;
		}

		/// <summary>Error, with errorText added for the right radio button, when no side is chosen.</summary>
		public static ValidStatus AmputationSideValidate(IInvalidElementCollection controls, RadioButton optSideRight, RadioButton optSideLeft, string errorText)
		{
			if (optSideRight.Checked || optSideLeft.Checked)
				return ValidStatus.ValidData;
			controls.AddInvalidElement(optSideRight, errorText, ValidStatus.Error);
			return ValidStatus.Error;
		}
	}
}
