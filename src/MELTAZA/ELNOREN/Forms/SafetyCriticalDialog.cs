/*
 * Severity levels for a dialog, from Information (0) to Other (5), plus a button-press handler
 * signature.
 */
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms
{
	public enum SafetyCriticalDialogType
	{
		Information,
		Notice,
		Warning,
		Caution,
		Danger,
		Other
	}

	public delegate void DialogButtonPressedEventHandler(object sender, DialogButtonPressedEventArgs e);
}
