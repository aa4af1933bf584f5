/*
 * Declares the handler signature for events reporting a What's This action.
 */
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	public delegate void WhatsThisActionOccurredEventHandler(object sender, WhatsThisActionOccurredEventArgs e);
}
