/*
 * Builds a splash window with a title, a description, an image, a status line and a progress bar,
 * plus a small variant that hides the image and description. The constructor creates each
 * operation once as a delegate bound to this instance, so another thread can queue it on the
 * form's own thread instead of touching the controls itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MELTAZA.CI;

namespace MELTAZA.ELNOREN.Forms
{
	/// <summary>
	/// The splash form SplashScreenManager runs on its own thread: a title, a description, an
	/// image, a status line and a progress bar. The manager reaches it only through the
	/// delegate members, by BeginInvoke.
	/// </summary>
	public class FrmSimpleSplash : Form
	{
		public readonly MethodInvoker ShowFormMethod;
		public readonly MethodInvoker ShowMarqueeProgressMethod;
		public readonly Action<int, int> SetProgressMethod;
		public readonly Action<string> SetStatusMethod;
		public readonly Action<Image> SetImageMethod;
		public readonly Action<string> SetDescriptionMethod;
		public readonly Action<string> SetTitleMethod;
		public readonly MethodInvoker CloseFormMethod;

		protected Label lblTitle;
		protected Label lblDescription;
		protected PictureBox picImage;
		protected Label lblStatus;
		protected ProgressBar progressBar;

		public FrmSimpleSplash()
		{
			InitializeComponent();
			ShowFormMethod = new MethodInvoker(this.Show);
			ShowMarqueeProgressMethod = new MethodInvoker(this.ShowMarqueeProgress);
			SetProgressMethod = new Action<int, int>(this.SetProgress);
			SetStatusMethod = new Action<string>(delegate(string status) { lblStatus.Text = status; });
			SetImageMethod = new Action<Image>(delegate(Image image) { picImage.Image = image; });
			SetDescriptionMethod = new Action<string>(delegate(string description) { lblDescription.Text = description; });
			SetTitleMethod = new Action<string>(delegate(string title) { lblTitle.Text = title; });
			CloseFormMethod = new MethodInvoker(this.Close);
		}

		private void ShowMarqueeProgress()
		{
			progressBar.Style = ProgressBarStyle.Marquee;
		}

		/// <summary>
		/// Switches back from marquee to a continuous bar. Maximum is set before Value so the clamp
		/// is checked against the new maximum: current 12 with maximum 10 shows a full bar at 10
		/// instead of throwing. current must still be at least the bar's Minimum of 0.
		/// </summary>
		private void SetProgress(int current, int maximum)
		{
			progressBar.Style = ProgressBarStyle.Continuous;
			progressBar.Maximum = maximum;
			progressBar.Value = Math.Min(current, maximum);
		}

		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.lblDescription = new Label();
			this.picImage = new PictureBox();
			this.lblStatus = new Label();
			this.progressBar = new ProgressBar();
			this.SuspendLayout();
			this.lblTitle.Dock = DockStyle.Top;
			this.lblTitle.Font = OBFont.ComponentTitle;
			this.lblTitle.Height = 28;
			this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
			this.lblDescription.Dock = DockStyle.Top;
			this.lblDescription.Height = 40;
			this.picImage.Dock = DockStyle.Fill;
			this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
			this.lblStatus.Dock = DockStyle.Bottom;
			this.lblStatus.Height = 20;
			this.progressBar.Dock = DockStyle.Bottom;
			this.progressBar.Height = 14;
			this.BackColor = OBColor.White;
			this.ClientSize = new Size(400, 260);
			this.Controls.Add(this.picImage);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.progressBar);
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Padding = new Padding(8);
			this.Text = "";
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// The small splash: title, status line and progress bar only.
	/// </summary>
	public class FrmSimpleSplashSmall : FrmSimpleSplash
	{
		/// <summary>
		/// Runs after the base constructor, so the controls already exist and the delegate fields
		/// still target them. The 300 by 80 client size replaces the base's 400 by 260.
		/// </summary>
		public FrmSimpleSplashSmall()
		{
			this.picImage.Visible = false;
			this.lblDescription.Visible = false;
			this.ClientSize = new Size(300, 80);
		}
	}
}
