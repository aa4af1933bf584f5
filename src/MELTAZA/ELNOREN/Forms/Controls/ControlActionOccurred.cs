/*
 * Declares the handler signature for events that report a control action.
 */
namespace MELTAZA.ELNOREN.Forms.Controls
{
	public delegate void ControlActionOccurred(object sender, ControlActionOccurredEventArgs e);
}
