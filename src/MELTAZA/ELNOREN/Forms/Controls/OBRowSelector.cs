/*
 * Shows a horizontally scrolling row of selectable items in a WinForms user control, with an
 * optional header, an active-state checkbox, and warning and "none available" labels. Items are
 * registered through the Add methods, which call InitItem to copy the row-wide settings onto each
 * item and wire its events. Each item is also keyed into a lookup table so callers can select it
 * by key. Every layout pass runs OnLayout, then ShowItems, then SetupScrollButtons: items are
 * placed from the shared scrollIndex and scrollPosition, and the scroll buttons are enabled to
 * match. Item clicks, hover and focus events flow back into the control, which tracks the selected
 * and hovered item, rewrites the header and raises ItemSelected or ItemMoreInfoSelected.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Signature shared by ItemSelected and ItemMoreInfoSelected.
	/// </summary>
	public delegate void ItemSelectedEventHandler(object sender, ItemSelectedEventArgs e);
	/// <summary>
	/// Carries the item involved in a selection event; WhichItem is null when SelectedItem is set
	/// to null from outside a programmatic selection.
	/// </summary>
	public class ItemSelectedEventArgs : EventArgs
	{
		public ItemSelectedEventArgs(OBRowSelectorItem item)
		{
			whichItem = item;
		}
		private OBRowSelectorItem whichItem;
		public OBRowSelectorItem WhichItem
		{
			get
			{
				return whichItem;
			}
		}
	}

	public class OBRowSelector : UserControl, IEnumerable
	{
		private System.Windows.Forms.Button btnScrollRight;
		private System.Windows.Forms.Button btnScrollLeft;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelContents;

		// private variables
		private bool autosizeItems = false;
		/// <summary>
		/// Sizing limits copied onto every item by InitItem and by the matching properties; 0 is
		/// the default.
		/// </summary>
		private int itemMinWidth = 0;
		private int itemMaxWidth = 0;
		private double itemMaxProportionOfOriginal = 0;

		private bool showRowHeader = true;
		/// <summary>
		/// Set whenever the item list changes, so the next ShowItems clears the panel, re-adds
		/// every item and resets scrolling.
		/// </summary>
		private bool listChanged = false;

		private bool showNames = true;

		/// <summary>
		/// Pixel offset of the row: items are placed starting at -scrollPosition and it always
		/// equals the summed widths of the first scrollIndex items. For example, widths 60 and 80
		/// with scrollIndex 2 give 140.
		/// </summary>
		private int scrollPosition = 0;
		/// <summary>
		/// Number of leading items scrolled off the left edge; the left button is enabled only
		/// while it is above zero.
		/// </summary>
		private int scrollIndex = 0;
		/// <summary>
		/// Height at the last reset, so OnResize resets scrolling only when the height changes and
		/// not on width-only resizes.
		/// </summary>
		private int indexedHeight;

		private OBRowSelectorItem selectedItem;
		/// <summary>
		/// The single item currently drawn with hover highlight, so the previous one can be
		/// restored when another is hovered.
		/// </summary>
		private OBRowSelectorItem hoveredItem;

		private string rowTitle = "";
		private RowItemDropDownButtonPosition buttonPosition = RowItemDropDownButtonPosition.FullHeight;
		private bool collapsedViewInDropDowns = false;
		private RowItemDisplayOrderSortType sortType = RowItemDisplayOrderSortType.None;
		private bool showAlternativesButtonOnHover = false;
		/// <summary>
		/// Set only while SetupScrollButtons toggles the buttons, so a focus change during that
		/// step does not make rowItem_GotFocus scroll from inside a layout pass.
		/// </summary>
		private bool suspendFocusEvents = false;

		/// <summary>
		/// True during programmatic selection, so OnSelectItem skips ItemSelected and
		/// rowItem_ItemClicked skips the more-info path; callers save and restore it so nesting
		/// keeps the outer value.
		/// </summary>
		private bool selectingItem = false;
		private System.Drawing.Color hoverHighlightColor;
		private System.Drawing.Color selectedBackColor;
		private System.Drawing.Color selectedForeColor;

		/// <summary>
		/// Only increments, so separator keys stay unique even after Clear.
		/// </summary>
		private int separatorCount = 0;

		// public variables
		public event ItemSelectedEventHandler ItemSelected;
		public event ItemSelectedEventHandler ItemMoreInfoSelected;
		/// <summary>
		/// Warning messages keyed by caller-chosen keys; UpdateWarningTextLabel joins them into
		/// lblWarningText.
		/// </summary>
		private Dictionary<string, string> warningItems = new Dictionary<string,string>();

		private System.Windows.Forms.ToolTip tipHeader;
		private System.Windows.Forms.TextBox txtRowHeader;
		private System.Windows.Forms.Label lblNoneAvailable;
		private System.Windows.Forms.CheckBox chkRowActive;
		private System.Windows.Forms.Label lblWarningText;

		// collection holding the list of contained items
		private ArrayList items;
		/// <summary>
		/// Maps item keys to items for SelectItem and Contains; a group's key maps to its
		/// SelectedSubItem, and each sub-item is added under its own key through SubItemAdded.
		/// Hashtable.Add throws on a duplicate key.
		/// </summary>
		private Hashtable allItems;

		/// <summary>
		/// Hold-to-scroll flags: true between MouseDown and MouseUp or Click, and checked on each
		/// timer tick to decide whether to keep scrolling.
		/// </summary>
		private bool scrollRightButtonDown = false;
		private bool scrollLeftButtonDown = false;
		private System.Windows.Forms.Timer scrollLeftRepeatTimer;
		private System.Windows.Forms.Timer scrollRightRepeatTimer;

		public OBRowSelector()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// InitializeComponent must run first because this and the following steps use the
			// controls and timers it creates.
			this.lblNoneAvailable.BackColor = panelContents.BackColor;
			this.NoneAvailableText = "";

			this.items = new ArrayList();
			this.allItems = new Hashtable();
			this.autosizeItems = false;
			this.listChanged = false;
			this.itemMinWidth = 0;
			this.itemMaxWidth = 0;
			this.itemMaxProportionOfOriginal = 0;
			this.scrollPosition = 0;
			this.scrollIndex = 0;
			// Records the starting height so the first OnResize compares against it.
			this.indexedHeight = this.Height;
			this.showRowHeader = true;
			this.rowTitle = "";
			this.showNames = true;
			this.sortType = RowItemDisplayOrderSortType.None;
			this.buttonPosition = RowItemDropDownButtonPosition.FullHeight;
			this.collapsedViewInDropDowns = false;

			this.selectingItem = false;
			this.selectedBackColor = SystemColors.Highlight;
			this.selectedForeColor = SystemColors.HighlightText;
			this.hoverHighlightColor = Color.LightGray;

			this.suspendFocusEvents = false;

			InitCI();

			PositionControls();
			// The timers are created in InitializeComponent; here they are only configured and
			// hooked up.
			InitTimers();
		}

		/// <summary>
		/// Both repeat timers start disabled with a 250 ms interval; they are started by MouseDown
		/// on a scroll button and stopped by MouseUp, Click or a tick that finds the button flag
		/// cleared.
		/// </summary>
		private void InitTimers()
		{
			this.scrollRightRepeatTimer.Enabled = false;
			this.scrollRightRepeatTimer.Interval = 250;
			this.scrollRightRepeatTimer.Tick += new System.EventHandler(this.scrollRightRepeatTimer_Tick);

			this.scrollLeftRepeatTimer.Enabled = false;
			this.scrollLeftRepeatTimer.Interval = 250;
			this.scrollLeftRepeatTimer.Tick += new System.EventHandler(this.scrollLeftRepeatTimer_Tick);
		}

		/// <summary>
		/// Scrolls one item per tick while the right button is held; the first tick comes one
		/// interval after MouseDown.
		/// </summary>
		private void scrollRightRepeatTimer_Tick(System.Object sender, System.EventArgs e)
		{
			if (this.scrollRightButtonDown)
			{
				//Increase the scrolling
				ScrollRight();
			}
			else
			{
				//Stop the scrolling if the user is no longer pressing the mouse
				this.scrollRightRepeatTimer.Stop();
			}
		}

		private void scrollLeftRepeatTimer_Tick(System.Object sender, System.EventArgs e)
		{
			if (this.scrollLeftButtonDown)
			{
				//Increase the scrolling
				ScrollLeft();
			}
			else
			{
				//Stop the scrolling if the user is no longer pressing the mouse
				this.scrollLeftRepeatTimer.Stop();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
						foreach (OBRowSelectorItem item in items)
						{
							item.Dispose();
						}
						items.Clear();
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Keys separators as "separator" plus a counter, so the first two get "separator0" and
		/// "separator1".
		/// </summary>
		public OBRowSelectorSeparator AddSeparator()
		{
			OBRowSelectorSeparator separator = new OBRowSelectorSeparator();
			separator.Key = "separator" + separatorCount++;
			AddItem(separator);
			return separator;
		}

		/// <summary>
		/// Adds an item to the display list through InitItem and registers it for lookup by key; a
		/// duplicate key throws after the item is already in the list.
		/// </summary>
		public OBRowSelectorItem AddItem(OBRowSelectorItem newItem)
		{
			InitItem(newItem);
			// Registration under the key is what makes the item reachable by SelectItem and
			// Contains; InitItem alone does not do it.
			allItems.Add(newItem.Key, newItem);
			return newItem;
		}

		private void InitCI()
		{
			this.Font = MELTAZA.CI.OBFont.ComponentRowHeader;
		}

		/// <summary>
		/// Adds the item to the display list, marks the list changed and copies the current
		/// row-wide settings and colours onto it, then subscribes to its click, hover and focus
		/// events. Settings changed later reach existing items only through the matching property
		/// setters.
		/// </summary>
		public void InitItem(OBRowSelectorItem newItem)
		{
			items.Add(newItem);
			listChanged = true;
            // Items are shortened to leave room for the warning label when one is shown. For
            // example, a panel client height of 72 and a label height of 25 give items 47 high.
            if (WarningText != "")
            {
                newItem.Height = panelContents.ClientSize.Height - lblWarningText.Height;
            }
            else
            {
                newItem.Height = panelContents.ClientSize.Height;
            }
			newItem.AutoSize = autosizeItems;
			newItem.ShowName = showNames;
			newItem.CollapsedViewInDropDown = collapsedViewInDropDowns;
			newItem.SelectedForeColor = selectedForeColor;
			newItem.SelectedBackColor = selectedBackColor;
			newItem.HoverHighlightColor = hoverHighlightColor;
			newItem.MinWidth = itemMinWidth;
			newItem.MaxWidth = itemMaxWidth;
			newItem.MaxProportionOfOriginal = itemMaxProportionOfOriginal;
			newItem.Font = MELTAZA.CI.OBFont.ComponentTitle;

			// Groups also take the sort, button-position and hover-button settings, and report
			// sub-items added later so they can be keyed in allItems.
			if (newItem is OBRowSelectorItemGroup)
			{
				if (sortType == RowItemDisplayOrderSortType.WithinGroups)
					((OBRowSelectorItemGroup)newItem).SortSubItems = true;
				else
					((OBRowSelectorItemGroup)newItem).SortSubItems = false;
				((OBRowSelectorItemGroup)newItem).ButtonPosition = DropDownButtonPosition;
				((OBRowSelectorItemGroup)newItem).SubItemAdded += new ItemAdded(OBRowSelector_SubItemAdded);
				((OBRowSelectorItemGroup)newItem).ShowAlternativesButtonOnHover = showAlternativesButtonOnHover;
			}
		
			newItem.ItemClicked += new RowItemClickHandler(rowItem_ItemClicked);
			newItem.ItemHovered += new EventHandler(rowItem_ItemHovered);
			newItem.ItemUnHovered += new EventHandler(rowItem_ItemUnHovered);
			newItem.GotFocus += new EventHandler(rowItem_GotFocus);
			newItem.FocusPreviousItem += new EventHandler(rowItem_FocusPreviousItem);
			newItem.FocusNextItem += new EventHandler(rowItem_FocusNextItem);
			newItem.FocusNextControl += new EventHandler(rowItem_FocusNextControl);
			newItem.FocusPreviousControl += new EventHandler(rowItem_FocusPreviousControl);
		}

		/// <summary>
		/// Creates a group and maps its key to the group's currently selected sub-item rather than
		/// to the group itself.
		/// </summary>
		public OBRowSelectorItemGroup AddItemGroup(object key, string displayName, System.Drawing.Image unselectedImage, System.Drawing.Image selectedImage)
		{            
			OBRowSelectorItemGroup newGroup = new OBRowSelectorItemGroup(key, displayName, unselectedImage, selectedImage);
			
			InitItem(newGroup);

			allItems.Add(newGroup.Key, newGroup.SelectedSubItem);

			return newGroup;
		}

		/// <summary>
		/// Builds a text item from key, display name and text, then registers it like any other
		/// item.
		/// </summary>
		public OBRowSelectorTextItem AddTextItem(object key, string displayName, string itemText)
		{
			OBRowSelectorTextItem newItem = new OBRowSelectorTextItem();
			newItem.Key = key;
			newItem.DisplayName = displayName;
			newItem.ItemText = itemText;
			AddItem(newItem);

			return newItem;
		}

		/// <summary>
		/// Convenience overload that constructs an image item and registers it through AddItem.
		/// </summary>
		public OBRowSelectorItem AddItem(object key, string displayName, System.Drawing.Image unselectedImage, System.Drawing.Image selectedImage)
		{
			OBRowSelectorItem newItem = new OBRowSelectorItem(key, displayName, unselectedImage, selectedImage);
			return AddItem(newItem);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.panelContents = new System.Windows.Forms.Panel();
            this.lblNoneAvailable = new System.Windows.Forms.Label();
            this.btnScrollRight = new System.Windows.Forms.Button();
            this.btnScrollLeft = new System.Windows.Forms.Button();
            this.tipHeader = new System.Windows.Forms.ToolTip(this.components);
            this.txtRowHeader = new System.Windows.Forms.TextBox();
            this.chkRowActive = new System.Windows.Forms.CheckBox();
            this.lblWarningText = new System.Windows.Forms.Label();
            this.scrollLeftRepeatTimer = new System.Windows.Forms.Timer(this.components);
            this.scrollRightRepeatTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // panelContents
            // 
            this.panelContents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContents.BackColor = System.Drawing.Color.White;
            this.panelContents.Location = new System.Drawing.Point(16, 0);
            this.panelContents.Name = "panelContents";
            this.panelContents.Size = new System.Drawing.Size(248, 72);
            this.panelContents.TabIndex = 0;
            this.panelContents.MouseLeave += new System.EventHandler(this.panelContents_MouseLeave);
            // 
            // lblNoneAvailable
            // 
            this.lblNoneAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoneAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoneAvailable.Location = new System.Drawing.Point(24, 24);
            this.lblNoneAvailable.Name = "lblNoneAvailable";
            this.lblNoneAvailable.Size = new System.Drawing.Size(232, 40);
            this.lblNoneAvailable.TabIndex = 0;
            this.lblNoneAvailable.Text = "None Available";
            this.lblNoneAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoneAvailable.Visible = false;
            // 
            // btnScrollRight
            // 
            this.btnScrollRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScrollRight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnScrollRight.Font = new System.Drawing.Font("Marlett", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnScrollRight.Location = new System.Drawing.Point(264, 0);
            this.btnScrollRight.Name = "btnScrollRight";
            this.btnScrollRight.Size = new System.Drawing.Size(16, 72);
            this.btnScrollRight.TabIndex = 1;
            this.btnScrollRight.Text = "4";
            this.btnScrollRight.Click += new System.EventHandler(this.btnScrollRight_Click);
            this.btnScrollRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnScrollRight_MouseDown);
            this.btnScrollRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnScrollRight_MouseUp);
            this.btnScrollRight.EnabledChanged += new System.EventHandler(this.btnScrollRight_EnabledChanged);
            // 
            // btnScrollLeft
            // 
            this.btnScrollLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnScrollLeft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnScrollLeft.Font = new System.Drawing.Font("Marlett", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnScrollLeft.Location = new System.Drawing.Point(0, 0);
            this.btnScrollLeft.Name = "btnScrollLeft";
            this.btnScrollLeft.Size = new System.Drawing.Size(16, 72);
            this.btnScrollLeft.TabIndex = 2;
            this.btnScrollLeft.Text = "3";
            this.btnScrollLeft.Click += new System.EventHandler(this.btnScrollLeft_Click);
            this.btnScrollLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnScrollLeft_MouseDown);
            this.btnScrollLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnScrollLeft_MouseUp);
            this.btnScrollLeft.EnabledChanged += new System.EventHandler(this.btnScrollLeft_EnabledChanged);
            // 
            // txtRowHeader
            // 
            this.txtRowHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRowHeader.BackColor = System.Drawing.SystemColors.Control;
            this.txtRowHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRowHeader.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtRowHeader.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtRowHeader.Location = new System.Drawing.Point(0, 0);
            this.txtRowHeader.Name = "txtRowHeader";
            this.txtRowHeader.ReadOnly = true;
            this.txtRowHeader.Size = new System.Drawing.Size(280, 13);
            this.txtRowHeader.TabIndex = 3;
            this.txtRowHeader.TabStop = false;
            this.txtRowHeader.Text = "RowHeader";
            this.txtRowHeader.WordWrap = false;
            this.txtRowHeader.Click += new System.EventHandler(this.txtRowHeader_Click);
            // 
            // chkRowActive
            // 
            this.chkRowActive.AutoSize = true;
            this.chkRowActive.Checked = true;
            this.chkRowActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRowActive.Location = new System.Drawing.Point(0, 0);
            this.chkRowActive.Name = "chkRowActive";
            this.chkRowActive.Size = new System.Drawing.Size(15, 14);
            this.chkRowActive.TabIndex = 4;
            this.chkRowActive.UseVisualStyleBackColor = true;
            this.chkRowActive.Visible = false;
            this.chkRowActive.CheckedChanged += new System.EventHandler(this.chkRowActive_CheckedChanged);
            // 
            // lblWarningText
            // 
            this.lblWarningText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWarningText.AutoEllipsis = true;
            this.lblWarningText.BackColor = System.Drawing.SystemColors.Window;
            this.lblWarningText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarningText.Location = new System.Drawing.Point(22, 47);
            this.lblWarningText.Name = "lblWarningText";
            this.lblWarningText.Size = new System.Drawing.Size(233, 25);
            this.lblWarningText.TabIndex = 5;
            this.lblWarningText.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblWarningText.Visible = false;
            // 
            // OBRowSelector
            // 
            this.Controls.Add(this.lblWarningText);
            this.Controls.Add(this.lblNoneAvailable);
            this.Controls.Add(this.txtRowHeader);
            this.Controls.Add(this.btnScrollLeft);
            this.Controls.Add(this.btnScrollRight);
            this.Controls.Add(this.panelContents);
            this.Controls.Add(this.chkRowActive);
            this.Name = "OBRowSelector";
            this.Size = new System.Drawing.Size(280, 72);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		// Main new method for list based rows
		public void ShowItems()
		{
			// call to ensure all controls are populated and correct positions are set up
			panelContents.SuspendLayout();

			// first clear and replace if list has changed - especially indexes
			if (listChanged == true)
			{
				// A rebuild returns to the start of the row, because the old scroll offset may not
				// match the new list.
				panelContents.Controls.Clear();
				scrollIndex = 0;
				scrollPosition = 0;

				foreach (OBRowSelectorItem item in items)
				{
					panelContents.Controls.Add(item);
					item.Top = 0;
				}
				listChanged = false;
			}
			// set up scroll buttons
			int currentLeft = scrollPosition * -1;
			// Places items left to right from -scrollPosition. For example, with scrollPosition 60
			// and widths 60, 80 and 70, the lefts are -60, 0 and 80.
			if (items != null)
			{
				foreach (OBRowSelectorItem item in items)
				{
					item.Left = currentLeft;
					item.ShowItem();
                    // Height is reapplied on every pass so items follow panel size and
                    // warning-label changes.
                    if (WarningText != "")
                    {
                        item.Height = panelContents.ClientSize.Height - lblWarningText.Height;
                    }
                    else
                    {
                        item.Height = panelContents.ClientSize.Height;
					}
					// Width is read after ShowItem and the height change, so the next item starts
					// at this item's right edge as it now stands.
					currentLeft += item.Width;
				}
			}
			// Button state depends on the positions just assigned, so it must come after
			// placement.
			SetupScrollButtons();
			UpdateControlsForActiveStatus();
			panelContents.ResumeLayout();
		}

		/// <summary>
		/// An inactive row hides the items and both scroll buttons; only the header, the checkbox
		/// and the labels handled in OnLayout remain.
		/// </summary>
		private void UpdateControlsForActiveStatus()
		{
			if (this.RowActive == true)
			{
				btnScrollLeft.Visible = true;
				btnScrollRight.Visible = true;
				panelContents.Visible = true;
			}
			else
			{
				btnScrollLeft.Visible = false;
				btnScrollRight.Visible = false;
				panelContents.Visible = false;
			}
		}

		/// <summary>
		/// Also true for group keys and for sub-item keys registered through SubItemAdded.
		/// </summary>
		public bool Contains(object key)
		{
			return allItems.ContainsKey(key);
		}

		/// <summary>
		/// Re-applies a group's current alternative instead of switching to the keyed item, so the
		/// group refreshes its display; a plain item is simply selected. An unknown key clears the
		/// selection, and no ItemSelected is raised in any branch.
		/// </summary>
		public OBRowSelectorItem SelectAlreadyVisibleAlternative(object key)
		{
			bool selectingItemSaved = selectingItem;

			if (allItems.ContainsKey(key))
			{
				OBRowSelectorItem item = (OBRowSelectorItem)allItems[key];

				// Items inside a group are selected through their group.
				if (item.ParentGroup != null)
				{
					selectingItem = true;

					// selecting the Alternative that is currently chosen will force the 
					// same display - which may be different to the 'representative' image
					// that is loaded into memory for the group item
					if (item.ParentGroup.SelectedSubItem != null)
						item.ParentGroup.SelectAlternative(item.ParentGroup.SelectedSubItem);
					selectingItem = selectingItemSaved;
				}
				else
				{
					selectingItem = true;
					this.SelectedItem = item;
					selectingItem = selectingItemSaved;
				}
				return item;
			}
			else
			{
				selectingItem = true;
				this.SelectedItem = null;
				selectingItem = selectingItemSaved;

				return null;
			}

		}

		/// <summary>
		/// Selects the keyed item without raising ItemSelected. A grouped item is chosen through
		/// its group's SelectAlternative; an unknown key clears the selection and returns null.
		/// </summary>
		public OBRowSelectorItem SelectItem(object key)
		{
			bool selectingItemSaved = selectingItem;

			if (allItems.ContainsKey(key))
			{
				OBRowSelectorItem item = (OBRowSelectorItem)allItems[key];
			
				if (item.ParentGroup != null)
				{
					selectingItem = true;
					// call this method on the group - which updates the status of the selected 
					// item to show its details
					item.ParentGroup.SelectAlternative(item);
					selectingItem = selectingItemSaved;
				}
				else
				{
					selectingItem = true;
					this.SelectedItem = item;
					selectingItem = selectingItemSaved;
				}
				return item;
			}
			else
			{
				// Unknown keys still go through OnSelectItem with null so the old item is
				// deselected and the header falls back to the row title.
				selectingItem = true;
				this.SelectedItem = null;
				selectingItem = selectingItemSaved;
				return null;
			}

		}

		/// <summary>
		/// Enables the right button only while the last item is not fully visible, and the left
		/// button only while scrollIndex is above zero; a disabled button also gets empty text.
		/// </summary>
		protected void SetupScrollButtons()
		{
			suspendFocusEvents = true;
			// check for right-most items that are obscured from view
			if (endOfListVisible() == true)	
			{
				btnScrollRight.Text = "";
				btnScrollRight.Enabled = false;
			}
			else
			{
				btnScrollRight.Text = "4";
				btnScrollRight.Enabled = true;
			}
			// scrollIndex stores the current scroll status, and should only be positive or zero
			if (scrollIndex > 0)			
			{
				btnScrollLeft.Text = "3";
				btnScrollLeft.Enabled = true;
			}
			else
			{
				btnScrollLeft.Text = "";
				btnScrollLeft.Enabled = false;
			}
			suspendFocusEvents = false;
		}

		/// <summary>
		/// Only a height change resets scrolling, because item heights follow the panel height and
		/// their widths may change with it.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// if the height changes reset to the zero position and rethink the display
			if (indexedHeight != this.Height)
			{
				// Scrolling restarts from zero and then moves just far enough to bring the
				// selected item back into view.
				this.indexedHeight = this.Height;
				this.scrollIndex = 0;
				this.scrollPosition = 0;
				EnsureCurrentItemVisible();
			}
		}

		/// <summary>
		/// With the header shown, the buttons and panel start below it and fill the rest. For
		/// example, a client height of 72 and a header of 13 give top 13 and height 59. It runs
		/// from the constructor and the ShowRowHeader setter; anchors keep the sizes after that.
		/// </summary>
		private void PositionControls()
		{
			if (showRowHeader == true)
			{
				btnScrollLeft.Height = this.ClientSize.Height - txtRowHeader.Height;
				btnScrollLeft.Top = txtRowHeader.Height;
				btnScrollRight.Height = this.ClientSize.Height - txtRowHeader.Height;
				btnScrollRight.Top = txtRowHeader.Height;
				panelContents.Height = this.ClientSize.Height - txtRowHeader.Height;
				panelContents.Top = txtRowHeader.Height;
				txtRowHeader.Visible = true;
			}
			else
			{
				txtRowHeader.Visible = false;
				btnScrollLeft.Height = this.ClientSize.Height;
				btnScrollLeft.Top = 0;
				btnScrollRight.Height = this.ClientSize.Height;
				btnScrollRight.Top = 0;
				panelContents.Height = this.ClientSize.Height;
				panelContents.Top = 0;
			}
		}

		/// <summary>
		/// Each layout pass repositions the items, rewrites the header and sets label visibility,
		/// so any code that changes layout state calls PerformLayout to reach here.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			ShowItems();
			LayoutHeader();
			// The "none available" label shows only for an active row with no items and non-empty
			// text.
			if ((items == null || items.Count <= 0) && NoneAvailableText != "" && RowActive == true)
			{
				lblNoneAvailable.Visible = true;
			}
			else
			{
				lblNoneAvailable.Visible = false;
			}
			// The tooltip carries the full warning, since the label may be cut off with an
			// ellipsis.
			if (lblWarningText.Text != "" && RowActive == true)
			{
				tipHeader.SetToolTip(lblWarningText, lblWarningText.Text);
				lblWarningText.Visible = true;
			}
			else
			{
				lblWarningText.Visible = false;
			}
		}

		/// <summary>
		/// The header text box takes the control's colours once it is loaded.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.txtRowHeader.BackColor = this.BackColor;
			this.txtRowHeader.ForeColor = this.ForeColor;
		}

		/// <summary>
		/// Header text is the row title alone when the row is inactive or nothing is selected.
		/// Otherwise it is "title: name", using SelectedDisplayName and falling back to
		/// DisplayName; for example, RowTitle "Colour" and name "Red" give "Colour: Red". If both
		/// names are empty, the previous text stays.
		/// </summary>
		private void LayoutHeader()
		{
			// update tooltip first
			if (RowActive == false)
			{
				this.txtRowHeader.Text = this.rowTitle;
				tipHeader.SetToolTip(txtRowHeader, "");
			}
			else if (selectedItem == null)
			{
				this.txtRowHeader.Text = this.rowTitle;
				tipHeader.SetToolTip(txtRowHeader, "");
			}
			else
			{
				// With an empty title, the prefix is omitted and the header shows just the name.
				string headerPrefix = "";
				if (this.RowTitle.Length > 0)
				{
					headerPrefix = this.RowTitle + ": ";
				}
				if (selectedItem.SelectedDisplayName != "")
				{
					txtRowHeader.Text = headerPrefix + selectedItem.SelectedDisplayName;
				}
				else if (selectedItem.DisplayName != "")
				{
					txtRowHeader.Text = headerPrefix + selectedItem.DisplayName;
				}
				tipHeader.SetToolTip(txtRowHeader,txtRowHeader.Text);
			}

			// When the checkbox is visible, the header starts at the checkbox's right edge and
			// takes the remaining width.
			if (ShowRowActiveStatus == true)
			{
				this.txtRowHeader.Left = this.chkRowActive.Left + this.chkRowActive.Width;
				this.txtRowHeader.Width = this.Width - txtRowHeader.Left;
			}
			else
			{
				this.txtRowHeader.Left = 0;
				this.txtRowHeader.Width = this.Width;
			}
		}

		/// <summary>
		/// Steps back one item: scrollIndex is decremented first, so the width subtracted is that
		/// of the item coming back into view. For example, widths 60 and 80 with scrollIndex 1 and
		/// position 60 return to index 0 and position 0. Returns false at the start of the row.
		/// </summary>
		private bool ScrollLeft()
		{
			if (this.scrollIndex > 0)
			{
				this.scrollIndex--;
				// Remove from scroll position the width of the control at the scroll index
				if (this.scrollIndex < items.Count)
				{
					this.scrollPosition = this.scrollPosition - ((OBRowSelectorItem) items[this.scrollIndex]).Width;
				}
				this.PerformLayout();			
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Scrolls right one whole item at a time until the target's right edge is inside the
		/// panel, then applies the total. For example, with panel width 200, widths 60, 80, 70 and
		/// 50 and a target at left 210: the first step gives 260 - 60 = 200, which does not fit,
		/// and the second gives 260 - 140 = 120, which does. scrollIndex then rises by 2 and
		/// scrollPosition by 140.
		/// </summary>
		private void ScrollRightToControl(OBRowSelectorItem targetItem)
		{
			int newScrollPosition = 0;
			int increment = 0;

			bool stopLoop = false;
			// Target.Left is its current on-screen position, so newScrollPosition is an offset
			// added to the existing scroll.
			if (targetItem.Left + targetItem.Width - newScrollPosition < panelContents.ClientSize.Width) 
			{
				stopLoop = true;
			}
			// stop when you get a good value, or reach the max value for which you can scroll
			while (increment + this.scrollIndex < items.Count && stopLoop == false)
			{
				// extract the next item scrolled off, and store the new scroll position
				OBRowSelectorItem item = (OBRowSelectorItem) items[this.scrollIndex+increment];
				// If the list runs out before the target fits, stopLoop stays false and nothing
				// changes.
				increment++;
				newScrollPosition = newScrollPosition + item.Width;
				if (targetItem.Left + targetItem.Width - newScrollPosition < panelContents.ClientSize.Width) 
				{
					stopLoop = true;
				}
			}
			if (stopLoop == true)
			{
				this.scrollIndex = this.scrollIndex + increment;
				this.scrollPosition = this.scrollPosition + newScrollPosition;
				this.PerformLayout();
			}
		}

		/// <summary>
		/// Walks back one item at a time from scrollIndex until the target's left edge is strictly
		/// right of zero. If the start of the row is reached first, it resets to the start.
		/// </summary>
		private void ScrollLeftToControl(OBRowSelectorItem targetItem)
		{
			int newScrollPosition = 0;
			int increment = 0;

			bool stopLoop = false;
			// For example, with scrollIndex 2, position 140, widths 60 and 80 and target item 0 at
			// left -140: stepping back gives -60 and then 0, neither above zero, so the loop ends
			// at index 0 and the reset branch runs.
			if (targetItem.Left - newScrollPosition > 0) 
			{
				stopLoop = true;
			}
			// stop when you get a good value, or reach the max value for which you can scroll
			while (increment + this.scrollIndex > 0 && stopLoop == false)
			{
				// extract the new scrolled on item, and store the new scroll position
				OBRowSelectorItem item = (OBRowSelectorItem) items[this.scrollIndex+increment-1];
				// The item read before decrementing is the one just before the current first
				// visible item.
				increment--;
				newScrollPosition = newScrollPosition - item.Width;
				if (targetItem.Left - newScrollPosition > 0) 
				{
					stopLoop = true;
				}
			}
			if (stopLoop == true)
			{
				this.scrollIndex = this.scrollIndex + increment;
				this.scrollPosition = this.scrollPosition + newScrollPosition;
				this.PerformLayout();
			}
			else	// gone to far back, return to first item
			{
				// Resetting to zero shows the row from its first item.
				this.scrollIndex = 0;
				this.scrollPosition = 0;
				this.PerformLayout();
			}
		}

		/// <summary>
		/// Advances by the width of the first visible item while the last item is not yet fully
		/// shown; returns false when there is nothing further to reveal.
		/// </summary>
		private bool ScrollRight()
		{
			if (this.endOfListVisible() == false)
			{
				if (this.scrollIndex < items.Count)
				{
					this.scrollPosition = this.scrollPosition + ((OBRowSelectorItem) items[this.scrollIndex]).Width;
					this.scrollIndex++;
				}
				this.PerformLayout();
				return true;
			}
			else
			{
				return false;
			}

		}

		/// <summary>
		/// Used after height resets so a selection is not left scrolled out of view.
		/// </summary>
		public void EnsureCurrentItemVisible()
		{
			ScrollItemIntoView(this.SelectedItem);
		}

		/// <summary>
		/// Scrolls only when the item is partly off either edge; an item that is null or already
		/// inside the panel causes no change.
		/// </summary>
		private void ScrollItemIntoView(OBRowSelectorItem whichItem)
		{
			if (whichItem != null)
			{
				if (whichItem.Left < 0)
				{
					ScrollLeftToControl(whichItem);
				}
				else if ((whichItem.Left + whichItem.Width) > panelContents.ClientSize.Width)
				{
					ScrollRightToControl(whichItem);
				}
			}
			return;
		}

		/// <summary>
		/// Decides whether the right scroll button is needed. For example, with panel width 200, a
		/// last item at left 150 and width 80 reaches 230, so it counts as not visible. An empty
		/// list counts as visible, so the button is disabled.
		/// </summary>
		private bool endOfListVisible()
		{
			if (items != null && items.Count > 0)
			{
				OBRowSelectorItem item = (OBRowSelectorItem) items[items.Count - 1];

				// A last item wider than the panel can never fit completely. It counts as visible
				// unless it lies entirely off screen.
				if (item.Width > panelContents.ClientSize.Width)
				{
					if (item.Left > panelContents.ClientSize.Width || (item.Left + item.Width) < 0)
					{
						return false;
					}
					else
					{
						return true;
					}
				}
				else
				{
					// A normal-width last item counts as visible only when its right edge is
					// inside the panel.
					if (item.Left + item.Width > panelContents.ClientSize.Width)
					{
						return false;
					}
					else
					{
						return true;
					}

				}
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Routes a click to ItemMoreInfoSelected only when the item needs more info, the click
		/// asked for it, no programmatic selection is running, and the item is not its group's
		/// current alternative. Every other click selects the item.
		/// </summary>
		private void rowItem_ItemClicked(object sender, RowItemClickEventArgs e)
		{
			OBRowSelectorItem rowItem = (OBRowSelectorItem)sender;
			if (rowItem.MoreInfoRequired == true && e.MoreInfoRequested == true && selectingItem == false)
			{
				// Clicking more-info on a group's current alternative selects it instead of
				// raising the more-info event.
				if (rowItem.ParentGroup == null || rowItem.ParentGroup.SelectedSubItem != rowItem)
				{
					OnItemMoreInfoSelected(rowItem);
					return;
				}
			}
			OnSelectItem(rowItem);
		}

		/// <summary>
		/// Moves focus to the previous item in this control's tab order, skipping one adjacent
		/// scroll button or separator and wrapping to the last item when no item precedes.
		/// </summary>
		private void rowItem_FocusPreviousItem(object sender, EventArgs e)
		{
			Control nextControl = this.GetNextControl((Control)sender, false);
			if (nextControl != null)
			{
				// Only one non-item control is skipped, so two in a row land on the second one
				// before the wrap check below.
				if (nextControl is Button || nextControl is OBRowSelectorSeparator)
				{
					nextControl = this.GetNextControl(nextControl, false);
				}
				if (!(nextControl is OBRowSelectorItem))
				{
					nextControl = (OBRowSelectorItem)items[items.Count - 1];
				}
				nextControl.Focus();
			}
		}

		/// <summary>
		/// Mirror of rowItem_FocusPreviousItem: moves focus forward and wraps to the first item.
		/// </summary>
		private void rowItem_FocusNextItem(object sender, EventArgs e)
		{
			Control nextControl = this.GetNextControl((Control)sender,true);
			if (nextControl != null)
			{
				if (nextControl is Button || nextControl is OBRowSelectorSeparator)
				{
					nextControl = this.GetNextControl(nextControl,true);
				}
				if (!(nextControl is OBRowSelectorItem))
				{
					nextControl = (OBRowSelectorItem)items[0];
				}
				nextControl.Focus();
			}
		}

		/// <summary>
		/// Moves focus out of the row to the next control in the parent's tab order, so tabbing can
		/// leave an item.
		/// </summary>
		private void rowItem_FocusNextControl(object sender, EventArgs e)
		{
            // Added to allow tabbing off image assignment fields

            Control nextControl = this.Parent.GetNextControl(this, true);
            if (nextControl != null)
            {
                nextControl.Focus();
            }
		}

		private void rowItem_FocusPreviousControl(object sender, EventArgs e)
		{
            // Added to allow tabbing off image assignment fields

            Control nextControl = this.Parent.GetNextControl(this, false);
            if (nextControl != null)
            {
                nextControl.Focus();
            }
		}
	
		/// <summary>
		/// Raised instead of selection when an item asks for more info; the selection does not
		/// change.
		/// </summary>
		virtual protected void OnItemMoreInfoSelected(OBRowSelectorItem whichItem)
		{
			if (this.ItemMoreInfoSelected != null)
			{
				this.ItemMoreInfoSelected(this, new ItemSelectedEventArgs(whichItem));
			}
		}

		/// <summary>
		/// Central selection path used by clicks and by the SelectedItem setter: it clears the old
		/// item's Selected flag, marks the new one, reapplies hover to the hovered item, then
		/// rewrites the header.
		/// </summary>
		virtual protected void OnSelectItem(OBRowSelectorItem whichItem)
		{
			// deselect any selected item
			if (this.selectedItem != null)
				this.selectedItem.Selected = false;
			
			// explicity store selected item - show selected will update its display
			this.selectedItem = whichItem;
			if (whichItem != null)
				whichItem.Selected = true;

			// reshow hover if over still 
			if (this.hoveredItem != null)
				this.hoveredItem.ShowHover();

			LayoutHeader();
			// ItemSelected is raised only for selections made outside SelectItem and
			// SelectAlreadyVisibleAlternative.
			if (!selectingItem)
			{
				if (this.ItemSelected != null)
				{
					this.ItemSelected(this, new ItemSelectedEventArgs(this.selectedItem));
				}
			}
		}
	
		/// <summary>
		/// Keeps at most one item in the hover state by restoring the previous item before
		/// highlighting the new one.
		/// </summary>
		private void rowItem_ItemHovered(object sender, System.EventArgs e)
		{
			OBRowSelectorItem rowItem = (OBRowSelectorItem)sender;

			// remove previous highlight
			if (this.hoveredItem != null)
				this.hoveredItem.ShowItem();

			// show highlight
			rowItem.ShowHover();
			this.hoveredItem = rowItem;

		}

		private void rowItem_ItemUnHovered(object sender, System.EventArgs e)
		{
			OBRowSelectorItem rowItem = (OBRowSelectorItem)sender;

			// remove previous highlight
			rowItem.ShowItem();

			// Leaving an item clears the tracking only if that item is the one recorded, so a
			// later hover that already replaced it is kept.
			if (this.hoveredItem == rowItem)
				this.hoveredItem = null;
		}


		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
		}
	
		/// <summary>
		/// Leaving the whole panel removes any hover, including when an item's own un-hover was not
		/// received.
		/// </summary>
		private void panelContents_MouseLeave(object sender, System.EventArgs e)
		{

			// remove previous highlight
			if (this.hoveredItem != null)
				this.hoveredItem.ShowItem();
			this.hoveredItem = null;

		}

		/// <summary>
		/// Keyboard focus scrolls the focused item into view, except while SetupScrollButtons is
		/// running.
		/// </summary>
		private void rowItem_GotFocus(object sender, EventArgs e)
		{
			if (!suspendFocusEvents)
			{
				ScrollItemIntoView((OBRowSelectorItem)sender);
			}
		}

		/// <summary>
		/// Deselects, removes and disposes every item and empties both the list and the key map
		/// before one relayout; items passed in by callers are disposed here too.
		/// </summary>
		public void Clear()			// initially use when list has changed to refresh display
		{
			this.SuspendLayout();

			// reset row selector to default values then destroy the current item list
			if (this.selectedItem != null)
				this.selectedItem.Selected = false;
			this.selectedItem = null;
			panelContents.Controls.Clear();
			foreach (OBRowSelectorItem rowItem in items)
			{
				rowItem.Dispose();
			}
			items.Clear();
			allItems.Clear();
			// The flag makes the next ShowItems rebuild the panel and reset scrolling.
			listChanged = true;
			this.PerformLayout();
			this.ResumeLayout();
		}

		/// <summary>
		/// Sorts according to SortType at call time: WithinGroups sorts each group's sub-items,
		/// Groups reorders the top-level list, and None does nothing. New positions appear at the
		/// next layout, because ShowItems places items in list order.
		/// </summary>
		public void SortItems()
		{
			if (sortType == RowItemDisplayOrderSortType.WithinGroups)
			{
				foreach (OBRowSelectorItem item in items)
				{
					if (item is OBRowSelectorItemGroup)
						((OBRowSelectorItemGroup)item).SortItems();
				}
			}
			else if (sortType == RowItemDisplayOrderSortType.Groups)
			{
				items.Sort(new RowItemSortComparer());
			}
		}

		#region Internal Properties
		/// <summary>
		/// Applies to existing items at once and to later ones through InitItem, then relays out
		/// because item widths can change.
		/// </summary>
		public bool AutoSizeItems	// default is false, allows a new width to be assigned to item
		{
			get{ return autosizeItems; }
			set
			{ 
				autosizeItems = value;
				foreach (OBRowSelectorItem rowItem in items)
				{
					rowItem.AutoSize = value;
				}
				this.PerformLayout();
			}
		}

		/// <summary>
		/// Read by InitItem for new groups and by SortItems; setting it does not change existing
		/// groups.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(RowItemDisplayOrderSortType.None)]
		public RowItemDisplayOrderSortType SortType 
		{
			get{ return this.sortType; }
			set { this.sortType = value; }
		}

		/// <summary>
		/// Repositions the buttons and panel at once to gain or give back the header's height.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(true)]
		public bool ShowRowHeader
		{
			get{ return showRowHeader; }
			set
			{
				showRowHeader = value;
				PositionControls();
			}
		}

		/// <summary>
		/// Rewrites the header immediately, including any selected item's name after the title.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(typeof(OBRowSelector))]
		public string RowTitle
		{
			get{ return this.rowTitle; }
			set
			{
				this.rowTitle = value;
				LayoutHeader();
			}
		}

		[Browsable(true)]
		[DefaultValue(true)]
		public virtual bool ShowNames
		{
			get{ return this.showNames; }
			set
			{
				this.showNames = value;
				foreach (OBRowSelectorItem rowItem in items)
				{
					rowItem.ShowName = value;
				}
				this.PerformLayout();
			}
		}

		/// <summary>
		/// Setting goes through OnSelectItem, so a caller-made change raises ItemSelected unless a
		/// programmatic selection is running.
		/// </summary>
		[Browsable(false)]
		public virtual OBRowSelectorItem SelectedItem
		{
			get
			{
				return selectedItem;
			}
			set
			{
				OnSelectItem(value);
			}
		}

		/// <summary>
		/// Pushed to groups only; other item types ignore it.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(RowItemDropDownButtonPosition.FullHeight)]
		public virtual RowItemDropDownButtonPosition DropDownButtonPosition
		{
			get{ return buttonPosition; }
			set
			{ 
				buttonPosition = value;
				foreach (OBRowSelectorItem item in items)
				{
					if (item is OBRowSelectorItemGroup)
					{
						((OBRowSelectorItemGroup)item).ButtonPosition = value;
					}
				}
				this.PerformLayout();
			}
		}

		[Browsable(true)]
		[DefaultValue(false)]
		public virtual bool CollapsedViewInDropDowns
		{
			get{ return collapsedViewInDropDowns; }
			set
			{ 
				collapsedViewInDropDowns = value;
				foreach (OBRowSelectorItem item in items)
				{
					item.CollapsedViewInDropDown = value;
				}
				this.PerformLayout();
			}
		}

		/// <summary>
		/// The colour setters update existing items and the stored value for future items, without
		/// a relayout.
		/// </summary>
		[Browsable(true)]
		public System.Drawing.Color HoverHighlightColor
		{
			get{ return this.hoverHighlightColor; }
			set
			{
				this.hoverHighlightColor = value;
				foreach (OBRowSelectorItem item in items)
				{
					item.HoverHighlightColor = value;
				}
			}
		}

		[Browsable(true)]
		public System.Drawing.Color SelectedBackColor
		{
			get{ return this.selectedBackColor;}
			set
			{
				this.selectedBackColor = value;
				foreach (OBRowSelectorItem item in items)
				{
					item.SelectedBackColor = value;
				}
			}
		}

		[Browsable(true)]
		public System.Drawing.Color SelectedForeColor
		{
			get{ return this.selectedForeColor;}
			set
			{
				this.selectedForeColor = value;
				foreach (OBRowSelectorItem item in items)
				{
					item.SelectedForeColor = value;
				}
			}
		}

		/// <summary>
		/// The size-limit setters update existing items without calling PerformLayout, so widths
		/// change at the next layout.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(0)]
		[Description("The minimum width that any individual item in the row can be")]
		public int ItemMinWidth
		{
			get{ return itemMinWidth; }
			set
			{
				itemMinWidth = value;
				foreach (OBRowSelectorItem item in items)
				{
					item.MinWidth = value;
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(0)]
		[Description("The maximum width that any individual item in the row can be")]
		public int ItemMaxWidth
		{
			get{ return itemMaxWidth; }
			set
			{
				itemMaxWidth = value;
				foreach (OBRowSelectorItem item in items)
				{
					item.MaxWidth = value;
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(0)]
		[Description("The maximum proportion of the original image size that any individual item in the row can be")]
		public double ItemMaxProportionOfOriginal
		{
			get{ return itemMaxProportionOfOriginal; }
			set
			{
				itemMaxProportionOfOriginal = value;
				foreach (OBRowSelectorItem item in items)
				{
					item.MaxProportionOfOriginal = value;
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(false)]
		[Description("If true, the 'alternatives' selection button will only appear when the mouse hovers over the items")]
		public bool ShowAlternativesButtonOnHoverOnly
		{
			get{ return showAlternativesButtonOnHover; }
			set
			{
				showAlternativesButtonOnHover = value;
				foreach (OBRowSelectorItem item in items)
				{
					if (item is OBRowSelectorItemGroup)
					{
						((OBRowSelectorItemGroup)item).ShowAlternativesButtonOnHover = value;
					}
				}
			}		
		}

		/// <summary>
		/// Returns the header text box height even when the header is hidden.
		/// </summary>
		[Browsable(false)]
		public int HeaderHeight
		{
			get
			{
				return this.txtRowHeader.Height;
			}
		}

		/// <summary>
		/// Counts top-level entries, separators and groups included, not sub-items.
		/// </summary>
		[Browsable(false)]
		public int RowItemCount
		{
			get
			{
				if (items != null)
				{
					return items.Count;
				}
				else
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Stored only in the label's Text; OnLayout decides when it shows.
		/// </summary>
		[Browsable(true)]
		public string NoneAvailableText
		{
			get {return this.lblNoneAvailable.Text; }
			set 
			{ 
				this.lblNoneAvailable.Text = value; 
			}
		}

        /// <summary>
        /// Writes the same label as the warning-item methods, so the next item change replaces text
        /// set here. Layout is redone only when the text actually changes.
        /// </summary>
        [Browsable(true)]
        public string WarningText
        {
            get { return this.lblWarningText.Text; }
            set
            {
                if (this.lblWarningText.Text != value)
                {
                    this.lblWarningText.Text = value;
                    PerformLayout();
                }
            }
        }

        /// <summary>
        /// A key already present is ignored, so its first text is kept.
        /// </summary>
        public void AddWarningTextItem(string warningKey, string warningText)
        {
            if (!this.warningItems.ContainsKey(warningKey))
            {
                this.warningItems.Add(warningKey, warningText);
                UpdateWarningTextLabel();
            }
        }

        public void RemoveWarningTextItem(string warningKey)
        {
            if (warningItems.ContainsKey(warningKey))
            {
                this.warningItems.Remove(warningKey);
                UpdateWarningTextLabel();
            }
        }

        public void ClearWarningTextItems()
        {
            this.warningItems.Clear();
            UpdateWarningTextLabel();
        }

        /// <summary>
        /// Joins non-empty warnings with " / " and skips null or empty ones. For example, "Low
        /// stock", "" and "Expired" give "Low stock / Expired". An empty map clears the label, and
        /// layout always runs to resize items and toggle the label.
        /// </summary>
        private void UpdateWarningTextLabel()
        {
            string warningText = "";
            foreach (string nextWarning in this.warningItems.Values)
            {
                if (!string.IsNullOrEmpty(nextWarning))
                {
                    if (warningText != "")
                    {
                        warningText += " / ";
                    }
                    warningText += nextWarning;
                }
            }
            this.lblWarningText.Text = warningText;
            PerformLayout();
        }

		/// <summary>
		/// Stored in the checkbox state; changing it raises RowActiveChanged and relays out through
		/// chkRowActive_CheckedChanged.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(true)]
		public bool RowActive 
		{
			get { return this.chkRowActive.Checked; }
			set { this.chkRowActive.Checked = value; }
		}

		/// <summary>
		/// Showing the checkbox also moves the header to its right on the next layout.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(false)]
		public bool ShowRowActiveStatus
		{
			get { return this.chkRowActive.Visible; }
			set 
			{ 
				this.chkRowActive.Visible = value; 
				this.PerformLayout();
			}
		}
	
		#endregion

		#region Iterator info
		/// <summary>
		/// Enumerates the top-level display list, not the sub-items inside groups.
		/// </summary>
		public IEnumerator GetEnumerator() 
		{
			return new OBRowSelectorEnumerator(items);
		}
		#endregion

		/// <summary>
		/// Keeps sub-items added to a group after creation reachable by key; a key already present
		/// throws.
		/// </summary>
		private void OBRowSelector_SubItemAdded(object sender, ItemAddedEventArgs e)
		{
			allItems.Add(e.AddedItem.Key, e.AddedItem);
		}

		/// <summary>
		/// The event is raised before relayout hides or shows the row contents.
		/// </summary>
		private void chkRowActive_CheckedChanged(object sender, System.EventArgs e)
		{
			OnRowActiveChanged();
			this.PerformLayout();
		}

		public event EventHandler RowActiveChanged;
		private void OnRowActiveChanged()
		{
			if (this.RowActiveChanged != null)
				this.RowActiveChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Clicking the header toggles the row only while the checkbox is visible.
		/// </summary>
		private void txtRowHeader_Click(object sender, System.EventArgs e)
		{
			if (this.ShowRowActiveStatus == true)
				this.RowActive = !this.RowActive;
		}
		/// <summary>
		/// Starts hold-to-scroll; the timer keeps scrolling while the flag stays set.
		/// </summary>
		private void btnScrollRight_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			scrollRightButtonDown = true;
			scrollRightRepeatTimer.Start();
		}


		private void btnScrollRight_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			scrollRightButtonDown = false;
			scrollRightRepeatTimer.Stop();
		}

		/// <summary>
		/// Clearing the flag lets the next tick stop the timer once the button becomes disabled at
		/// the end of the row.
		/// </summary>
		private void btnScrollRight_EnabledChanged(object sender, System.EventArgs e)
		{
			scrollRightButtonDown = false;
		}

		/// <summary>
		/// Click after a release stops the repeat and scrolls one more step, so a short press moves
		/// exactly one item.
		/// </summary>
		private void btnScrollRight_Click(object sender, System.EventArgs e)
		{
			scrollRightButtonDown = false;
			scrollRightRepeatTimer.Stop();
			ScrollRight();
		}

		private void btnScrollLeft_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			scrollLeftButtonDown = true;
			scrollLeftRepeatTimer.Start();
		}

		private void btnScrollLeft_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			scrollLeftButtonDown = false;
			scrollLeftRepeatTimer.Stop();
		}

		private void btnScrollLeft_EnabledChanged(object sender, System.EventArgs e)
		{
			scrollLeftButtonDown = false;
		}

		/// <summary>
		/// Same as the right-hand Click: stops repeating, then steps back one item.
		/// </summary>
		private void btnScrollLeft_Click(object sender, System.EventArgs e)
		{
			scrollLeftButtonDown = false;
			scrollLeftRepeatTimer.Stop();
			ScrollLeft();
		}
	}
}
