using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// A menu item that carries the name it has in the host's global menu.
	/// </summary>
	public class OBMenuStripItem : ToolStripMenuItem
	{
		public bool DirectlyAccessible { get; set; }
		public string GlobalMenuName { get; set; }
		public bool IsPermanent { get; set; }
	}
}
