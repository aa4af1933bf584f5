/*
 * Attaches a hover tooltip to a control and shows it in an OBTooltipForm after a delay. Hovering
 * over the target starts showTimer, and its tick calls ShowTooltip, which closes any open form and
 * opens a new one. Leaving the target or the form starts closeTimer, which closes the form 150 ms
 * later unless the mouse enters the form first. This lets the pointer move from the control onto
 * the tooltip without it closing. OBTooltipManager keeps one tooltip per target control name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using MELTAZA.ELNOREN.Forms.Controls;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	#region class OBTooltip
	/// <summary>
	/// Summary description for OBTooltip.
	/// </summary>
	public class OBTooltip : IDisposable
	{
		private Control targetControl;
		private Control positionBaseControl;

		private string descriptionText;
		private string headerText;
		private Image thumbnailImage;

		private OBTooltipForm frmTooltip = null;

		private bool showRight;

		// notes
		private string notesHeaderText;
		private string notesText;

		// warning
		private string warningText;

		private bool showOnceOnly;

		private System.Windows.Forms.Timer closeTimer;
		private System.Windows.Forms.Timer showTimer;

		/// <summary>
		/// Milliseconds before a hover shows the tooltip; any negative value switches off showing
		/// on hover.
		/// </summary>
		private int delay;

		/// <summary>
		/// The delegates are kept so UninitControl removes exactly the handlers that InitControl
		/// added.
		/// </summary>
		private EventHandler mouseHover;
		private EventHandler mouseLeave;

		public OBTooltip(Control targetControl) : this(targetControl, "", "", null)
		{
		}


		public OBTooltip(Control targetControl, string header, string description) : this(targetControl, header, description, null)
		{
		}


		public OBTooltip(Control targetControl, string header, string description, Image thumbnail)
		{
			this.targetControl	= targetControl;
			headerText			= header;
			descriptionText		= description;
			thumbnailImage		= thumbnail;

			// defaults to below the control, otherwise clips off the screen
			showRight			= false;

			// default position is the targetControl.
			// maybe a button has tooltip and should pop up relative to a textbox, so we have this option
			positionBaseControl	= targetControl;

			// default delay before showing the tooltip
			delay				= 2000;

			notesHeaderText		= "Notes";
			notesText			= "";

			closeTimer			= new System.Windows.Forms.Timer();
			// The 150 ms grace period gives the pointer time to cross from the control into the
			// tooltip form.
			closeTimer.Interval = 150;
			closeTimer.Tick		+= new EventHandler(closeTimer_Tick);
			
			showTimer			= new System.Windows.Forms.Timer();
			// Only the initial delay is used here; later changes reach the timer through the Delay
			// setter.
			showTimer.Interval	= delay;
			showTimer.Tick		+= new EventHandler(showTimer_Tick);

			mouseLeave			= new EventHandler(targetControl_MouseLeave);
			mouseHover			= new EventHandler(targetControl_MouseHover);

			// With a null target no events are hooked, so the tooltip only appears through
			// ShowTooltip.
			InitControl();
		}


		/// <summary>
		/// release the tooltio
		/// </summary>
		protected virtual void UninitControl()
		{
			if (targetControl != null)
			{
				targetControl.MouseHover		-= mouseHover;	
				targetControl.MouseLeave		-= mouseLeave;
			}
		}

		/// <summary>
		/// setup the tooltio
		/// </summary>
		protected virtual void InitControl()
		{
			if (targetControl != null)
			{
				targetControl.MouseHover		+= mouseHover;	
				targetControl.MouseLeave		+= mouseLeave;
			}
		}
		

		public virtual void ShowTooltip()
		{
			// Stopping a pending close first keeps its tick from closing the form about to be
			// opened.
			closeTimer.Stop();
			// Closing the previous form keeps at most one form open per tooltip.
			CloseTooltip();

			// The form is skipped when there is neither a header, a description nor a thumbnail,
			// as with the one-argument constructor.
			if (headerText.Length > 0 || descriptionText.Length>0 || thumbnailImage != null)
			{
				frmTooltip				= new OBTooltipForm(this);
				frmTooltip.ShowTooltip(showRight);
				frmTooltip.MouseEnter	+= new EventHandler(frmTooltip_MouseEnter);
				// Leaving the form starts the same close delay as leaving the target control.
				frmTooltip.MouseTrulyLeft += new EventHandler(frmTooltip_MouseLeave);
			}
		}

		protected virtual void CloseTooltip()
		{
			if (frmTooltip != null) 
			{
				closeTimer.Stop();
				frmTooltip.Close();

				// After the first close, hover no longer triggers the show timer, so the tooltip
				// cannot reappear on hover.
				if (ShowOnceOnly)
				{
					UninitControl();
				}
			}
		}

		private void targetControl_MouseHover(object sender, EventArgs e)
		{
			// With a delay of -1 or less the timer is not started, so hovering does nothing.
			if (delay > -1)
			{
				showTimer.Start();
			}
		}

		public bool ShowOnceOnly
		{
			get { return showOnceOnly; }
			set { showOnceOnly = value; }
		}

		public Control TargetControl
		{
			get 
			{ 
				return targetControl; 
			}
			set 
			{ 
				// Detaching first means the old control stops triggering this tooltip before the
				// new one is hooked.
				UninitControl();
				targetControl = value; 
				InitControl();
			}
		}

		public Control PositionBaseControl
		{
			get { return positionBaseControl; }
			set { positionBaseControl = value; }
		}

		public string Header
		{
			get { return headerText; }
			set { headerText = value; }
		}

		public string Description
		{
			get { return descriptionText; }
			set { descriptionText = value; }
		}

		public string NotesHeaderText
		{
			get { return notesHeaderText; }
			set { notesHeaderText = value; }
		}

		public string NotesText
		{
			get { return notesText; }
			set { notesText = value; }
		}

		public string WarningText
		{
			get { return warningText; }
			set { warningText = value; }
		}

		public Image ThumbnailImage
		{
			get { return thumbnailImage; }
			set { thumbnailImage = value; }
		}

		private void targetControl_MouseLeave(object sender, EventArgs e)
		{
			// Stopping showTimer cancels a show that is still pending when the mouse leaves before
			// the delay elapses.
			showTimer.Stop();
			closeTimer.Start();
		}

		public bool ShowRight
		{
			get { return showRight; }
			set { showRight = value; }
		}

		public int Delay
		{
			get { return delay; }
			set
			{
				delay = value;

				// A negative delay is only stored, and the timer keeps its previous interval,
				// because hover ignores the timer in that case.
				if (showTimer != null && value > -1)
				{
					showTimer.Interval = delay;
				}
			}
		}

		private void closeTimer_Tick(object sender, EventArgs e)
		{
			// Stopping on the first tick makes each timer a one-shot delay.
			closeTimer.Stop();
			CloseTooltip();
		}

		private void showTimer_Tick(object sender, EventArgs e)
		{
			showTimer.Stop();
			ShowTooltip();
		}

		protected void frmTooltip_MouseEnter(object sender, EventArgs e)
		{
			// The close is cancelled while the pointer is over the form, so the tooltip stays
			// open.
			closeTimer.Stop();
		}
		protected void frmTooltip_MouseLeave(object sender, EventArgs e)
		{
			closeTimer.Start();
		}
		
		protected System.Windows.Forms.Timer CloseTimer
		{
			get { return closeTimer; }
			set { closeTimer = value; }
		}

		protected OBTooltipForm FrmTooltip
		{
			get { return frmTooltip; }
			set { frmTooltip = value; }
		}

		#region IDisposable Members

		/// <summary>
		/// Releases all resources used by this <see cref="OBTooltip"/>.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		public virtual void Dispose(bool disposing)
		{
			// When disposing is false, nothing is released.
			if (disposing)
			{
				UninitControl();

				if (frmTooltip != null)		frmTooltip.Dispose();
			
				if (closeTimer != null)		
				{
					closeTimer.Stop();
					closeTimer.Dispose();
				}

				if (showTimer != null)
				{
					showTimer.Stop();
					showTimer.Dispose();
				}

				mouseLeave					= null;
				mouseHover					= null;

				targetControl				= null;
			}
		}
		#endregion

	}
	#endregion

	#region class OBTooltipManager
	public class OBTooltipManager
	{
		/// <summary>
		/// Entries are keyed by the target control's Name.
		/// </summary>
		private System.Collections.Hashtable tooltips;

		public OBTooltipManager()
		{
			tooltips = new System.Collections.Hashtable();
		}

		public OBTooltip AddTooltip(OBTooltip tooltip)
		{
			// A control with the same Name replaces the existing entry, so only the last tooltip
			// added stays in the table.
			if (tooltips.ContainsKey(tooltip.TargetControl.Name))
			{
				tooltips.Remove(tooltip.TargetControl.Name);
			}
			
			tooltips.Add(tooltip.TargetControl.Name, tooltip);
			return tooltip;
		}

		public OBTooltip AddTooltip(Control targetControl, string header, string description, Image thumbnail)
		{
			OBTooltip tooltip = new OBTooltip(targetControl, header, description, thumbnail);
			AddTooltip(tooltip);
			return tooltip;
		}

		public OBTooltip AddTooltip(Control targetControl, string header, string description)
		{
			return AddTooltip(targetControl, header, description, null);
		}
	}
	#endregion

} 
