using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MELTAZA.ELNOREN.Forms.Controls;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// 
	/// Interrogator Handle. This is a Class from which you would inherit to create a dynamic UI.
	/// A Dynamic UI consists of a header text region, a horizontally divider line, followed by a StatusInterrogator.

	/// </summary>
	///<StartCode>
	
	public class InterrogatorHandle : SelectionHandle 
	{
		// Interrogator Control -> General
		protected Interrogator interrogator;
		/// <summary>
		/// Stands in for the interrogator only in the designer, where the live control is hidden.
		/// </summary>
		private System.Windows.Forms.Label lblDesignTimeText;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Load this UserControl derived dialog.
		/// </summary>
		public InterrogatorHandle()
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();

			// Overwrites any header text set by the base constructor.
			HeaderText = "InterrogatorHandle";	// Not yet used in this class.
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
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.interrogator = new Interrogator();
			this.lblDesignTimeText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// pnlControlContainer
			// 
			this.pnlControlContainer.Name = "pnlControlContainer";
			this.pnlControlContainer.Size = new System.Drawing.Size(216, 214);
			// 
			// interrogator
			// 
			this.interrogator.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.interrogator.AutoScroll = true;
			this.interrogator.BorderColor = System.Drawing.Color.White;
			this.interrogator.Location = new System.Drawing.Point(10, 25);
			this.interrogator.Name = "interrogator";
			this.interrogator.Size = new System.Drawing.Size(215, 214);
			this.interrogator.TabIndex = 4;
			this.interrogator.WhitespaceBorderLeftRight = 8;
			this.interrogator.WhitespaceBorderTopBottom = 6;
			this.interrogator.WhitespaceHorizontalGap = 3;
			this.interrogator.WhitespaceVerticalGap = 5;
			// 
			// lblDesignTimeText
			// 
			this.lblDesignTimeText.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblDesignTimeText.Location = new System.Drawing.Point(8, 32);
			this.lblDesignTimeText.Name = "lblDesignTimeText";
			this.lblDesignTimeText.Size = new System.Drawing.Size(216, 200);
			this.lblDesignTimeText.TabIndex = 5;
			this.lblDesignTimeText.Text = "(Interrogator)";
			this.lblDesignTimeText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDesignTimeText.Visible = false;
			// 
			// InterrogatorHandle
			// 
			this.Controls.Add(this.interrogator);
			this.Controls.Add(this.lblDesignTimeText);
			this.ForeColor = System.Drawing.Color.Black;
			this.Name = "InterrogatorHandle";
			this.Size = new System.Drawing.Size(232, 240);
			this.Load += new System.EventHandler(this.InterrogatorHandle_Load);
			this.Controls.SetChildIndex(this.pnlControlContainer, 0);
			this.Controls.SetChildIndex(this.lblDesignTimeText, 0);
			this.Controls.SetChildIndex(this.interrogator, 0);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Outside design mode nothing changes here; sizing is left to OnLayout.
		/// </summary>
		private void InterrogatorHandle_Load(object sender, System.EventArgs e)
		{
			if (DesignMode)
			{
				// Display design-time text.
				interrogator.Visible       = false;
				lblDesignTimeText.Visible  = true;
				lblDesignTimeText.Text     = "(Interrogator v" + interrogator.Version + ")";
			}
		}

		/// <summary>
		/// Layout content.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout (levent);

			// Layout can run during InitializeComponent before the handle exists; skipping it
			// until Created keeps the designer positions until then.
			if (this.Created)
			{
				interrogator.Location = new Point(0,0);
				// Fills the container panel exactly, replacing the designer location and size.
				interrogator.Size = pnlControlContainer.ClientSize;
			}
		}

		/// <summary>
		/// Interrogator - how to use this for inheritance
		/// </summary>
		public Interrogator Interrogator
		{
			get {return interrogator;}
		}
	}
	///<End-Code/>
	
} // End MELTAZA.ELNOREN.Forms.Controls
