/*
 * Builds a modal dialog that shows a bold header and a read-only, borderless message over a row of
 * buttons added at run time, on top of the base form's masking and centring. Each AddButton call
 * creates a button tagged with a caller-chosen key, puts it in the bottom panel and lays the whole
 * row out again. A click raises ButtonPressed with that key, so callers tell buttons apart by key,
 * not by text.
 */
namespace MELTAZA.ELNOREN.Forms
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Collections.Generic;

	/// <summary>
	/// Summary description for FrmControlModalDialog.
	/// </summary>
	public class FrmControlModalDialog : ELNOREN.Forms.FrmControlModalDialogBase
	{
		private const int DefaultGapBetweenButtons = 5;
		private const int DefaultButtonWidth = 96;
		private const int DefaultButtonHeight = 30;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.TextBox txtMessage;
		private System.Windows.Forms.Panel pnlButtons;

		public event DialogButtonPressedEventHandler ButtonPressed;

		// we want a number of control buttons displayed like this:
		//			O O O O
		// on the bottom of the dialog (their top Anchor is taken care of). We have no layoutManager, hence these
		// routines determine the left position of each button

		private List<Button> buttons = new List<Button>();
		/// <summary>
		/// Width and height apply only to buttons created after they are set, while LayoutButtons
		/// always spaces by the current ButtonWidth, so changing it once buttons exist moves them
		/// without resizing them.
		/// </summary>
		private int buttonWidth = DefaultButtonWidth;
		private int buttonHeight = DefaultButtonHeight;

		private int gapBetweenButtons = DefaultGapBetweenButtons;

		#region Standard

		/// <summary>
		/// Standard constructor.
		/// </summary>
		public FrmControlModalDialog()
			: this("", "")
		{
		}

		public FrmControlModalDialog(string headerText, string messageText)
		{
			InitializeComponent();

			// Runs after the base constructor has set BackColor and ForeColor, so the message box
			// takes the dialog's colours and reads as plain text rather than an input field.
			InitCI();

			txtMessage.Text = messageText;
			lblHeader.Text = headerText;
		}

		public string HeaderText
		{
			get
			{
				return lblHeader.Text;
			}
			set
			{
				lblHeader.Text = value;
			}
		}

		public string MessageText
		{
			get
			{
				return txtMessage.Text;
			}
			set
			{
				txtMessage.Text = value;
			}
		}

		private void InitCI()
		{
			txtMessage.BackColor = BackColor;
			txtMessage.ForeColor = ForeColor;
		}

		#endregion

		#region Buttons

		public void AddButton(string text, String key)
		{
			AddButton(text, key, false, false);
		}

		public void AddButton(string text, String key, Boolean cancelButton, Boolean acceptButton)
		{
			Button button = new Button();
			button.FlatStyle = FlatStyle.System;
			button.Width = ButtonWidth;
			button.Height = ButtonHeight;
			button.Text = text;
			button.Tag = key;
			// Top and Right anchoring keeps each button's distance from the panel's right edge
			// when the dialog widens, so the row stays right-aligned without another layout pass.
			button.Anchor = AnchorStyles.Top | AnchorStyles.Right;

			// A later button given the same flag replaces the earlier one as the form's Esc or
			// Enter target.
			if (cancelButton)
			{
				CancelButton = button;
			}
			if (acceptButton)
			{
				AcceptButton = button;
			}

			button.Click += new System.EventHandler(this.button_Click);

			pnlButtons.Controls.Add(button);
			buttons.Add(button);

			LayoutButtons();
		}

		protected int ButtonHeight
		{
			get
			{
				return buttonHeight;
			}
			set
			{
				buttonHeight = value;
			}
		}

		protected int ButtonWidth
		{
			get
			{
				return buttonWidth;
			}
			set
			{
				buttonWidth = value;
			}
		}

		#endregion

		#region ButtonEvents

		void button_Click(object sender, EventArgs e)
		{
			// The key travels in Tag, so this cast relies on the button having been made by
			// AddButton.
			string buttonKey = (string)((Button)sender).Tag;
			DialogButtonPressedEventArgs buttonPressedEventArgs = new DialogButtonPressedEventArgs(buttonKey);
			OnButtonPressed(buttonPressedEventArgs);
		}

		private void OnButtonPressed(DialogButtonPressedEventArgs buttonPressedEventArgs)
		{
			if (ButtonPressed != null)
			{
				ButtonPressed(this, buttonPressedEventArgs);
			}
		}

		#endregion

		private void LayoutButtons()
		{
			// Reserves one gap per button to right-align the row: with a 444-pixel panel, two
			// buttons of 96 and gaps of 5, leftest is 444 - 10 - 192 = 242, so the buttons sit at
			// 242 and 343 and the last ends 5 pixels from the right edge.
			int leftest = pnlButtons.Width - buttons.Count * GapBetweenButtons - buttons.Count * ButtonWidth;

			foreach (Button button in buttons)
			{
				button.Left = leftest;
				leftest += ButtonWidth + GapBetweenButtons;
			}
		}

		protected int GapBetweenButtons
		{
			get
			{
				return gapBetweenButtons;
			}
			set
			{
				gapBetweenButtons = value;
			}
		}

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
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblHeader = new System.Windows.Forms.Label();
			this.txtMessage = new System.Windows.Forms.TextBox();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.lblHeader.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeader.Location = new System.Drawing.Point(12, 9);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(444, 35);
			this.lblHeader.TabIndex = 1;
			this.lblHeader.Text = "Header";
			// 
			// txtMessage
			// 
			this.txtMessage.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtMessage.Location = new System.Drawing.Point(12, 47);
			this.txtMessage.Multiline = true;
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.ReadOnly = true;
			this.txtMessage.Size = new System.Drawing.Size(444, 99);
			this.txtMessage.TabIndex = 2;
			this.txtMessage.TabStop = false;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.pnlButtons.Location = new System.Drawing.Point(12, 152);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(444, 38);
			this.pnlButtons.TabIndex = 3;
			// 
			// FrmControlModalDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(468, 195);
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.txtMessage);
			this.Controls.Add(this.lblHeader);
			this.Name = "FrmControlModalDialog";
			this.Text = "FrmControlModalDialog";
			this.Controls.SetChildIndex(this.lblHeader, 0);
			this.Controls.SetChildIndex(this.txtMessage, 0);
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

	/// <summary>
	/// Carries the key given to AddButton to ButtonPressed subscribers; it is set once in the
	/// constructor and only read afterwards.
	/// </summary>
	public class DialogButtonPressedEventArgs
	{
		private readonly string buttonKey;

		public DialogButtonPressedEventArgs(string buttonKey)
		{
			this.buttonKey = buttonKey;
		}

		public string ButtonKey
		{
			get
			{
				return buttonKey;
			}
		}
	}
}
