using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using MELTAZA.ELNOREN.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for OBSlider.
	/// </summary>
	public delegate void OnSliderMoves(object sender, int val, object ctl);
}
