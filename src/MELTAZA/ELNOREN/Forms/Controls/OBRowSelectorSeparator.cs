using System.Drawing;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// A separator bar shown between row selector items; it cannot be selected.
	/// </summary>
	public class OBRowSelectorSeparator : OBRowSelectorItem
	{
		#region Constructor

		public OBRowSelectorSeparator()
		{
			// Disabled so the separator cannot be clicked or take focus.
			this.Enabled = false;
		}

		#endregion Constructor

		#region Methods

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// picItem
			// 
			this.picItem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
			this.picItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picItem.Location = new System.Drawing.Point(4, 8);
			this.picItem.Name = "picItem";
			this.picItem.Size = new System.Drawing.Size(4, 80);
			// 
			// lblDisplayName
			// 
			this.lblDisplayName.Name = "lblDisplayName";
			this.lblDisplayName.Size = new System.Drawing.Size(0, 20);
			this.lblDisplayName.Visible = false;
			// 
			// OBRowSelectorSeparator
			// 

			this.Name = "OBRowSelectorSeparator";
			this.Size = new System.Drawing.Size(16, 96);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Doesn't allow the separator to autosize - the separator
		/// bar will always be pictureboxSizeMode=CenterImage
		/// </summary>
		public override bool AutoSize
		{
			// Always false, so the bar is never stretched. The setter also forces the base value
			// off.
			get => ( false );

			set
			{
				base.AutoSize = false;
			}
		}

		/// <summary>
		/// Performs the size and size adjustments when ItemSize is called
		/// </summary>
		public override void SetSize()
		{
			// In a drop-down column the bar is horizontal: 12 high, with a 2-pixel line inset 4 on
			// each side. In the row it is the same shape turned vertical. base.SetSize is not
			// called.
			if ( this.InColumn )
			{
				this.Height = 12;
				this.picItem.Top = 5;
				this.picItem.Height = 2;
				this.picItem.Left = 4;
				this.picItem.Width = ClientSize.Width - 8;
			}
			else
			{
				this.Width = 12;
				this.picItem.Left = 5;
				this.picItem.Width = 2;
				this.picItem.Top = 4;
				this.picItem.Height = ClientSize.Height - 8;
			}
		}

		/// <summary>
		/// Don't show the separator as a "Selected" item
		/// since it cannot be selected
		/// </summary>
		protected override void ShowSelected()
		{
			// Selected and unselected states look identical.
			this.SetSize ();

			this.picItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.picItem.BackColor = System.Drawing.Color.LightGray;
		}

		/// <summary>
		/// Don't show the separator as a "selected" item
		/// since it cannot be selected
		/// </summary>
		protected override void ShowUnselected()
		{
			this.SetSize ();

			this.picItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.picItem.BackColor = System.Drawing.Color.LightGray;
		}
		#endregion Methods

	}

}
