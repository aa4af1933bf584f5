/*
 * Covers a target control with a borderless, half-transparent form that matches the control's
 * screen position, size and region, and by default disables the control's direct children while it
 * is open. On load it hooks the move and resize events of its owner and of the anchor control, and
 * each of them calls RefreshMaskedRegion to track the control again; Refresh does the same on
 * demand. Children's Enabled values are recorded before they are disabled and put back when the
 * mask closes, and Dispose unhooks the saved handlers.
 */
namespace MELTAZA.ELNOREN.Forms
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Collections.Generic;

	/// <summary>
	/// Summary description for FrmControlMask.
	/// </summary>
	public class FrmControlsMask : System.Windows.Forms.Form
	{
		/// <summary>
		/// Null when the parameterless constructor is used; the mask then neither moves nor
		/// disables anything.
		/// </summary>
		private Control anchorControl;
		/// <summary>
		/// Holds each child's Enabled value from before the mask disabled it; the first value
		/// recorded wins, so a second disabling pass cannot store false.
		/// </summary>
		private Dictionary<Control, bool> controlEnablementStates;
		private bool controlsContainedAtSameLevelDisabled;

		/// <summary>
		/// Kept as fields so Dispose can remove exactly the delegate instances that OnLoad added.
		/// </summary>
		private EventHandler ownerLocationChangedHandler;
		private EventHandler ownerClientSizeChangedHandler;
		private EventHandler anchorControlLocationChangedHandler;
		private EventHandler anchorControlClientSizeChangedHandler;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Read both when disabling on load and when restoring on close, so changing it between the
		/// two leaves the children disabled.
		/// </summary>
		private bool disableMaskedControls = true;

		#region Standard

		public FrmControlsMask()
		{
			InitializeComponent();
		}

		public FrmControlsMask(Control anchorControl)
		{
			InitializeComponent();
			SetAnchorControl(anchorControl);
		}

		private void SetAnchorControl(Control anchorControl)
		{
			this.anchorControl = anchorControl;
		}

		public Control AnchorControl
		{
			get
			{
				return anchorControl;
			}
		}

		public bool DisableMaskedControls
		{
			get
			{
				return disableMaskedControls;
			}
			set
			{
				disableMaskedControls = value;
			}
		}

		#endregion

		#region Standard

		/// <summary>
		/// Example: an anchor whose client origin maps to screen point (100, 200) and which is 400
		/// by 300 puts the mask at Left 100, Top 200 with the same size; the region is cloned so
		/// that the mask holds its own Region object instead of sharing the anchor's.
		/// </summary>
		private void RefreshMaskedRegion()
		{
			if (anchorControl != null && !anchorControl.IsDisposed)
			{
				Point screenPoint = anchorControl.PointToScreen(new Point(0, 0));
				Top = screenPoint.Y;
				Left = screenPoint.X;

				Height = anchorControl.Height;
				Width = anchorControl.Width;

				if (anchorControl.Region != null)
				{
					Region = (Region)anchorControl.Region.Clone();
				}
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Owner is already set here when the mask was shown with an owner, so its moves and
			// resizes reach the mask.
			if (Owner != null)
			{
				ownerLocationChangedHandler = new EventHandler(Owner_LocationChanged);
				ownerClientSizeChangedHandler = new EventHandler(Owner_ClientSizeChanged);

				Owner.LocationChanged += ownerLocationChangedHandler;
				Owner.ClientSizeChanged += ownerClientSizeChangedHandler;
			}

			if (AnchorControl != null && !AnchorControl.IsDisposed)
			{
				anchorControlLocationChangedHandler = new EventHandler(AnchorControl_LocationChanged);
				anchorControlClientSizeChangedHandler = new EventHandler(AnchorControl_ClientSizeChanged);

				AnchorControl.LocationChanged += anchorControlLocationChangedHandler;
				AnchorControl.ClientSizeChanged += anchorControlClientSizeChangedHandler;
			}

			DisableControlsContainedAtSameLevel();
			RefreshMaskedRegion();
		}

		private void AnchorControl_ClientSizeChanged(object sender, EventArgs e)
		{
			RefreshMaskedRegion();
		}

		private void AnchorControl_LocationChanged(object sender, EventArgs e)
		{
			RefreshMaskedRegion();
		}

		private void Owner_ClientSizeChanged(object sender, EventArgs e)
		{
			RefreshMaskedRegion();
		}

		private void Owner_LocationChanged(object sender, EventArgs e)
		{
			RefreshMaskedRegion();
		}

		public override void Refresh()
		{
			base.Refresh ();

			// in case the owner's size does not change -> does not receive ClientSizeChanged event
			// since the FormMask is a sibling of the owner we must re-set its location + size
			RefreshMaskedRegion();
		}

		#endregion

		#region Disable/Enable

		// we need this for Controls like the TabControl et al,

		private void DisableControlsContainedAtSameLevel()
		{
			if (DisableMaskedControls)
			{
				// A fresh map is made only when nothing is currently disabled, which keeps the
				// recorded states during a repeated call.
				if (!controlsContainedAtSameLevelDisabled)
				{
					controlEnablementStates = new Dictionary<Control, bool>();
				}

				if (AnchorControl != null)
				{
					foreach (Control control in AnchorControl.Controls)
					{
						if (control != this)
						{
							if (!controlEnablementStates.ContainsKey(control))
							{
								controlEnablementStates.Add(control, control.Enabled);
							}

							control.Enabled = false;
						}
					}
				}

				controlsContainedAtSameLevelDisabled = true;
			}
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			EnableControlsContainedAtSameLevel();
		}

		private void EnableControlsContainedAtSameLevel()
		{
			if (DisableMaskedControls)
			{
				// Only children recorded at disable time are restored; children added to the
				// anchor afterwards keep whatever state they have.
				if (controlsContainedAtSameLevelDisabled && AnchorControl != null)
				{
					foreach (Control control in AnchorControl.Controls)
					{
						if (control != this && controlEnablementStates.ContainsKey(control))
						{
							control.Enabled = controlEnablementStates[control];
						}
					}
				}

				controlsContainedAtSameLevelDisabled = false;
			}
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}

				// Unhooking stops the owner and the anchor control from calling into a disposed
				// mask through these events.
				if (Owner != null)
				{
					Owner.LocationChanged -= ownerLocationChangedHandler;
					Owner.ClientSizeChanged -= ownerClientSizeChangedHandler;
					Owner = null;
				}

				if (anchorControl != null)
				{
					anchorControl.LocationChanged -= anchorControlLocationChangedHandler;
					anchorControl.ClientSizeChanged -= anchorControlClientSizeChangedHandler;
					anchorControl = null;
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FrmControlsMask
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(292, 271);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FrmControlsMask";
			this.Opacity = 0.5;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
