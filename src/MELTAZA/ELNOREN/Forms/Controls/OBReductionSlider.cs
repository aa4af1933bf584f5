/*
 * Pairs a track bar with two end labels and a reference to an OBReductionCtl that it positions
 * itself under. Moving the bar raises SliderMoves with the sender, the bar position and that
 * control, leaving the handler to turn the position into a value. SetSliderMinMax changes the
 * bar's range while keeping the thumb at the same relative place. It then raises SliderMoves as if
 * the user had scrolled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MELTAZA.ELNOREN.ElnorenGlobals;
using MELTAZA.CI;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for ReductionSlider.
	/// </summary>
	public class OBReductionSlider : System.Windows.Forms.UserControl
	{
		#region Declarations
		private OBLabel lblLoose;
		private OBLabel lblTight;
		/// <summary>
		/// Set through ReductionCtl; SetLocation dereferences it and SliderMoves passes it on, so
		/// assign it before either runs.
		/// </summary>
		private OBReductionCtl reductionCtl;
		private System.Windows.Forms.TrackBar trackBar1;

		#endregion
		#region Constructors 
		public OBReductionSlider()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // Replaces the designer's 0 to 6 range.
            this.trackBar1.Minimum = 0;
            this.trackBar1.Maximum = 100;
		}
		#endregion
		#region Properties
		public OBReductionCtl ReductionCtl
		{
			get
			{
				return reductionCtl;
			}
			set
			{
				reductionCtl=value;
				SetLocation();
			}
		}

		public string TextRight
		{
			get
			{
				return lblTight.Text;
			}
			set
			{
				lblTight.Text=value;
			}
		}


		public string TextLeft
		{
			get
			{
				return lblLoose.Text;
			}
			set
			{
				lblLoose.Text=value;
			}
		}
		#endregion
		
		public event OnSliderMoves SliderMoves;


		#region Event Handlers


		private void trackBar1_Scroll(object sender, System.EventArgs e)
		{
			if (SliderMoves != null)
			{
				// sender is trackBar1 after a user scroll but this slider when called from
				// SetSliderMinMax.
				SliderMoves(sender, trackBar1.Value,reductionCtl);
			}
		}


		#endregion

		#region Private Methods


		private void SetLocation()
		{
			// Aligns this slider's right edge with the control's right edge, 3 pixels below it; a
			// 123 wide slider under a 100 wide control at (200, 40) with height 20 moves to (177,
			// 63).
			int ctlWidth=this.Width;
			int newWidth=reductionCtl.Width;
			int x=reductionCtl.Location.X - (ctlWidth-newWidth);
			int y=reductionCtl.Location.Y + reductionCtl.Height + 3;
			this.Location=new Point(x,y);
		}


		private int CalculateCurrentValue(int minValue, int maxValue, int currVal )
		{
			double calculatedValue = Convert.ToDouble( currVal );
			if (trackBar1.Maximum > trackBar1.Minimum)
			{
				// Scales the old position by the old range, so this must run before the range
				// changes. Position 3 of 6 rescaled to a maximum of 100 gives 50.
				calculatedValue = minValue + ( ( maxValue - minValue ) * ( calculatedValue - trackBar1.Minimum ) ) / ( trackBar1.Maximum - trackBar1.Minimum );
			}
            // Rounds half to even, so 2.5 gives 2, then clamps into the new range; with an empty
            // old range the old position is only clamped, not scaled.
            return System.Math.Min(maxValue, System.Math.Max(minValue, Convert.ToInt32(System.Math.Round(calculatedValue, 0, System.MidpointRounding.ToEven))));
		}

		#endregion

		#region Public Methods

		public void SetSliderMinMax( int minValue, int maxValue )
		{
			if ( ( trackBar1.Minimum != minValue ) || ( trackBar1.Maximum != maxValue ) )
			{
				int calculatedValue = CalculateCurrentValue( minValue, maxValue, trackBar1.Value );

				trackBar1.Minimum = minValue;
				trackBar1.Maximum = maxValue;

				// Assigned after both limits are set so the value lies inside the new range.
				trackBar1.Value = calculatedValue;
				// When the range changes, the reduction control text must be updated
				// with the correct numbers. Calling "Scroll" does that.
				this.trackBar1_Scroll(this,null);	
			}
		}
		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>	
		private void InitializeComponent()
		{
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.lblTight = new MELTAZA.ELNOREN.Forms.Controls.OBLabel();
            this.lblLoose = new MELTAZA.ELNOREN.Forms.Controls.OBLabel();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBar1
            // 
            this.trackBar1.AutoSize = false;
            this.trackBar1.LargeChange = 1;
            this.trackBar1.Location = new System.Drawing.Point(-2, -10);
            this.trackBar1.Maximum = 6;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(127, 50);
            this.trackBar1.TabIndex = 0;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // lblTight
            // 
            this.lblTight.AutoSizeFontToFit = true;
            this.lblTight.BackColor = System.Drawing.Color.Transparent;
            this.lblTight.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTight.Location = new System.Drawing.Point(70, 23);
            this.lblTight.MinFontSize = 7F;
            this.lblTight.Name = "lblTight";
            this.lblTight.Size = new System.Drawing.Size(47, 13);
            this.lblTight.TabIndex = 2;
            this.lblTight.Text = "tight";
            this.lblTight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLoose
            // 
            this.lblLoose.AutoSizeFontToFit = true;
            this.lblLoose.BackColor = System.Drawing.Color.Transparent;
            this.lblLoose.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoose.Location = new System.Drawing.Point(4, 23);
            this.lblLoose.MinFontSize = 7F;
            this.lblLoose.Name = "lblLoose";
            this.lblLoose.Size = new System.Drawing.Size(47, 13);
            this.lblLoose.TabIndex = 1;
            this.lblLoose.Text = "loose";
            // 
            // OBReductionSlider
            // 
            this.Controls.Add(this.lblTight);
            this.Controls.Add(this.lblLoose);
            this.Controls.Add(this.trackBar1);
            // Reduce flicker
            this.DoubleBuffered = true;
            this.Name = "OBReductionSlider";
            this.Size = new System.Drawing.Size(123, 38);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion



    }
}
