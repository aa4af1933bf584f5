/*
 * A borderless, topmost popup that stacks row selector items in a scrolling panel and closes with
 * OK when one is clicked. Callers add items with AddItem, call Position to size and place the form
 * next to an anchor control, then read SelectedItem. Escape, a click, or focus leaving the form
 * and its owned forms closes it, and only a click sets DialogResult to OK.
 */
namespace MELTAZA.ELNOREN.Forms
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Collections;
	using System.Windows.Forms;
	using MELTAZA.ELNOREN.Forms.Controls;

	/// <summary>
	/// Summary description for FrmColumnSelector.
	/// </summary>
	internal class FrmColumnSelector : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelContents;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		OBRowSelectorItem hoveredItem;
		OBRowSelectorItem selectedItem;
		bool hideDuplicates =false;
		ArrayList items;

		public FrmColumnSelector()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			items = new ArrayList();
			// Defaults to Cancel, so a close by Escape or by losing focus reports Cancel.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			hideDuplicates=false;
		}
		/// <summary>
		/// HideDuplicates is checked at the time of each call, so set it before adding items.
		/// Duplicates are matched on MiscText. The item is returned even when it is skipped, and a
		/// skipped item gets no handlers.
		/// </summary>
		public OBRowSelectorItem AddItem(OBRowSelectorItem item)
		{
			bool addItem = true;
			if(this.hideDuplicates)
			{
				foreach (OBRowSelectorItem i in this.items)
				{
					if(i.MiscText == item.MiscText)
					{
						addItem = false;
						break;
					}
				}
			}
			if(addItem)
			{
				this.items.Add(item);
				item.ItemHovered+= new EventHandler(item_ItemHovered);
				item.ItemUnHovered += new EventHandler(item_ItemUnHovered);
				item.ItemClicked += new RowItemClickHandler(item_ItemClicked);
			}
			
			return item;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Places each item at the running sum of the earlier heights, so heights 20 and 30 give
		/// tops 0 and 20.
		/// </summary>
		private void ShowItems()
		{
			int currentTop = 0;
			foreach (OBRowSelectorItem item in items)
			{
				item.AutoSize = true;
				item.Width = panelContents.Width-24;
				panelContents.Controls.Add(item);
				item.Top = currentTop;
				item.ShowItem();
				currentTop+=item.Height;
				item.LostFocus += new EventHandler(currentItem_LostFocus);
				item.ItemHovered += new EventHandler(currentItem_ItemHovered);
				
			}
		}

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown (e);
			if(e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				this.Close();
			}
			
		}

		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent)
		{
			base.OnLayout (levent);
			ShowItems();
		}

		/// <summary>
		/// Items also forward their own LostFocus events here. The form stays open while focus is
		/// inside one of its owned forms.
		/// </summary>
		protected override void OnLostFocus(System.EventArgs e)
		{
			base.OnLostFocus (e);
			if(!ContainsFocus && this.Visible)
			{
				bool ownedFormsHaveFocus = false;
				if(this.OwnedForms != null)
				{
					foreach (Form form in this.OwnedForms)
					{
						if(form.ContainsFocus)
						{
							ownedFormsHaveFocus = true;
							break;
						}
					}
				}
				if(!ownedFormsHaveFocus)
				{
					this.Close();
				}
			}
		}
		protected override void OnClosed(System.EventArgs e)
		{
			//hack inknown why occured but the stacked forms are not being cleared
			Hide();
			// Emptying and removing the panel keeps these item controls from staying attached to
			// the closed form.
			panelContents.Controls.Clear();
			this.Controls.Remove(this.panelContents);
			base.OnClosed (e);
			
		}
		/// <summary>
		/// Starts at 5 and adds item heights. It stops once at least two items are counted and the
		/// total passes 250, so heights 200, 100 and 50 give 205, then 305, and the result is 305.
		/// </summary>
		private int HeightOfContents
		{
			get
			{
				int height = 5;
				int count =0;
				foreach (OBRowSelectorItem item in items)
				{
					height+=item.Height;
					count++;
					if(count >=2 && height >250)
					{
						break;
					}
				}
				return height;
			}
		}
		public void Position(System.Windows.Forms.Control anchorControl)
		{
			Width=anchorControl.Width+12;
			// Mono does not yet stretch the anchored panel here, so the rows below get its width.
			panelContents.Width=ClientSize.Width;
			StartPosition = FormStartPosition.Manual;
			
			// Despite its name, this is the bottom edge of the working area on the anchor's
			// screen.
			int screenCeiling = Screen.FromControl(anchorControl).WorkingArea.Top + Screen.FromControl(anchorControl).WorkingArea.Height;

			// The items are laid out before they are summed, so their heights are set by then.
			ShowItems();

			Point anchorBottom = anchorControl.PointToScreen(new Point(0,anchorControl.Height));
			Point anchorTop = anchorControl.PointToScreen(new Point(0,0));

			Location = anchorBottom;

			int contentsHeight = HeightOfContents;
			// Example: contents 305, Top 600 and ceiling 1000 give 905, which is below 1000, so
			// the form fits under the control.
			if(contentsHeight+this.Top < screenCeiling)	
			{
				// fits when placed under the control
				this.Height = contentsHeight;
			} 
			else if(screenCeiling - anchorBottom.Y > anchorTop.Y)
			{
				//more space under than above. top of form = bottom of control, height= remaining height
				this.Height = screenCeiling - Top;
			}
			else
			{
				// Above the control, the height is capped at the anchor's top Y. The form is then
				// moved up so that its bottom edge meets the anchor's top edge.
				if(anchorTop.Y<contentsHeight)
				{
					this.Height = anchorTop.Y;
				}
				else
				{	
					this.Height = contentsHeight;
				}
				Location = new Point(anchorTop.X, anchorTop.Y - Height);
			}
  
		}
		/// <summary>
		/// Restores the previous item before highlighting the new one, so only one item shows
		/// hover.
		/// </summary>
		private void item_ItemHovered(object sender, System.EventArgs e)
		{
			OBRowSelectorItem selectedItem = (OBRowSelectorItem)sender;
			if(hoveredItem!=null)
			{
				hoveredItem.ShowItem();
			}
			selectedItem.ShowHover();
			hoveredItem = selectedItem;
		}
		private void item_ItemUnHovered(object sender, System.EventArgs e)
		{
			OBRowSelectorItem selectedItem = (OBRowSelectorItem)sender;
			selectedItem.ShowItem();
			// Clears hoveredItem only when it is the sender, so a late unhover from an older item
			// keeps the newer one.
			if(hoveredItem==selectedItem)
			{
				hoveredItem=null;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelContents = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panelContents
			// 
			this.panelContents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelContents.AutoScroll = true;
			this.panelContents.BackColor = System.Drawing.Color.White;
			this.panelContents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelContents.Location = new System.Drawing.Point(0, 0);
			this.panelContents.Name = "panelContents";
			this.panelContents.Size = new System.Drawing.Size(16, 256);
			this.panelContents.TabIndex = 0;
			// 
			// FrmColumnSelector
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(16, 256);
			this.Controls.Add(this.panelContents);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(5, 0);
			this.Name = "FrmColumnSelector";
			this.ShowInTaskbar = false;
			this.Text = "FrmColumnSelector";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clears the old selection, records the sender and closes with OK.
		/// </summary>
		private void item_ItemClicked(object sender, RowItemClickEventArgs e)
		{
			if(selectedItem!=null)
			{
				selectedItem.Selected=false;
			}

			selectedItem = (OBRowSelectorItem)sender;
			SelectAlternative();
		}
		private void SelectAlternative()
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		public bool HideDuplicates
		{
			get { return hideDuplicates; }
			set { hideDuplicates = value; }
		}

		public OBRowSelectorItem SelectedItem
		{
			get { return selectedItem; }
		}

		private void currentItem_LostFocus(object sender, EventArgs e)
		{
			this.OnLostFocus(e);
		}

		/// <summary>
		/// Hovering gives the item focus, so its later LostFocus runs the form's close check.
		/// </summary>
		private void currentItem_ItemHovered(object sender, EventArgs e)
		{
			Control c =  (Control)sender;
			c.Focus();
		}
	}
}
