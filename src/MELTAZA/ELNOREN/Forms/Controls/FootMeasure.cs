/*
 * A user control with two numeric text boxes, one for foot size and one for heel height, each
 * checked against a configurable range. Non-digit keystrokes are dropped as they are typed, and
 * entering or clicking a box selects its whole text. FootSizeValid and HeelHeightValid parse the
 * current text on demand and compare it with the Min and Max limits. The boxes themselves are
 * exposed so callers can read or set their text.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	public class FootMeasure : System.Windows.Forms.UserControl
	{
		#region Felder für Controls
		private System.Windows.Forms.PictureBox picShoe;
		private System.Windows.Forms.TextBox textFootSize;
		private System.Windows.Forms.TextBox textHeelHeight;
		private int minFootSize;
		private int maxFootSize;
		private int minHeelHeight;
		private int maxHeelHeight;
		private System.Windows.Forms.Label labelFootSize;
		private System.Windows.Forms.Label labelHeelHeight;
		private System.ComponentModel.Container components = null;
		#endregion
		#region Konstruktor und Destruktor
		public FootMeasure()
		{
			InitializeComponent();
			// Foot size defaults to 21 to 31 and heel height to 0 to 60, since minHeelHeight keeps
			// its default of 0; MaxLength 2 allows at most two typed digits.
			this.maxFootSize = 31; 
			this.minFootSize = 21;
			this.maxHeelHeight = 60; 
			labelFootSize.BackColor = Color.Transparent;
			labelHeelHeight.BackColor = Color.Transparent;
			textFootSize.Text = string.Empty;
			textHeelHeight.Text = string.Empty;
			textFootSize.MaxLength = 2;
			textHeelHeight.MaxLength = 2;

			// KeyPress is wired in InitializeComponent; these handlers select the full text so the
			// next digit typed replaces the old value.
			textFootSize.Enter += new EventHandler(text_Enter);
			textFootSize.Click  += new EventHandler(text_Click);
			textHeelHeight.Enter += new EventHandler(text_Enter);
			textHeelHeight.Click += new EventHandler(text_Click);
		}
		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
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
		#endregion
		#region Properties
		public bool HeelHeightValid
			{
				get
				{
				// Empty text counts as invalid here, although ValidateHeelHeight on its own
				// accepts empty text.
				bool val = false;
				if(textHeelHeight.Text.Length > 0) 
				{
					if(ValidateHeelHeight())						
					{
						val = true;
					}
				}
				return val;
			}
		}
		public bool FootSizeValid
			{
				get 
				{
				bool val = false;
				if(textFootSize.Text.Length > 0) 
				{
					if(ValidateFootSize())						
					{
						val = true;
					}
				}
				return val;
			}
		}
		public int MaxFootSize
		{
			get { return this.maxFootSize;}
			set { this.maxFootSize = value;}
		}
		public int MinFootSize
		{
			get { return this.minFootSize;}
			set { this.minFootSize = value;}
		}
		public int MaxHeelHeight
		{
			get { return this.maxHeelHeight;}
			set { this.maxHeelHeight = value;}
		}
		public int MinHeelHeight
		{
			get { return this.minHeelHeight;}
			set { this.minHeelHeight = value;}
		}

		public string LabelHeelHeigth
		{
			set { labelHeelHeight.Text = value; }
			get { return labelHeelHeight.Text; }
		}
		public string LabelFootSize
		{
			set { labelFootSize.Text = value; }
			get { return labelFootSize.Text; }
		}

		public TextBox HeelHeight
		{
			get	{ return textHeelHeight; }
		}
		public TextBox FootSize
		{
			get { return textFootSize; }
		}
		#endregion
		#region Control Events
		private void text_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//Backspace
			char backspaceKey = '\x8';
			//Strg+V, Strg+X, Strg+C 
			char[] validKeys = new Char[] {'\x16', '\x3', '\x18'};
			// A keystroke is swallowed by setting Handled unless it is a single digit, backspace
			// or one of the clipboard shortcuts; the content of a paste never passes through this
			// check, so the validators must cope with non-numeric text.
			if (!ValidateStringNumber(e.KeyChar.ToString()) && 
				e.KeyChar != backspaceKey &&
				e.KeyChar != validKeys[0] &&
				e.KeyChar != validKeys[1] &&
				e.KeyChar != validKeys[2]
				) 
			{
				e.Handled = true;
			}
		}
		private void text_Enter(object sender, EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}
		private void text_Click(object sender, EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}
		#endregion
		#region Validation
		static private bool ValidateStringIsZeroValue(string number)
		{
			bool result = false;
			string pattern = @"^[0,.]*$";
			if(System.Text.RegularExpressions.Regex.IsMatch(number, pattern))
			{
				result = true;
			}
			return result;
		}
		static private bool ValidateStringNumber(string number)
		{
			bool result = false;
			string pattern = @"^[0-9]*$";
			if(System.Text.RegularExpressions.Regex.IsMatch(number, pattern))
			{
				result = true;
			}
			return result;
		}

		private bool ValidateFootSize()
		{
			bool isValid = true;
			if(textFootSize.Text.Length > 0)
			{
				// Starts one below the minimum, so text that fails to parse, such as pasted
				// letters, falls below minFootSize and is rejected: with the default 21 the value
				// stays 20. A parsed 25 passes, and 35 exceeds 31 and fails.
				int value = minFootSize - 1;
				try
				{
					value = Convert.ToInt32(this.FootSize.Text, CultureInfo.InvariantCulture);
				}
				catch(System.FormatException)
				{
				}
				// A limit of zero or less switches that bound off.
				if(maxFootSize > 0 && value > maxFootSize) 
				{
					isValid = false;
				}
				if(minFootSize > 0 && value < minFootSize) 
				{
					isValid = false;
				}
			}
			return isValid;
		}
		private bool ValidateHeelHeight()
		{
			bool isValid = true;
			if(textHeelHeight.Text.Length > 0) 
			{
				int value = minHeelHeight - 1;
				try
				{
					value = Convert.ToInt32(this.textHeelHeight.Text, CultureInfo.InvariantCulture);
				}
				catch(System.FormatException)
				{
				}
				if(maxHeelHeight > 0 && value > maxHeelHeight) 
				{
					isValid = false;
				}
				// The lower bound is tested with >= 0, so with the default minimum of 0 unparsable
				// text keeps -1 and still fails.
				if(minHeelHeight >= 0 && value < minHeelHeight) 
				{
					isValid = false;
				}
			}
			return isValid;
		}		
		#endregion


		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FootMeasure));
            this.picShoe = new System.Windows.Forms.PictureBox();
            this.textFootSize = new System.Windows.Forms.TextBox();
            this.textHeelHeight = new System.Windows.Forms.TextBox();
            this.labelFootSize = new System.Windows.Forms.Label();
            this.labelHeelHeight = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picShoe)).BeginInit();
            this.SuspendLayout();
            // 
            // picShoe
            // 
            this.picShoe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.picShoe.Image = (System.Drawing.Image)(resources.GetObject("picShoe.Image"));
            this.picShoe.Location = new System.Drawing.Point(230, 24);
            this.picShoe.Name = "picShoe";
            this.picShoe.Size = new System.Drawing.Size(88, 48);
            this.picShoe.TabIndex = 0;
            this.picShoe.TabStop = false;
            // 
            // textFootSize
            // 
            this.textFootSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.textFootSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textFootSize.Location = new System.Drawing.Point(180, 8);
            this.textFootSize.Name = "textFootSize";
            this.textFootSize.Size = new System.Drawing.Size(40, 20);
            this.textFootSize.TabIndex = 1;
            this.textFootSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_KeyPress);
            // 
            // textHeelHeight
            // 
            this.textHeelHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.textHeelHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textHeelHeight.Location = new System.Drawing.Point(180, 40);
            this.textHeelHeight.Name = "textHeelHeight";
            this.textHeelHeight.Size = new System.Drawing.Size(40, 20);
            this.textHeelHeight.TabIndex = 2;
            this.textHeelHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_KeyPress);
            // 
            // labelFootSize
            // 
            this.labelFootSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFootSize.Location = new System.Drawing.Point(6, 8);
            this.labelFootSize.Name = "labelFootSize";
            this.labelFootSize.Size = new System.Drawing.Size(166, 24);
            this.labelFootSize.TabIndex = 3;
            this.labelFootSize.Text = "Fußgröße (cm):";
            this.labelFootSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelHeelHeight
            // 
            this.labelHeelHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHeelHeight.Location = new System.Drawing.Point(6, 40);
            this.labelHeelHeight.Name = "labelHeelHeight";
            this.labelHeelHeight.Size = new System.Drawing.Size(166, 24);
            this.labelHeelHeight.TabIndex = 4;
            this.labelHeelHeight.Text = "Effektive Absatzhöhe:";
            this.labelHeelHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FootMeasure
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelHeelHeight);
            this.Controls.Add(this.labelFootSize);
            this.Controls.Add(this.textHeelHeight);
            this.Controls.Add(this.textFootSize);
            this.Controls.Add(this.picShoe);
            this.Name = "FootMeasure";
            this.Size = new System.Drawing.Size(328, 80);
            ((System.ComponentModel.ISupportInitialize)(this.picShoe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
