using System.ComponentModel;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Tools
{
	/// <summary>
	/// Tooltip extender: gives each control a message tip. An empty text shows no tip.
	/// </summary>
	public class OBMsgTip : ToolTip
	{
		public OBMsgTip(IContainer container) : base(container)
		{
		}

		public void SetOBMsgTip(Control control, string text)
		{
			this.SetToolTip(control, text);
		}

		public string GetOBMsgTip(Control control)
		{
			return this.GetToolTip(control);
		}

		/// <summary>
		/// The title bar carries the application's name.
		/// </summary>
		public bool ShowTitleBar
		{
			set { this.ToolTipTitle = value ? Application.ProductName : ""; }
		}
	}
}
