/*
 * Extends a selection handle with OK and Cancel buttons kept in the bottom-right corner, records
 * which one was pressed as a DialogResult, and raises Confirmed or Cancelled. When the handle
 * expands, it shows only the buttons whose caption is non-empty and fits the control container
 * above them. If modal mode is set and the control is not in design mode, it then opens a popup
 * form as a modal dialog, placed so it stays inside the screen's working area. Collapsing hides
 * both buttons, and a user-triggered view switch while expanded is handled as a cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for SelectionHandleDialog.
	/// </summary>
	public class SelectionHandleDialog : SelectionHandle
	{
		#region Private Fields
		bool modalWhenExpanded = false;
		protected System.Windows.Forms.Button btnOK;
		protected System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.DialogResult dialogResult;
		private System.ComponentModel.Container components = null;
		bool confirming = false;

		#endregion

		#region Events

		public event EventHandler Confirmed; // happens after OK button has been pushed, but while this is still expanded and modal
		public event EventHandler Cancelled; // happens after cancel button has been pushed, but while this is still expanded and modal

		#endregion

		public SelectionHandleDialog()
		{
			InitializeComponent();
			this.modalWhenExpanded = false;
			this.ExcludedControls.Add(this.btnOK);
			this.ExcludedControls.Add(this.btnCancel);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pnlControlContainer
			// 
			this.pnlControlContainer.Name = "pnlControlContainer";
			this.pnlControlContainer.Size = new System.Drawing.Size(216, 142);
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(64, 136);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(144, 136);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// SelectionHandleDialog
			// 
			this.BorderColor = System.Drawing.Color.Empty;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.ForeColor = System.Drawing.Color.Black;
			this.Name = "SelectionHandleDialog";
			this.Controls.SetChildIndex(this.pnlControlContainer, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			OnCancelled(new System.EventArgs());
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The confirming flag stops a second OK click from raising Confirmed again while a
			// Confirmed handler is still running.
			if (!confirming)
			{
				confirming = true;
				OnConfirmed(new System.EventArgs());
				confirming = false; // shouldn't affect the result, because modal dialog will not allow another OK click.
			}
		}

		private void OnCancelled(System.EventArgs e)
		{
			// The result is stored before the event fires, so Cancelled handlers already read
			// DialogResult.Cancel.
			dialogResult = DialogResult.Cancel;
			if (Cancelled != null)
				Cancelled(this, e);
		}

		private void OnConfirmed(System.EventArgs e)
		{
			// The result is stored before the event fires, so Confirmed handlers already read
			// DialogResult.OK.
			dialogResult = DialogResult.OK;
			if (Confirmed != null)
				Confirmed(this, e);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			PositionButtons();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			PositionButtons();
		}

		private void PositionButtons()
		{
			// Placement is skipped until the window handle exists, and OnLoad calls this again
			// once it does. For example, with a client width of 216 and buttons 75 wide, OK's left
			// edge is 216-75-6 = 135 and Cancel's is 135-75-6 = 54.
			if (this.Created)
			{
				this.btnCancel.Top = this.ClientSize.Height - this.btnCancel.Height - 6;
				this.btnOK.Top = this.btnCancel.Top;
				this.btnOK.Left = this.ClientSize.Width - this.btnOK.Width - 6;

				this.btnCancel.Left = this.btnOK.Left - this.btnCancel.Width - 6;
			}
		}
		#endregion
		#region Public Properties

		public string OKText
		{
			get {return this.btnOK.Text;}
			set {this.btnOK.Text = value;}
		}

		public string CancelText
		{
			get {return this.btnCancel.Text;}
			set {this.btnCancel.Text = value;}
		}

		public System.Windows.Forms.Button AcceptButton
		{
			get {return this.btnOK;}
		}

		public System.Windows.Forms.Button CancelButton
		{
			get {return this.btnCancel;}
		}
		#endregion

		#region Overriden Methods

		protected override void OnExpanded(EventArgs e)
		{
			base.OnExpanded(e);
			// An empty caption hides its button, so setting OKText or CancelText to "" removes
			// that button from the expanded view.
			if (this.btnOK.Text != "")
			{
				this.btnOK.Visible = true;
			}
			else
				this.btnOK.Visible = false;
			if (this.btnCancel.Text != "")
			{
				this.btnCancel.Visible = true;
			}
			else
				this.btnCancel.Visible = false;
			this.btnOK.BringToFront();
			this.btnCancel.BringToFront();
			// Cancel's top is used even when only OK is shown, which works because PositionButtons
			// gives both buttons the same top. The container then ends 5 pixels above the buttons,
			// or 5 pixels above the client bottom when neither button is shown.
			if (this.btnCancel.Visible || this.btnOK.Visible) 
				this.pnlControlContainer.Height = this.btnCancel.Top - this.pnlControlContainer.Top - 5;
			else
				this.pnlControlContainer.Height = this.ClientSize.Height - this.pnlControlContainer.Top - 5;
			ShowExpandedDialog();
		}

		protected virtual void ShowExpandedDialog()
		{
			if (modalWhenExpanded && !this.DesignMode)
			{
				Screen screen = Screen.FromControl(this);
				Point location = this.PointToScreen(new Point(0,0));
				Point pt2 = location;
				pt2.Offset(this.ExpandedWidth,this.ExpandedHeight);
				// If the working area ends at 1000 and the popup's bottom edge would reach 1080,
				// the location moves up by 80 so the popup fits; the right edge is handled the
				// same way.
				if (screen.WorkingArea.Bottom < pt2.Y)
				{
					location.Offset(0,screen.WorkingArea.Bottom-pt2.Y);
				}
				if (screen.WorkingArea.Right < pt2.X)
				{
					location.Offset(screen.WorkingArea.Right-pt2.X,0);
				}
				Form popupForm = new InterrogatorHandlePopupForm(this);
				popupForm.Location = location;
				IWin32Window parentForm = this.TopLevelControl;
				// ShowDialog blocks, so OnExpanded does not return until the modal popup closes.
				popupForm.ShowDialog(parentForm);
			}

		}

		// Overridden method is required because this class has buttons below pnlControlContainer, but we need
		// to resize accounting for the buttons here.
		protected override void SetControlContainerSize()
		{
			if (this.btnCancel.Visible || this.btnOK.Visible) 
				this.pnlControlContainer.Size = new Size(this.ClientSize.Width - this.pnlControlContainer.Left * 2, this.btnCancel.Top - this.pnlControlContainer.Top - 5);
			else
				this.pnlControlContainer.Size = new Size(this.ClientSize.Width - this.pnlControlContainer.Left * 2, this.ClientSize.Height - this.pnlControlContainer.Top - 5);
		}

		protected override void SwitchView(bool switchedByUser)
		{
			if (switchedByUser && this.IsExpanded) // the user is hitting the hotkey to full screen mode -- so treat this like cancelling out of the dialog.
			{
				// Cancelled is raised before the base switches view, so handlers still see the
				// handle expanded.
				OnCancelled(EventArgs.Empty);
			}
			base.SwitchView (switchedByUser);
		}

		protected override void OnCollapsed(EventArgs e)
		{
			base.OnCollapsed(e);
			this.btnOK.Visible = false;
			this.btnCancel.Visible = false;
		}
		#endregion

		#region Public Properties

		public bool ModalWhenExpanded
		{
			get { return modalWhenExpanded;}
			set 
			{ 
				modalWhenExpanded = value;
				// Setting the modal mode also sets the base's fixed expanded width flag to the
				// same value.
				this.UseFixedExpandedWidth = value;
			}
		}

		new public int ExpandedWidth
		{
			get { return base.ExpandedWidth; }
			set { base.ExpandedWidth = value;}
		}

		public bool OKEnabled
		{
			get {return this.btnOK.Enabled;}
			set {this.btnOK.Enabled = value;}
		}

		public bool CancelEnabled
		{
			get {return this.btnCancel.Enabled;}
			set {this.btnCancel.Enabled = value;}
		}

		public DialogResult DialogResult
		{
			get {return this.dialogResult;}
		}
		#endregion
	}
}
