using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MELTAZA.ELNOREN.Forms.Controls;


namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// 
	/// Interrogator Handle Dialog. This is a Class from which you would inherit to create a dynamic UI Dialog.
	/// A Dynamic UI Dialog consists of a header text region, a horizontally divider line, followed by a StatusInterrogator. (May have zero Interrogator controls.)
	/// 
	/// </summary>
	///<StartCode>
	
	public class InterrogatorHandleDialog : SelectionHandleDialog
	{
		// Interrogator Control -> General
		protected Interrogator interrogator;
		private System.Windows.Forms.Label lblDesignTimeText;
		/// <summary>
		/// Lives inside pnlControlContainer, anchored to its bottom, and shares that space with the
		/// interrogator.
		/// </summary>
		private System.Windows.Forms.Label lblAdditionalMessage;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Main Constructor - Compose a Generic Status PDUI Dialog
		/// </summary>
		public InterrogatorHandleDialog()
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
			this.lblAdditionalMessage = new System.Windows.Forms.Label();
			this.pnlControlContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(151, 187);
			this.tipHandle.SetOBMsgTip(this.btnOK, "");
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(70, 187);
			this.tipHandle.SetOBMsgTip(this.btnCancel, "");
			// 
			// pnlControlContainer
			// 
			this.pnlControlContainer.Controls.Add(this.lblAdditionalMessage);
			this.pnlControlContainer.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipHandle.SetOBMsgTip(this.pnlControlContainer, "");
			this.pnlControlContainer.Size = new System.Drawing.Size(216, 158);
			// 
			// interrogator
			// 
			this.interrogator.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.interrogator.AutoScroll = true;
			this.interrogator.BorderColor = System.Drawing.Color.White;
			this.interrogator.Location = new System.Drawing.Point(8, 24);
			this.interrogator.MinimumIndent = 0;
			this.interrogator.Name = "interrogator";
			this.tipHandle.SetOBMsgTip(this.interrogator, "");
			this.interrogator.Size = new System.Drawing.Size(215, 152);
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
			this.tipHandle.SetOBMsgTip(this.lblDesignTimeText, "");
			this.lblDesignTimeText.Size = new System.Drawing.Size(216, 144);
			this.lblDesignTimeText.TabIndex = 5;
			this.lblDesignTimeText.Text = "(Interrogator)";
			this.lblDesignTimeText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDesignTimeText.Visible = false;
			// 
			// lblAdditionalMessage
			// 
			this.lblAdditionalMessage.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.lblAdditionalMessage.AutoEllipsis = true;
			this.lblAdditionalMessage.Location = new System.Drawing.Point(16, 92);
			this.lblAdditionalMessage.Name = "lblAdditionalMessage";
			this.tipHandle.SetOBMsgTip(this.lblAdditionalMessage, "");
			this.lblAdditionalMessage.Size = new System.Drawing.Size(197, 60);
			this.lblAdditionalMessage.TabIndex = 13;
			this.lblAdditionalMessage.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblAdditionalMessage.Visible = false;
			// 
			// InterrogatorHandleDialog
			// 
			this.Controls.Add(this.interrogator);
			this.Controls.Add(this.lblDesignTimeText);
			this.Name = "InterrogatorHandleDialog";
			this.tipHandle.SetOBMsgTip(this, "");
			this.Size = new System.Drawing.Size(232, 216);
			this.Controls.SetChildIndex(this.lblDesignTimeText, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.pnlControlContainer, 0);
			this.Controls.SetChildIndex(this.interrogator, 0);
			this.pnlControlContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Method that can be overridden by derived classes. Called when the dialog has been expanded.
		/// </summary>
		protected override void OnExpanded(EventArgs e)
		{
			base.OnExpanded (e);
		}

		/// <summary>
		/// Sizes the interrogator and then shows the expanded dialog.
		/// </summary>
		protected override void ShowExpandedDialog()
		{
			// Moved this up before the show, to alleviate the choppy appearance when up/down
			SetInterrogatorHeight();
			// Height is set before the base shows the dialog so the expanded view appears at its
			// final size.
			base.ShowExpandedDialog ();
		}

		/// <summary>
		/// SetInterrogatorHeight
		/// </summary>
		private void SetInterrogatorHeight()
		{
			int i = this.ClientSize.Height;

			// The interrogator is shown only while the dialog is expanded; the height is still
			// recalculated when collapsed.
			if (IsExpanded)
			{
				interrogator.Visible = true;
			}
			else
			{
				interrogator.Visible = false;
			}

			// Leaves a 5 pixel gap above a visible message label. Example: panel 158 high and
			// label 55 gives 158 - 55 - 5 = 98.
			if (lblAdditionalMessage.Visible)
                i = pnlControlContainer.ClientSize.Height - lblAdditionalMessage.Height - 5;
			else
				i = pnlControlContainer.ClientSize.Height;
				
            interrogator.Size = new Size(pnlControlContainer.Width, i);
		}

		/// <summary>
		/// OnLoad = only for Dialog Classes, not the UserControls.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// Location is reset to the origin after the base load; the height is left to
			// SetInterrogatorHeight.
			base.OnLoad (e);
			
			
			
			if (DesignMode)
			{
				// Display design-time text.
				interrogator.Visible       = false;
				lblDesignTimeText.Visible  = true;
				lblDesignTimeText.Text     = "(Interrogator v" + interrogator.Version + ")";
			}
			else
			{
				interrogator.Location = new Point(0,0);
				
			}
		}

		/// <summary>
		/// Interrogator - how to use this for inheritance
		/// </summary>
		public Interrogator Interrogator
		{
			get {return interrogator;}
		}

		/// <summary>
		/// TooltipText
		/// </summary>
		public override string TooltipText
		{
			get {return base.TooltipText;}
			set 
			{
				base.TooltipText = value;
				// The tooltip is applied to the interrogator too, so hovering the question area
				// shows the dialog tip.
				tipHandle.SetOBMsgTip(this.interrogator, value);
			}
		}

		/// <summary>
		/// Set the Text of the lblAdditionalMessage label
		/// </summary>
		public string AdditionalMessageText
		{
			get {return lblAdditionalMessage.Text;}
			set 
			{
				int numLines = 0;
				// Base height is 40 pixels plus 15 per line. Example: two lines give 40 + 2 * 15 =
				// 70.
				int additionalHeight = 40;
				this.lblAdditionalMessage.Text = value;

				// Null text leaves numLines at 0, giving a 40 pixel label; an empty string splits
				// into one part and gives 55.
				if (value != null)
				{
					numLines = value.Split(new string[] { Environment.NewLine }, StringSplitOptions.None).Length;
				}

				lblAdditionalMessage.Height = additionalHeight + (numLines * 15);
				// Bottom-aligns the label inside the panel whatever its new height.
				lblAdditionalMessage.Top = pnlControlContainer.Height - lblAdditionalMessage.Height;
				// Visibility must be set before SetInterrogatorHeight, which reads it to decide
				// whether to reserve space.
				if (lblAdditionalMessage.Text != "")
				{
					lblAdditionalMessage.Visible = true;
				}
				else
				{
					lblAdditionalMessage.Visible = false;
				}

				// Applies only to Interrogator class types, not Custom
				SetInterrogatorHeight();
				tipHandle.SetOBMsgTip(this.lblAdditionalMessage, value);
			}
		}

		/// <summary>
		/// Layout content.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout (levent);

			// Applies only to Interrogator class types, not Custom
			SetInterrogatorHeight();
		}
	}
	///<End-Code/>
	
} // End MELTAZA.ELNOREN.Forms.Controls
