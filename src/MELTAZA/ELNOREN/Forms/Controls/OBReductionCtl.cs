/*
 * Shows a reduction amount as a rounded number in a read-only text box. A unit label reading "%"
 * or "mm" and a clickable picture sit to the right of the number. The value lives in myValue.
 * MyValue and ReductionType write it, DisplayValue renders it into the text box, and the
 * TextChanged handler parses the shown text back into myValue. Changing ReductionType converts the
 * value between the two units before the label switches. ValueChanged is raised by those two
 * setters, ButtonClicked by picture clicks, and disabling the control hides the number and unit
 * and zeroes the value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MELTAZA.CI;
using MELTAZA.ELNOREN.ElnorenGlobals;

namespace MELTAZA.ELNOREN.Forms.Controls
{
    /// <summary>
    /// Summary description for ReductionCtl.
    /// </summary>
    public class OBReductionCtl : System.Windows.Forms.UserControl
    {
        #region Declarations
        /// <summary>
        /// Current unit; ChangingReductionType compares it with the requested unit, so it must
        /// still hold the old unit while converting.
        /// </summary>
        private ReduType		reduType;          
        /// <summary>
        /// Set true in the constructor and read only by pictureBox1_Click; it is a separate field
        /// from the Control.Enabled property.
        /// </summary>
        private bool			enabled;           
        private string			fieldName;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Unrounded value; DisplayValue shows it rounded, and the TextChanged handler overwrites
        /// it with the parsed text whenever the text box text changes.
        /// </summary>
        private double			myValue;
        /// <summary>
        /// lastSliderPosition, level and propertyName are only stored and returned through their
        /// properties; nothing in this class reads them.
        /// </summary>
        private int				lastSliderPosition;
        private int				level;
        private string			oldValue;
        private string			propertyName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBox1;

        #endregion

        #region Constructors
        public OBReductionCtl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.EnabledChanged += new EventHandler(ReductionCtl_EnabledChanged);

            this.propertyName = string.Empty;

            // Set the textbox text to Empty.
            this.textBox1.Text = string.Empty;

            // Set colors and fonts.
            this.BackColor = OBColor.White;
            this.panel1.BackColor = OBColor.White;
            this.textBox1.Font = OBFont.Standard;

            // Set the size of the controls.
            this.textBox1.Size = new Size(32, 16);
            this.textBox1.BackColor = OBColor.White;
            this.pictureBox1.Size = new Size(16, 16);
            this.textBox1.TextAlign = HorizontalAlignment.Right;        

            this.label1.Text = "%";

            this.oldValue = this.label1.Text;

            this.label1.Size = new Size(24, 16);
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.label1.BackColor = System.Drawing.Color.Transparent;

            this.myValue = 0;
            // Assigning the text raises TextChanged, which parses "0" back into myValue, so field
            // and text agree from the start.
            this.textBox1.Text = this.myValue.ToString();
            this.oldValue = this.textBox1.Text;

            // Percent matches the "%" label set above; DisplayValue is not called here, so the
            // label and this field are kept in step by hand.
            this.reduType = ReduType.Percent;
            this.level = 0;
            this.lastSliderPosition = 0;
            this.enabled = true;

            this.textBox1.BringToFront();
        }

        #endregion

        #region Properties


        [Browsable(true)] 
        public string MyDisplayValue
        {
            get
            { 
                return this.textBox1.Text;
            }
            set
            {
                if(value.Length == 0)
                {
                    this.textBox1.Text = "0";
                }
                else
                {
                    this.textBox1.Text = value;
                }
            } 
        }

        [Browsable(true)]
        public string FieldName
        {
            get
            {
                return this.fieldName;
            }
            set
            {
                this.fieldName = value;
            }
        }

        public ReduType ReductionType
        {
            get
            {
                return this.reduType;
            }
            set
            {
                if(this.reduType != value)
                {
                    // Converts while reduType still holds the old unit, so this must run before
                    // the assignment below; switching 6 % to millimeters gives 50.
                    this.myValue = ChangingReductionType(value);
                    this.reduType = value;
                    // When the shown text changes, TextChanged replaces myValue with the rounded
                    // figure, so listeners get it: 10 % becomes 83.33 mm, shown as "83", and
                    // ValueChanged receives 83.
                    DisplayValue();
                    if(ValueChanged != null)
                    {
                        ValueChanged(this, this.myValue);
                    }
                }
            }
        }

        public int Value
        {
            get
            {
                // Convert.ToInt32 rounds half to even, so 2.5 gives 2 and 3.5 gives 4.
                return Convert.ToInt32(this.myValue);
            }
        }

        [Browsable(true)]
        public double MyValue
        {
            get
            {
                return this.myValue;
            }
            set 
            {
                // An equal value raises nothing; a different one is displayed and reported, so
                // 12.6 shows as "13" and, once the text changes, myValue and the event value
                // become 13.
                if (this.myValue != value) 
                {
                    this.myValue = value;

                    DisplayValue();
                    
                    if(ValueChanged != null)
                    {
                        ValueChanged(this, this.myValue);
                    }
                }
            }
        }


        [Browsable(true)]     
        public int Level
        {
            get
            {
                return this.level;
            }
            set
            {
                this.level = value;
            }
        }

        public int LastSliderPosition
        {
            get
            {
                return this.lastSliderPosition;
            }
            set
            {
                this.lastSliderPosition = value;
            }
        }

        public string PropertyName
        {
            get
            {
                return this.propertyName;
            }
            set
            {
                this.propertyName = value;
            }
        }
        #endregion
		
        public event OnButtonClicked ButtonClicked;		
        public event OnReductionValueChanged ValueChanged;
		
        #region Private Events

        private void panel1_SizeChanged(object sender, System.EventArgs e)
        {
            // The panel is docked to fill the control, so this runs on resizes and lays out
            // against the control's size. For a 208 by 64 control, the picture goes to (189, 23),
            // the label to x 165 and the text box gets width 165.
            int x = this.Width - this.pictureBox1.Width - 3;
            int y = (this.Height - this.pictureBox1.Height - 2) / 2;

            this.pictureBox1.Location = new Point(x, y);

            x = this.pictureBox1.Location.X - this.label1.Width;
            y = (this.Height - this.label1.Height - 2) / 2;

            this.label1.Location = new Point(x, y);


            x = 0;
            y = (this.Height - this.textBox1.Height - 2) / 2;

            this.textBox1.Location = new Point(x, y);

            // The text box takes whatever width the label, picture and 3 pixel margin leave,
            // starting at x 0.
            int width = (this.Width - this.label1.Width - this.pictureBox1.Width - 3);

            this.textBox1.Size = new System.Drawing.Size(width, 16);
        }
           
        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            // Checks the enabled field rather than the Enabled property.
            if(enabled)
            {
                if(ButtonClicked != null)
                {
                    ButtonClicked(this, this.myValue);
                }
            }
        }

        private void ReductionCtl_EnabledChanged(object sender, System.EventArgs e)
        {
            OBReductionCtl SndrT = (OBReductionCtl)sender;
        
            if(SndrT.Enabled)
            {
                panel1.BackColor = OBColor.White;
                SndrT.label1.Visible = true;
                SndrT.textBox1.Visible =true;
            }
            else
            {
                // Zeroes myValue directly, bypassing MyValue, so no ValueChanged is raised and the
                // hidden text box keeps its old text.
                panel1.BackColor = Color.Gainsboro;
                SndrT.label1.Visible = false; 
                SndrT.textBox1.Visible = false; 
                SndrT.myValue = 0;
            }
        }

        // Update the value of myValue as the text changes.
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if(textBox1.Text.Length > 0)
            {
                myValue = Convert.ToDouble(textBox1.Text);
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A simple conversion routine between Millimeters and Percents.
        /// </summary>
        /// <param name="rtNew">The type that the control is being chaged to.</param>
        /// <returns>A computed value in the type of the parameter passed in</returns>
        private double ChangingReductionType(ReduType rtNew)
        {
            double newValue = myValue;

            // Only Percent to Millimeter and Millimeter to Percent convert, as in 50 mm to 6 %;
            // the same unit or any other ReduType pair returns myValue unchanged.
            if((rtNew == ReduType.Millimeter) && (this.reduType == ReduType.Percent))
            {
                newValue =  (1/.12) * myValue; 
            }
            else if((rtNew == ReduType.Percent) && (this.reduType == ReduType.Millimeter))
            {
                newValue = (.12) * myValue; 
            }
            return newValue;
        }


        private void Clear()
        {
            this.textBox1.Text = string.Empty;
            this.label1.Text = string.Empty;
        }


        private void DisplayValue()
        {
            // Math.Round rounds half to even, so 2.5 shows as "2" and 3.5 as "4".
            double displayVal = System.Math.Round(this.myValue);
            
            this.textBox1.Text = displayVal.ToString();

            if(this.reduType == ReduType.Millimeter)
            {
                this.label1.Text = "mm";
            }
            else if(this.reduType == ReduType.Percent)
            {
                this.label1.Text = "%";
            }
            else
            {
                // Any ReduType other than the two units leaves the label blank.
                this.label1.Text = string.Empty;
            }
        }
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>			
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OBReductionCtl));
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.label1,
																				 this.pictureBox1,
																				 this.textBox1});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(208, 64);
			this.panel1.TabIndex = 0;
			this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Window;
			this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label1.Location = new System.Drawing.Point(72, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "label1";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(136, 16);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.SystemColors.Window;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Location = new System.Drawing.Point(16, 16);
			this.textBox1.MaxLength = 3;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(48, 13);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// ReductionCtl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1});
			this.Name = "ReductionCtl";
			this.Size = new System.Drawing.Size(208, 64);
			this.EnabledChanged += new System.EventHandler(this.ReductionCtl_EnabledChanged);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
    }
}
