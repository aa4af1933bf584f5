using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for OBColorPicker.
	/// </summary>

	public delegate void OnDateTimePickerValueChanged(object sender, EventArgs e);
}
