/*
 * Shows a tooltip window that lists named content items and, beneath the list, the selected item's
 * description, note and a warning. The constructor builds the controls and a five-second timer,
 * then fills the list and preselects the tooltip's default item. Hovering over an item that has
 * text selects it. Each selection change runs the handler that lays out the description, note and
 * warning areas and loads their text. A click sets a shared lock flag that stops hover selection
 * until the timer ticks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	public class OBContentsTooltipForm : OBTooltipForm
	{
		private System.Windows.Forms.ListView lvContents;
        private System.Windows.Forms.ColumnHeader colName;
		/// <summary>
		/// Restarted by each click in the list, and its tick clears selectionLocked, so hover
		/// selection resumes five seconds after the last click.
		/// </summary>
		private System.Windows.Forms.Timer lockSelectionTimer;
		
		// is the selection being changed via mouse clicks?
		private bool selectionLocked = false;
		
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.Container components = null;

		public OBContentsTooltipForm(OBContentsTooltip tooltip) : base(tooltip)
		{
			InitializeComponent();

			lockSelectionTimer = new Timer();
			lockSelectionTimer.Interval = 5000;// 5 seconds
			lockSelectionTimer.Tick += new System.EventHandler(lockSelectionTimer_Tick);

			// This must follow InitializeComponent because ShowContents positions the list
			// relative to lblHeader and rtbDescription.
			ShowContents();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lvContents = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();

            ((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).BeginInit();
            this.SuspendLayout();

            rtbDescription.Location = new System.Drawing.Point(8, 104);
            rtbDescription.Size = new System.Drawing.Size(467, 104);

            picThumbnail.Location = new System.Drawing.Point(312, 8);

            lblHeader.Size = new System.Drawing.Size(467, 32);

            lblNoteHeader.Location = new System.Drawing.Point(8, 216);
            lblNoteHeader.Size = new System.Drawing.Size(467, 16);

            rtbNotes.Location = new System.Drawing.Point(8, 232);
            rtbNotes.Size = new System.Drawing.Size(467, 40);

            txtWarning.Location = new System.Drawing.Point(8, 272);
            txtWarning.Size = new System.Drawing.Size(467, 32);

            this.lvContents.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lvContents.BackColor = System.Drawing.SystemColors.Info;
            this.lvContents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvContents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                          this.colName});
            this.lvContents.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lvContents.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lvContents.FullRowSelect = true;
            this.lvContents.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvContents.HideSelection = false;
            this.lvContents.Location = new System.Drawing.Point(8, 40);
            this.lvContents.MultiSelect = false;
            this.lvContents.Name = "lvContents";
            this.lvContents.Size = new System.Drawing.Size(467, 56);
            this.lvContents.TabIndex = 5;
            this.lvContents.UseCompatibleStateImageBehavior = false;
            this.lvContents.View = System.Windows.Forms.View.Details;
            this.lvContents.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvContents_MouseClick);
            this.lvContents.SelectedIndexChanged += new System.EventHandler(this.lvContents_SelectedIndexChanged);
            this.lvContents.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.lvContents.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvContents_MouseMove);
            this.lvContents.MouseLeave += new System.EventHandler(this.control_MouseLeave);

            this.colName.Text = "";

            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(491, 310);
            this.Controls.Add(this.lvContents);
            this.Name = "OBContentsTooltipForm";

            this.Controls.SetChildIndex(this.txtWarning, 0);
            this.Controls.SetChildIndex(this.lvContents, 0);
            this.Controls.SetChildIndex(this.rtbDescription, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.picThumbnail, 0);
            this.Controls.SetChildIndex(this.lblNoteHeader, 0);
            this.Controls.SetChildIndex(this.rtbNotes, 0);

            ((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Places the list either at the header's position (when there is no header text) or just
		/// below the header, and stretches it down to the top of the description box. For example,
		/// with the header 32 high, the list starts 32 pixels lower than it would without a header.
		/// The list is then refilled with one row per content item.
		/// </summary>
		private void ShowContents()
		{
			// resize based on Header
			if (TooltipInfo.Header == null || TooltipInfo.Header == "")
			{
				lvContents.Top = lblHeader.Top;
				lvContents.Height = rtbDescription.Top - lvContents.Top;
                lblHeader.Visible = false;
			}
			else
			{
				lvContents.Top = lblHeader.Top + lblHeader.Height;
				lvContents.Height = rtbDescription.Top - lvContents.Top;
                lblHeader.Visible = true;
			}

			lvContents.Items.Clear();
			lvContents.Columns[0].Width = lvContents.ClientSize.Width - 20;
			foreach (TooltipContentItem ci in TooltipInfo.Contents)
			{
				ListViewItem item = lvContents.Items.Add(ci.Name);
				item.Tag = ci;

				// The casts to object force a reference comparison, so only that exact instance is
				// preselected. Selecting it raises SelectedIndexChanged, which fills the text
				// boxes.
				if ((object)TooltipInfo.DefaultSelection == (object)ci)
				{
					item.Selected = true;
				}
			}
		}

		/// <summary>
		/// If no item has a description or note, this hides the description box and shrinks the
		/// window to end 5 pixels below the list. Dropping the Bottom anchors keeps the list and
		/// box from stretching with the height change. For example, a list at 40 with height 64
		/// gives a window height of 109.
		/// </summary>
		protected override void SetTooltipSize()
		{
			bool anyContents = false;

			foreach (TooltipContentItem ci in TooltipInfo.Contents)
			{
				if ((ci.Description != null && ci.Description != "") 
					|| (ci.Note != null && ci.Note != ""))
				{
					anyContents = true;
					break;
				}
			}

			if (!anyContents)
			{
				rtbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
				lvContents.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
				rtbDescription.Visible = false;
				this.Height = lvContents.Top + lvContents.Height + 5;
			}
		}

		/// <summary>
		/// Gets or sets the controls tooltip object.
		/// </summary>
		protected new OBContentsTooltip TooltipInfo
		{
			get 
			{
				return (OBContentsTooltip)base.TooltipInfo;
			}
			set
			{
				base.TooltipInfo = value;
			}
		}


		#region Mouse Enter/Leave
        private void control_MouseEnter(object sender, System.EventArgs e)
		{
			this.OnMouseEnter(e);
		}

        private void control_MouseLeave(object sender, System.EventArgs e)
		{
			OnMouseLeave(e);
		}
        #endregion Mouse Enter/Leave

		private void lvContents_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// While the lock is set, hovering leaves the clicked selection in place.
			if (!selectionLocked)
			{
				ListViewItem item = lvContents.GetItemAt(e.X, e.Y);
				if (item != null && item.Tag != null)
				{
					TooltipContentItem ci = (TooltipContentItem)item.Tag;
					// Items without text are skipped, so the text areas keep showing the last item
					// that had some.
					if (ItemHasContent(ci) && !item.Selected)
					{
						item.Selected = true;
					}
				}
			}
		}

		/// <summary>
		/// Does the TooltipContentItem object have any notes or description?
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		private bool ItemHasContent(TooltipContentItem item)
		{
			if (item != null)
			{
				if (( item.Description != null && item.Description != "" )
					|| (item.Note != null && item.Note != "" ))
				{
					return true;
				}
			}
			return false;
		}

		private void lvContents_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// prevent mouse hovers from changing the selected item
			selectionLocked = true;

			// restart the timer
			lockSelectionTimer.Stop();
			lockSelectionTimer.Start();
		}

		private void lockSelectionTimer_Tick(object sender, System.EventArgs e)
		{
			selectionLocked = false;
			lockSelectionTimer.Stop();
		}

		private void lvContents_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Calls where nothing, or an untagged row, is selected are ignored.
			if (lvContents.SelectedItems.Count == 1 
				&& lvContents.SelectedItems[0].Tag != null)
			{
				TooltipContentItem ci = (TooltipContentItem)lvContents.SelectedItems[0].Tag;
				ShowItemText(ci);
			}
		}

		private void ShowItemText(TooltipContentItem item)
		{
			if (TooltipInfo.WarningText != null && TooltipInfo.WarningText != "")
			{
				txtWarning.Text = TooltipInfo.WarningText;
				txtWarning.Visible = true;
			}
			else
			{
				txtWarning.Text = "";
				txtWarning.Visible = false;
			}

			// With no note, the description fills down to 12 pixels above the warning, or above
			// the window's bottom. For example, a height of 310 and a top of 104 give 194.
			if (item.Note == null || item.Note == "")
			{
				rtbDescription.Visible = true;
				rtbNotes.Visible = false;

				if (txtWarning.Text != "")
				{
					rtbDescription.Height = txtWarning.Top - rtbDescription.Top - 12;
				}
				else
				{
					rtbDescription.Height = this.Height - rtbDescription.Top - 12;
				}
				lblNoteHeader.Visible = false;
			}
			else if (item.Description == null || item.Description == "")
			{
				rtbDescription.Visible = true;
				rtbNotes.Visible = true;

				rtbDescription.Height = 40;
				rtbNotes.Top = rtbDescription.Top + rtbDescription.Height;
				if (txtWarning.Text != "")
				{
					rtbNotes.Height = txtWarning.Top - rtbNotes.Top - 12;
				}
				else
				{
					rtbNotes.Height = this.Height - rtbNotes.Top - 12;
				}
				lblNoteHeader.Visible = false;
			}
			else
			{
				rtbDescription.Visible = true;
				rtbNotes.Visible = true;

				rtbDescription.Height = lblNoteHeader.Top - rtbDescription.Top;
				rtbNotes.Top = lblNoteHeader.Top + lblNoteHeader.Height;
				
				if (txtWarning.Text != "")
				{
					rtbNotes.Height = txtWarning.Top - rtbNotes.Top - 12;
				}
				else
				{
					rtbNotes.Height = this.Height - rtbNotes.Top - 12;
				}
			}

			// Text that IsRtfString accepts loads as formatted RTF; any other text clears the box
			// and is set as plain text.
			if (IsRtfString(item.Description))
			{
				rtbDescription.Rtf = item.Description;
			}
			else
			{
				rtbDescription.Clear();
				rtbDescription.Text = item.Description;
			}

			if (IsRtfString(item.Note))
			{
				rtbNotes.Rtf = item.Note;
			}
			else
			{
				rtbNotes.Clear();
				rtbNotes.Text = item.Note;
			}
		}
	}
}
