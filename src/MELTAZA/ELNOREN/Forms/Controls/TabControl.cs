using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for OBTabControl.
	/// </summary>
	public delegate void SelectedTabPageChangeEventHandler(object sender, TabPageChangeEventArgs e);
}
