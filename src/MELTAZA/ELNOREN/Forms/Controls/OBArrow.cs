/*
 * Declares the handler signature reporting a new reduction value as double.
 */
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	public delegate void OnReductionValueChanged(object sender, double val);
}
