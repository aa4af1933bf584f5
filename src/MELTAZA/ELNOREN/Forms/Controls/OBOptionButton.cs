using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

using MELTAZA.ELNOREN.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for OBOptionButton.
	/// </summary>
	public delegate void OnButtonClicked(object sender, double val);
}
