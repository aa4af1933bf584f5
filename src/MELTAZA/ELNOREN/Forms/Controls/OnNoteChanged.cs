using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for OBDateTimePicker.
	/// </summary>
	public delegate void OnNoteChanged(object sender, EventArgs e);
}
