using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using MELTAZA.ELNOREN.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for FootMeasure.
	/// </summary>
	public delegate void OnDirectValueChange(object sender, double valI);
}
