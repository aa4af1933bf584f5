using System.ComponentModel;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// A change from the current tab page to the next; a handler can cancel it.
	/// </summary>
	public class TabPageChangeEventArgs : CancelEventArgs
	{
		private TabPage nextTab;

		public TabPageChangeEventArgs(TabPage currentTab, TabPage nextTab)
		{
			this.nextTab = nextTab;
		}

		public TabPage NextTab
		{
			get { return nextTab; }
		}
	}
}
