/*
 * Shows a tooltip window next to a target control, with a header, an optional thumbnail, a
 * description, notes and a warning, all taken from an OBTooltip. ShowTooltip drives the whole
 * sequence: LayoutTooltip fits the widths around the thumbnail, then the texts are filled in (as
 * RTF or plain text, chosen by IsRtfString) and the text heights are stacked above the warning.
 * SetTooltipSize then shrinks a header-only tooltip, and PositionTooltip places the window below
 * or to the right of the target, inside the screen's working area. Mouse events from the child
 * controls are routed to the form, which raises MouseTrulyLeft only when the cursor is near or
 * past the form's edge.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	public class OBTooltipForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;
		protected System.Windows.Forms.RichTextBox rtbDescription;
		protected System.Windows.Forms.PictureBox picThumbnail;
		protected System.Windows.Forms.Label lblHeader;
		/// <summary>
		/// Supplies all content and the control to position against. It must be set, through the
		/// second constructor or TooltipInfo, before ShowTooltip runs, because that method reads it
		/// without a null check.
		/// </summary>
		private OBTooltip tooltipInfo;
		protected System.Windows.Forms.Label lblNoteHeader;
		protected System.Windows.Forms.RichTextBox rtbNotes;
		protected System.Windows.Forms.TextBox txtWarning;
		/// <summary>
		/// Written by ShowTooltip and read by PositionTooltip: true places the tooltip to the right
		/// of the target, false places it below.
		/// </summary>
		private bool showRight;
		
		/// <summary>
		/// Unlike MouseLeave, this is not raised when the cursor merely moves between the form and
		/// its child controls.
		/// </summary>
		public event System.EventHandler MouseTrulyLeft;
		
		[DllImport("user32.dll")]
		private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
		[DllImport("user32.dll")]
		public static extern int SetWindowPos(IntPtr hwnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);
		IntPtr HWND_TOPMOST = (IntPtr)(-1);
		private const int SWP_NOSIZE = 0x0001;
		private const int SWP_NOACTIVATE = 0x0010;

		public OBTooltipForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Placement defaults to below the target until ShowTooltip says otherwise.
		/// </summary>
		public OBTooltipForm(OBTooltip tooltip) : this()
		{
			tooltipInfo = tooltip;
			showRight = false;
		}

		/// <summary>
		/// Sizes the controls from tooltipInfo.ThumbnailImage rather than picThumbnail.Image,
		/// because the picture box is only filled after this runs. With no thumbnail, each text
		/// control spans the form with equal margins on both sides.
		/// </summary>
		private void LayoutTooltip()
		{
			if (tooltipInfo.ThumbnailImage == null)
			{
				picThumbnail.Visible = false;
				lblHeader.Width = this.Width - lblHeader.Left*2;
				rtbDescription.Width = this.Width - rtbDescription.Left*2;
				rtbNotes.Width = this.Width - rtbNotes.Left*2;
				lblNoteHeader.Width = this.Width - lblNoteHeader.Left*2;
			}
			else
			{
				picThumbnail.Width = tooltipInfo.ThumbnailImage.Width;
				picThumbnail.Height = tooltipInfo.ThumbnailImage.Height;

				// The form grows so the image has its top margin above and below it. For example,
				// an image 120 pixels high with Top 8 needs a height of at least 136.
				if (picThumbnail.Height + picThumbnail.Top*2 > this.Height)
				{
					this.Height = picThumbnail.Height + picThumbnail.Top*2;
				}

				// Keeps a text column of at least 200 pixels beside the thumbnail. For example, a
				// 96-pixel-wide image with a left margin of 8 gives a minimum width of 312.
				if (picThumbnail.Width + lblHeader.Left*2 + 200 > this.Width)
				{
					this.Width = picThumbnail.Width + lblHeader.Left*2 + 200;
				}

				// The thumbnail is right-aligned, using the header's left margin as its right
				// margin.
				picThumbnail.Left = this.Width - picThumbnail.Width - lblHeader.Left;

				// The header stops one left margin short of the image.
				lblHeader.Width = picThumbnail.Left - lblHeader.Left*2;
				// A control is narrowed only if the thumbnail reaches down to its top. Controls
				// below the image keep the full width.
				if (picThumbnail.Bottom > rtbDescription.Top)
				{
					rtbDescription.Width = picThumbnail.Left - rtbDescription.Left*2;
				}
				else
				{
					rtbDescription.Width = this.Width - rtbDescription.Left*2;
				}
				if (picThumbnail.Bottom > rtbNotes.Top)
				{
					rtbNotes.Width = picThumbnail.Left - rtbNotes.Left*2;
				}
				else
				{
					rtbNotes.Width = this.Width - rtbNotes.Left*2;
				}
				if (picThumbnail.Bottom > lblNoteHeader.Top)
				{
					lblNoteHeader.Width = picThumbnail.Left - lblNoteHeader.Left*2;
				}
				else
				{
					lblNoteHeader.Width = this.Width - lblNoteHeader.Left*2;
				}

				picThumbnail.Visible = true;
			}
		}
		
		public virtual void ShowTooltip(bool showRight)
		{
			this.showRight = showRight;
			// Layout must run first because it can enlarge Width and Height. The heights below
			// read ClientSize, and PositionTooltip reads Width and Height.
			LayoutTooltip();

			lblHeader.Text = tooltipInfo.Header;

			if (IsRtfString(tooltipInfo.Description) == true)
			{
				rtbDescription.Rtf = tooltipInfo.Description;
			}
			else
			{
				rtbDescription.Text = tooltipInfo.Description;
			}
			
			picThumbnail.Image = tooltipInfo.ThumbnailImage;
			
			if ((tooltipInfo.WarningText != null) && (tooltipInfo.WarningText != "")) 
			{
				txtWarning.Text = tooltipInfo.WarningText;
				txtWarning.Visible = true;
			}
			else
			{
				txtWarning.Text = "";
				txtWarning.Visible = false;
			}

			// The warning keeps its designer position, and the blocks above it stretch down to it.
			// For example, with no notes and no warning, the description height is 318 - 4 - 40 =
			// 274. With a visible warning at Top 264, it is 264 - 4 - 40 = 220.
			if ((tooltipInfo.NotesText == null) || (tooltipInfo.NotesText == ""))
			{
				if (txtWarning.Text != "") 
				{
					// The description ends 4 pixels above the warning, or above the next visible
					// block.
					rtbDescription.Height = txtWarning.Top - 4 - rtbDescription.Top;
				}
				else
				{
					rtbDescription.Height = ClientSize.Height - 4 - rtbDescription.Top;
				}
				rtbNotes.Visible = false;
				lblNoteHeader.Visible = false;
			}
			else
			{
				rtbDescription.Height = lblNoteHeader.Top - 4 - rtbDescription.Top;
				if (txtWarning.Text != "") 
				{
					rtbNotes.Height = txtWarning.Top - 4 - rtbNotes.Top;
				}
				else
				{
					rtbNotes.Height = ClientSize.Height - 4 - rtbNotes.Top;
				}
				rtbNotes.Visible = true;
				lblNoteHeader.Visible = true;
			}
			
			// The notes box is filled even when hidden. SetTooltipSize reads its text afterwards.
			if (IsRtfString(tooltipInfo.NotesText) == true)
			{
				rtbNotes.Rtf = tooltipInfo.NotesText;
			}
			else
			{
				rtbNotes.Text = tooltipInfo.NotesText;
			}
			
			lblNoteHeader.Text = tooltipInfo.NotesHeaderText;

			// Making the target's form the owner keeps the tooltip above that form.
			if (tooltipInfo.PositionBaseControl.TopLevelControl is System.Windows.Forms.Form)
			{
				this.Owner = (System.Windows.Forms.Form)tooltipInfo.PositionBaseControl.TopLevelControl;
			}
			// Size must be final before positioning, because PositionTooltip compares Width and
			// Height against the working area.
			SetTooltipSize();
			PositionTooltip();
			if (!this.IsDisposed)
			{
				// Keeps the window topmost; ShowWithoutActivation keeps the focus where it is.
				this.TopMost = true;
				this.Show();
			}
		}
		
		/// <summary>
		/// Lets Show() display the tooltip without taking focus from the form the user is working
		/// in.
		/// </summary>
		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		/// <summary>
		/// Places the tooltip below the target.
		/// </summary>
		public void ShowTooltip()
		{
			ShowTooltip(false);
		}

		/// <summary>
		/// Setting RichTextBox.Rtf to text that is not RTF raises an exception, so callers use this
		/// test to send plain strings to Text instead.
		/// </summary>
		protected bool IsRtfString(string txt)
		{
			bool retValue = false;
            if (txt != null && txt.Length > 0)
            {
                // Text counts as RTF when it contains "\rtf1\" anywhere, in any case. Null or
                // empty text is never RTF.
                if ((Regex.IsMatch(txt, @"\\rtf1\\", RegexOptions.IgnoreCase) == true))
                {
                    retValue = true;
                }

            }
			return retValue;
		}
		
		/// <summary>
		/// Virtual so that subclasses can size differently. In the base form, the height changes
		/// only in the header-only case. For example, with the header at Top 8 and Height 32, the
		/// form becomes 46 pixels high.
		/// </summary>
		protected virtual void SetTooltipSize()
		{
			// When only the header has content, the form shrinks to just below the header, with 6
			// pixels of padding.
			if ((rtbNotes.Text == "") && (rtbDescription.Text == "") && (txtWarning.Text == "") && (picThumbnail.Image == null))
			{
				this.Height = lblHeader.Top + lblHeader.Height + 6;
			}
		}
		
		/// <summary>
		/// Right mode puts the tooltip 2 pixels right of the target, aligned with its top, and
		/// flips it to the left side if it overflows. Below mode puts it directly under the target,
		/// left-aligned, and flips it above if it overflows. For example, with the target at screen
		/// X 500 and 100 wide, a 350-wide form and a working area ending at 900: 602 + 350 = 952
		/// overflows, so X becomes 500 - 350 - 2 = 148.
		/// </summary>
		private void PositionTooltip()
		{
			System.Drawing.Point pt;
			System.Drawing.Point targetLoc = tooltipInfo.PositionBaseControl.PointToScreen(new System.Drawing.Point(0, 0));
			System.Windows.Forms.Screen currentScreen = System.Windows.Forms.Screen.FromControl(tooltipInfo.PositionBaseControl);
			if (showRight == true)
			{
				pt = new System.Drawing.Point(targetLoc.X + tooltipInfo.PositionBaseControl.Width + 2, 
					targetLoc.Y);
				if (pt.X + this.Width > currentScreen.WorkingArea.Left + currentScreen.WorkingArea.Width)
				{
					pt = new System.Drawing.Point(
						targetLoc.X - this.Width - 2, targetLoc.Y);
					// The fallback test compares against screen X 0, not the working area's left
					// edge.
					if (pt.X < 0)
					{
						// Neither side fits, so the tooltip uses the side with more room and
						// shrinks its width to fit there.
						if (targetLoc.X - 2 > currentScreen.WorkingArea.Left + currentScreen.WorkingArea.Width - targetLoc.X - tooltipInfo.PositionBaseControl.Width - 2)
						{
							// Example: with the target at X 320 and 100 wide, in a working area
							// from 0 to 700, the left side has 318 pixels and the right side has
							// 278. The form becomes 318 wide and is placed at X 0.
							this.Width = targetLoc.X - 2;
							pt = new System.Drawing.Point(0, targetLoc.Y);
						}
						else
						{
							this.Width = currentScreen.WorkingArea.Left + currentScreen.WorkingArea.Width - targetLoc.X - tooltipInfo.PositionBaseControl.Width - 2;
							pt = new System.Drawing.Point(
								targetLoc.X + tooltipInfo.PositionBaseControl.Width + 2, targetLoc.Y);
						}
					}
				}
				// Here the tooltip is only slid up so its bottom meets the working area. Its
				// height is not reduced.
				if (pt.Y + this.Height > currentScreen.WorkingArea.Top + currentScreen.WorkingArea.Height)
				{
					pt = new System.Drawing.Point(pt.X, currentScreen.WorkingArea.Top + currentScreen.WorkingArea.Height - this.Height);
				}
			}
			else
			{
				pt = new System.Drawing.Point(
					targetLoc.X, targetLoc.Y + tooltipInfo.PositionBaseControl.Height);
				if (pt.Y + this.Height > currentScreen.WorkingArea.Top + currentScreen.WorkingArea.Height)
				{
					pt = new System.Drawing.Point(
						targetLoc.X, targetLoc.Y - this.Height);
					if (pt.Y < 0)
					{
						// Neither above nor below fits, so the tooltip uses the side with more
						// room and shrinks its height to fit there.
						if (targetLoc.Y > currentScreen.WorkingArea.Top + currentScreen.WorkingArea.Height - targetLoc.Y - tooltipInfo.PositionBaseControl.Height)
						{
							this.Height = targetLoc.Y;
							pt = new System.Drawing.Point(targetLoc.X, 0);
						}
						else
						{
							this.Height = currentScreen.WorkingArea.Top + currentScreen.WorkingArea.Height - targetLoc.Y - tooltipInfo.PositionBaseControl.Height;
							pt = new System.Drawing.Point(
								targetLoc.X, targetLoc.Y + tooltipInfo.PositionBaseControl.Height);
						}
					}
				}
				// Slides the tooltip left so its right edge stays inside the working area. Its
				// width is not reduced.
				if (pt.X + this.Width > currentScreen.WorkingArea.Left + currentScreen.WorkingArea.Width)
				{
					pt = new System.Drawing.Point(currentScreen.WorkingArea.Left + currentScreen.WorkingArea.Width - this.Width, pt.Y);
				}
			}
			// Set last, after any Width or Height change made above.
			this.Location = pt;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// ShowTooltip reads this on every call, so a subclass can swap the content and show the
		/// tooltip again.
		/// </summary>
		protected OBTooltip TooltipInfo
		{
			get { return tooltipInfo; }
			set { tooltipInfo = value; }
		}

		/// <summary>
		/// The layout code depends on these positions: header at (8,8), description at Top 40, note
		/// header at 200, notes at 216, warning at 264, and a 350x318 client area. The description
		/// is anchored top and bottom, so it stretches with the form. The note header, notes and
		/// warning are anchored to the bottom, so they move when the form's height changes.
		/// </summary>
		private void InitializeComponent()
		{
			this.rtbDescription = new System.Windows.Forms.RichTextBox();
			this.picThumbnail = new System.Windows.Forms.PictureBox();
			this.lblHeader = new System.Windows.Forms.Label();
			this.lblNoteHeader = new System.Windows.Forms.Label();
			this.rtbNotes = new System.Windows.Forms.RichTextBox();
			this.txtWarning = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).BeginInit();
			this.SuspendLayout();
			// 
			// rtbDescription
			// 
			this.rtbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.rtbDescription.BackColor = System.Drawing.SystemColors.Info;
			this.rtbDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbDescription.ForeColor = System.Drawing.SystemColors.InfoText;
			this.rtbDescription.Location = new System.Drawing.Point(8, 40);
			this.rtbDescription.Name = "rtbDescription";
			this.rtbDescription.ReadOnly = true;
			this.rtbDescription.Size = new System.Drawing.Size(336, 152);
			this.rtbDescription.TabIndex = 0;
			this.rtbDescription.TabStop = false;
			this.rtbDescription.Text = "";
			this.rtbDescription.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.rtbDescription.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// picThumbnail
			// 
			this.picThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picThumbnail.Location = new System.Drawing.Point(248, 8);
			this.picThumbnail.Name = "picThumbnail";
			this.picThumbnail.Size = new System.Drawing.Size(96, 88);
			this.picThumbnail.TabIndex = 1;
			this.picThumbnail.TabStop = false;
			this.picThumbnail.Visible = false;
			// 
			// lblHeader
			// 
			this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeader.Location = new System.Drawing.Point(8, 8);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(328, 32);
			this.lblHeader.TabIndex = 2;
			this.lblHeader.Text = "header";
			this.lblHeader.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			this.lblHeader.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			// 
			// lblNoteHeader
			// 
			this.lblNoteHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblNoteHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNoteHeader.Location = new System.Drawing.Point(8, 200);
			this.lblNoteHeader.Name = "lblNoteHeader";
			this.lblNoteHeader.Size = new System.Drawing.Size(336, 16);
			this.lblNoteHeader.TabIndex = 3;
			this.lblNoteHeader.Text = "Notes";
			this.lblNoteHeader.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			this.lblNoteHeader.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			// 
			// rtbNotes
			// 
			this.rtbNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.rtbNotes.BackColor = System.Drawing.SystemColors.Info;
			this.rtbNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbNotes.ForeColor = System.Drawing.SystemColors.InfoText;
			this.rtbNotes.Location = new System.Drawing.Point(8, 216);
			this.rtbNotes.Name = "rtbNotes";
			this.rtbNotes.ReadOnly = true;
			this.rtbNotes.Size = new System.Drawing.Size(336, 40);
			this.rtbNotes.TabIndex = 4;
			this.rtbNotes.TabStop = false;
			this.rtbNotes.Text = "";
			this.rtbNotes.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			this.rtbNotes.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			// 
			// txtWarning
			// 
			this.txtWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtWarning.BackColor = System.Drawing.SystemColors.Info;
			this.txtWarning.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtWarning.ForeColor = System.Drawing.Color.Red;
			this.txtWarning.Location = new System.Drawing.Point(8, 264);
			this.txtWarning.Multiline = true;
			this.txtWarning.Name = "txtWarning";
			this.txtWarning.ReadOnly = true;
			this.txtWarning.Size = new System.Drawing.Size(336, 48);
			this.txtWarning.TabIndex = 5;
			this.txtWarning.TabStop = false;
			this.txtWarning.Visible = false;
			this.txtWarning.MouseLeave += new System.EventHandler(this.control_MouseLeave);
			this.txtWarning.MouseEnter += new System.EventHandler(this.control_MouseEnter);
			// 
			// OBTooltipForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ClientSize = new System.Drawing.Size(350, 318);
			this.ControlBox = false;
			this.Controls.Add(this.txtWarning);
			this.Controls.Add(this.rtbNotes);
			this.Controls.Add(this.lblNoteHeader);
			this.Controls.Add(this.picThumbnail);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.rtbDescription);
			this.ForeColor = System.Drawing.SystemColors.InfoText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OBTooltipForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#region Events

		private void control_MouseEnter(object sender, System.EventArgs e)
		{
			//this control is here soley to prevent the MouseLeave event from firing 
			//prematurely if the mouse is over one of the child controls
			this.OnMouseEnter(e);
		}
		
		/// <summary>
		/// Leaving a child control goes through the same edge test, so moving from a child into the
		/// form's interior does not raise MouseTrulyLeft.
		/// </summary>
		private void control_MouseLeave(object sender, System.EventArgs e)
		{
			OnMouseLeave(e);
		}

		/// <summary>
		/// The base method is not called, so the form's own MouseLeave event is not raised from
		/// here. Only MouseTrulyLeft can follow.
		/// </summary>
		protected override void OnMouseLeave(System.EventArgs e)
		{
			Point ctrlScreenPosn = this.PointToScreen(new Point(0 ,0));
			// Leaving the form for a child control also raises MouseLeave, so MouseTrulyLeft is
			// raised only when the cursor is on or past the form's outer 2 to 3 pixels. For
			// example, with the form at screen X 100 and width 352, X must be 102 or less, or 449
			// or more.
			if ((Cursor.Position.X <= ctrlScreenPosn.X + 2) || (Cursor.Position.X >= ctrlScreenPosn.X + this.Width - 3) || (Cursor.Position.Y <= ctrlScreenPosn.Y + 2) || (Cursor.Position.Y >= ctrlScreenPosn.Y + this.Height - 3))
			{
				OnMouseTrulyLeft(e);
			}
		}

		/// <summary>
		/// Raises MouseTrulyLeft. The null check skips the raise when nothing has subscribed.
		/// </summary>
		protected virtual void OnMouseTrulyLeft(System.EventArgs e)
		{
			if (MouseTrulyLeft != null)
			{
				MouseTrulyLeft(this, e);
			}
		}
		#endregion
	}
}
