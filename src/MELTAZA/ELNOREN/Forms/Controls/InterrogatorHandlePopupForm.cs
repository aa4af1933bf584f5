using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// The modal form an expanded SelectionHandleDialog is shown in when ModalWhenExpanded is set.
	/// The handle moves into the form while it is open and back to its parent when it closes,
	/// which its OK or Cancel does.
	/// </summary>
	public class InterrogatorHandlePopupForm : Form
	{
		private SelectionHandleDialog handle;
		private Control handleParent;
		private Point handleLocation;
		private int handleIndex;

		public InterrogatorHandlePopupForm(SelectionHandleDialog handle)
		{
			this.handle = handle;
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.Manual;
			this.ShowInTaskbar = false;
			this.ClientSize = handle.Size;
			this.handleParent = handle.Parent;
			this.handleLocation = handle.Location;
			if (handleParent != null)
				this.handleIndex = handleParent.Controls.GetChildIndex(handle);
			handle.Confirmed += new EventHandler(handle_Closing);
			handle.Cancelled += new EventHandler(handle_Closing);
			this.Controls.Add(handle);
			handle.Location = Point.Empty;
		}

		private void handle_Closing(object sender, EventArgs e)
		{
			this.Close();
		}

		protected override void OnClosed(EventArgs e)
		{
			handle.Confirmed -= new EventHandler(handle_Closing);
			handle.Cancelled -= new EventHandler(handle_Closing);
			if (handleParent != null)
			{
				handleParent.Controls.Add(handle);
				handleParent.Controls.SetChildIndex(handle, handleIndex);
				handle.Location = handleLocation;
			}
			base.OnClosed(e);
		}
	}
}
