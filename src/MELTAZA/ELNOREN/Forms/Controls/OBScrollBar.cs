using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for OBScrollBar.
	/// </summary>
	public delegate void OBScrollEventHandler (object sender, OBScrollEventArgs e);
}
