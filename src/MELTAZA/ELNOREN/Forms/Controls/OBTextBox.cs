/*
 * A TextBox that, while SelectTextOnEnter is true, selects all its text on gaining focus and again
 * on the first click after focus.
 */
using System;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	public class OBTextBox : System.Windows.Forms.TextBox
	{
		private bool selectTextOnEnter;
		private bool isEntered;

		public OBTextBox()
		{
			this.selectTextOnEnter = true;
			this.isEntered = false;

		}
		#region OnEvents
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter (e);
			this.isEntered = true;
			if (this.selectTextOnEnter)
			{
				this.SelectWholeText();
			}
		}
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave (e);
			this.isEntered = false;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);
			// The first click after focus that leaves nothing selected selects all again; clearing
			// isEntered lets later clicks in the same focus period place the caret normally.
			if (this.selectTextOnEnter && this.isEntered && this.SelectionLength == 0)
			{
				this.SelectWholeText();
				this.isEntered = false;
			}
		}
		private void SelectWholeText()
		{
			this.SelectAll();
		}
		#endregion
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(true)]
		public bool SelectTextOnEnter
		{
			get
			{
				return this.selectTextOnEnter;
			}
			set 
			{
				this.selectTextOnEnter = value;
			}
		}
	}
}
