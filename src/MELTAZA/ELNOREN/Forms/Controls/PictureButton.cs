using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for PictureButton.
	/// </summary>
	public delegate void OnImageSelChanged(object sender, int index);
}
