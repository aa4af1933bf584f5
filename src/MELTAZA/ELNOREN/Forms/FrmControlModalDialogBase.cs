namespace MELTAZA.ELNOREN.Forms
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using MELTAZA.CI;
    using MELTAZA.ELNOREN.Forms.Controls;

	/// <summary>
	/// Summary description for FrmControlModalDialogBase.
	/// </summary>
	public class FrmControlModalDialogBase : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Control targetContainer;
		private FrmControlsMask frmControlsMask;
		private bool alreadyClosing;

		private OBBorderedControl obBorderedControl;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private bool indicateDisabledArea = true;

		#region Standard

		public FrmControlModalDialogBase()
		{
			InitializeComponent();
			Visible = false;

			InitCI();
		}

		[Browsable(false)]
		public Control TargetContainer
		{
			get
			{
				return targetContainer;
			}
			set
			{
				targetContainer = value;
			}
		}

		public bool IndicateDisabledArea
		{
			get
			{
				return indicateDisabledArea;
			}
			set
			{
				indicateDisabledArea = value;
			}
		}

		private void InitCI()
		{
			BackColor = CI.OBColor.DialogHandleExpandedBack;
			ForeColor = CI.OBColor.DialogHandleExpandedFore;
		}

		public override void Refresh()
		{
			base.Refresh ();

			// Refresh relies on OnLoad having created the mask; before that, frmControlsMask is
			// null.
			frmControlsMask.Refresh();
		}

		#region Events

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// The mask is created once. It is shown owned by the original owner, and then it
			// becomes this dialog's owner, so the dialog stays above the mask and the mask stays
			// above the window. Mono moves a shown form that changes owner into a hidden parent
			// window, where it never shows; there the dialog keeps its owner and is raised above the
			// mask once both are shown.
			if (frmControlsMask == null)
			{
				frmControlsMask = new FrmControlsMask(TargetContainer);
				frmControlsMask.Show(Owner);

				if (Type.GetType("Mono.Runtime") == null)
					Owner = frmControlsMask;
				else
					BeginInvoke(new MethodInvoker(BringToFront));
			}

			// The mask is still created and still disables the controls; only its visible cover is
			// hidden.
			if (!IndicateDisabledArea)
			{
				frmControlsMask.Hide();
			}

			SetFormLocation();

			// Owner here is the mask whenever it was made the owner above, so the dialog recentres
			// whenever the mask (or, under Mono, the window) moves or resizes.
			if (Owner != null)
			{
				Owner.ClientSizeChanged += new EventHandler(ParentForm_ClientSizeChanged);
				Owner.LocationChanged += new EventHandler(Owner_LocationChanged);
			}

			if (TargetContainer != null)
			{
				TargetContainer.VisibleChanged += new EventHandler(TargetContainer_VisibleChanged);
			}

			Focus();
		}

		private void TargetContainer_VisibleChanged(object sender, EventArgs e)
		{
			if (!IsDisposed && TargetContainer != null && !TargetContainer.IsDisposed)
			{
				if (!TargetContainer.Visible)
				{
					if (Visible)
					{
						Hide();
					}
				}
				else if (!Visible)
				{
					Show();
				}
			}
		}

		private void Owner_LocationChanged(object sender, EventArgs e)
		{
			SetFormLocation();
		}

		private void ParentForm_ClientSizeChanged(object sender, EventArgs e)
		{
			SetFormLocation();
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

			// make sure we do not hold up the main application
			if ((frmControlsMask != null) && !alreadyClosing)
			{
				alreadyClosing = true;
				frmControlsMask.Close();
			}
		}

		#endregion

		#region Form Layout

		private void SetFormLocation()
		{
			if (targetContainer != null)
			{
				Point point = targetContainer.PointToScreen(new Point(0,0));
				// Centres the dialog on the target: a 300-high target at screen Y 100 with a
				// 195-high dialog gives Top = 100 + 52 = 152. If the target is smaller than the
				// dialog, the result lands above or to the left of it.
				Top = point.Y + (TargetContainer.Height - Height) / 2;
				Left = point.X + (TargetContainer.Width - Width) / 2;
			}
		}

		private void obBorderedControl_DrawBorder(object sender, EventArgs e)
		{
			// The form takes the bordered control's rounded region, so the corners outside the
			// border are cut away.
			Region = obBorderedControl.Region;
		}

		#endregion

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

					// The mask is disposed only when components is non-null.
					if (frmControlsMask != null)
					{
						frmControlsMask.Dispose();
					}
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.obBorderedControl = new MELTAZA.ELNOREN.Forms.Controls.OBBorderedControl();
			this.SuspendLayout();
			// 
			// obBorderedControl
			// 
			this.obBorderedControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.obBorderedControl.BorderColor = System.Drawing.Color.White;
			this.obBorderedControl.BorderStyle = MELTAZA.ELNOREN.Forms.Controls.OBBorderStyle.Rounded;
			this.obBorderedControl.Location = new System.Drawing.Point(0, 1);
			this.obBorderedControl.Name = "obBorderedControl";
			this.obBorderedControl.Size = new System.Drawing.Size(467, 193);
			this.obBorderedControl.TabIndex = 0;
			this.obBorderedControl.DrawBorder += new System.EventHandler(this.obBorderedControl_DrawBorder);
			// 
			// FrmControlModalDialogBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(468, 195);
			this.ControlBox = false;
			this.Controls.Add(this.obBorderedControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmControlModalDialogBase";
			this.ShowInTaskbar = false;
			this.Text = "FrmControlModalDialogBase";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
