/*
 * Gives a borderless dialog the outline drawn by a child border control that is anchored to all
 * four edges. Whenever that control raises DrawBorder, the form takes the control's Region as its
 * own, so the window is clipped to the same shape. The constructor builds the controls first and
 * then sets the form's colors from OBColor.
 */
using System;
using System.Windows.Forms;
using MELTAZA.ELNOREN.Forms.Controls;
using MELTAZA.CI;

namespace MELTAZA.ELNOREN.Forms
{
	/// <summary>
	/// Summary description for FormBordered.
	/// 这个类的作用是提供画有同皮肤匹配的窗体形状
	/// 的窗体类：这是用户消息对话框的基类
	/// 对于窗体内部的其它具体内容，派生类必须修改
	/// 该类的外观（边框）
	/// </summary>
	public class FrmBorderedDialog : Form
	{
		#region 控件
		private MELTAZA.ELNOREN.Forms.Controls.OBBorderedControl obBorderedControl1;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public FrmBorderedDialog()
		{
			InitializeComponent();
			InitCI();
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			if (this.DesignMode)
			{
				obBorderedControl1.Visible = false;
			}
		}
		private void InitCI()
		{
			BackColor = OBColor.DialogHandleExpandedBack;
			ForeColor = OBColor.DialogHandleExpandedFore;
		}
		#region DrawBorder
		/// <summary>
		/// 画边框
		/// </summary>
		private void obBorderedControl_DrawBorder(object sender, EventArgs e)
		{
			// Clips the form to the control's shape, such as rounded corners; without this line
			// the borderless window stays rectangular.
			this.Region = obBorderedControl1.Region;
		}
		#endregion

		#region 自动生成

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.obBorderedControl1 = new MELTAZA.ELNOREN.Forms.Controls.OBBorderedControl();
			this.SuspendLayout();
			// 
			// obBorderedControl1
			// 
			this.obBorderedControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.obBorderedControl1.BorderColor = System.Drawing.Color.White;
			this.obBorderedControl1.BorderStyle = MELTAZA.ELNOREN.Forms.Controls.OBBorderStyle.Rounded;
			this.obBorderedControl1.Location = new System.Drawing.Point(0, 1);
			this.obBorderedControl1.Name = "obBorderedControl1";
			this.obBorderedControl1.Size = new System.Drawing.Size(539, 367);
			this.obBorderedControl1.TabIndex = 0;
			this.obBorderedControl1.DrawBorder += new System.EventHandler(this.obBorderedControl_DrawBorder);
			// 
			// FrmBorderedDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(541, 373);
			this.Controls.Add(this.obBorderedControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmBorderedDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "FrmBorderedDialog";
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
