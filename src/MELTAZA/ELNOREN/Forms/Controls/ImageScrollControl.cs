using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using MELTAZA.ELNOREN.Tools;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for OBImageScroll.
	/// </summary>
	public delegate void OnDeleteImage(object sender, int imageID);
}
