/*
 * Implements a Windows Forms item that shows an image above a caption, with optional extra text,
 * status icons and a rotated label, and that a row or column container can select, hover and move
 * keyboard focus across. Setting Selected calls ShowItem, which sets which child controls are
 * visible and then calls ShowSelected or ShowUnselected; both of those call SetSize to lay out the
 * picture, label and control size from the image and the width limits. OnPaint draws the selection
 * border, the extra text, the status icons in collapsed column view, and the rotated text. Tooltip
 * setters only set the dirty flag, and InitTooltip applies the pending settings on layout, hover
 * and focus. Clicks, hover, Space, Tab and arrow keys are raised as events for the container to
 * handle.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// One selectable entry in a row or column selector: a picture box over a caption label, with
	/// extra text drawn below or beside them and an optional rotated label down the left edge.
	/// </summary>
	public class OBRowSelectorItem : UserControl
	{
	  #region "Events"
		/// <summary>RowItemClickHandler occurs when OBRowSelectorItem has been clicked 
		///         this will occur for both more information and non more information requests
		/// </summary>
		public event RowItemClickHandler ItemClicked;

        /// <summary>ItemHovered occurs when MouseHoverred on this item
        /// </summary>
		public event EventHandler ItemHovered;

        /// <summary>ItemUnHovered occurs when MouseLeft this item
        /// </summary>
		public event EventHandler ItemUnHovered;
        
        /// <summary>FocusPreviousItem occurs when the left arrow key is pressed
        /// </summary>
        public event EventHandler FocusPreviousItem;

        /// <summary>FocusNextItem occurs when the right arrow key is pressed
        /// </summary>
        public event EventHandler FocusNextItem;

       /// <summary>FocusPreviousControl occurs when Shift+Tab is pressed
       /// </summary>
        public event EventHandler FocusPreviousControl;

        /// <summary>FocusNextControl occurs when Tab is pressed
        /// </summary>
        public event EventHandler FocusNextControl;
      #endregion
	
	  #region "Member Variables"
		/// <summary>
		/// Caller-supplied key that identifies the item; it is only stored and returned, never read
		/// by this class.
		/// </summary>
		private object					itemKey;
		private string					itemDisplayName;
		private string					itemSelectedDisplayName;
		private string					itemTooltipHeader;
		private string					itemTooltipContents;
		private string					itemTooltipNotesHeader;
		private string					itemTooltipWarning;
		private string					itemTooltipNotes;
        /// <summary>
        /// When true, InitTooltip picks a default selected entry in a contents tooltip.
        /// </summary>
        private bool                    tooltipSelectFirstItemByDefault;
		private Image					unselectedImage;
		private Image					selectedImage;
		protected OBPictureBox			picItem;
		protected Label					lblDisplayName;
		private bool					inColumn;
		/// <summary>
		/// Backing field for CollapsedViewInDropDown; combined with inColumn it selects the compact
		/// layout, where the picture and caption are hidden and only the status icons and extra
		/// text are painted.
		/// </summary>
		private bool					collapsedInColumn;
		private bool					showName;
		private OBTooltip				itemTooltip;
		/// <summary>
		/// Milliseconds passed to the tooltip's Delay; defaults to 1000.
		/// </summary>
		private int						tooltipDelay; 
		private string					miscText;
		private int						sortIndex;
		private bool					greyed;
		/// <summary>
		/// Set by every tooltip setter and by InColumn; InitTooltip does nothing while it is false
		/// and clears it only after a run that completes without an enumeration error.
		/// </summary>
		private bool					tooltipDirty;
		private bool					moreInfoRequired;
		private Color					hoverHighlightColor;
		private Color					selectedBackColor;
		private Color					selectedForeColor;
		private OBRowSelectorItemGroup	parentGroup;
		/// <summary>
		/// Created the first time OnPaint runs, at size 7 in the control's font family, and
		/// disposed in Dispose.
		/// </summary>
		private Font					labelFont;
        /// <summary>
        /// Zero means no minimum; SetSize widens the control to this value in auto-size row layout.
        /// </summary>
        private int                     minWidth;
        /// <summary>
        /// Zero means no maximum; a positive value caps the control width in auto-size row layout.
        /// </summary>
        private int                     maxWidth;
        /// <summary>
        /// Zero disables the cap; otherwise the picture may be at most this multiple of the
        /// unselected image's own width, so 1.0 stops it growing past the image's natural width.
        /// </summary>
        private double                  maxProportionOfOriginal;
        /// <summary>
        /// Last area in which OnPaint drew MiscText, in client coordinates; OnClick hit-tests
        /// against it, so it stays empty until the first paint.
        /// </summary>
        private Rectangle               miscTextRectangle;
        private bool                    isSelected;
        private bool                    autosize;
        private object                  associatedData;
        private string verticalText;
	  #endregion
	
	  #region "Constructors"

		/// <summary>
		/// Creates an item with no key, an empty caption and no images.
		/// </summary>
		public OBRowSelectorItem() : this(null, "", null, null){}

		public OBRowSelectorItem(object key, string displayName, Image unselectedImage, Image selectedImage) : this(key, displayName, unselectedImage, selectedImage, null){}
		/// <summary>
		/// Sets defaults after the designer code has built the child controls; later steps refer to
		/// picItem and lblDisplayName, so InitializeComponent must run first.
		/// </summary>
		public OBRowSelectorItem(object key, string displayName, Image unselectedImage, Image selectedImage, OBRowSelectorItemGroup parentGroup)
		{
			InitializeComponent();
			
            isSelected = false;
            itemKey = key;
			itemDisplayName = displayName;
			itemSelectedDisplayName = "";
			this.unselectedImage = unselectedImage;
			this.selectedImage = selectedImage;
            showName = true;
			itemTooltipHeader = "";
			itemTooltipContents = "";
			itemTooltipWarning = "";
			tooltipDelay = 1000;
			miscText = "";
			this.collapsedInColumn = false;
			greyed = false;
            minWidth = 0;
            maxWidth = 0;
            maxProportionOfOriginal = 0;

			selectedBackColor = SystemColors.Highlight;
			selectedForeColor = SystemColors.HighlightText;
			hoverHighlightColor = Color.LightGray;

			this.parentGroup = parentGroup;
			
			// tooltipDirty is still false at this point, so this call creates no tooltip; one is
			// created once a tooltip setter or InColumn sets the flag, or when
			// TooltipAddContentItem is called.
			InitTooltip();
			// Goes through the AutoSize property, so the picture also gets CenterImage mode,
			// matching the non-auto-size layout in SetSize.
			this.AutoSize = false;
        }
        #endregion
        #region "Dispose Method"
        /// <summary>
        /// Releases the picture box, the lazily created label font and the tooltip; base.Dispose
        /// sits in finally so the base control is still released if one of these throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (picItem != null)
                    {
                        picItem.Dispose();
                        picItem.Image = null;
                        if (selectedImage != null) selectedImage = null;
                        if (unselectedImage != null) unselectedImage = null;
                    }
                    if (labelFont != null) labelFont.Dispose();
                    if (itemTooltip != null)
                    {
                        itemTooltip.Dispose();
                        itemTooltip = null;
                    }
                }
                finally
                {
                    base.Dispose(true);

                }
            }
        }
        #endregion


		/// <summary>
		/// Creates the tooltip or updates the existing one from the stored tooltip fields, but only
		/// when something has set tooltipDirty since the last successful run.
		/// </summary>
		protected void InitTooltip()
		{
			if (tooltipDirty)
			{
				Control tipBaseControl;
				// In collapsed column view ShowItem hides the picture, so the tooltip is attached
				// to the whole item; otherwise it is attached to the picture.
				if (InColumn && this.CollapsedViewInDropDown)
				{
					tipBaseControl = this;
				}
				else
				{
					tipBaseControl = this.picItem;
				}

				if (itemTooltip == null)
				{
					// On creation the tooltip is positioned relative to the picture, just as in
					// the update branch below.
					itemTooltip = new OBTooltip(tipBaseControl, this.TooltipHeader, this.TooltipContents);
				    itemTooltip.PositionBaseControl = this.picItem;
				}
				else
				{
                    // Retargets an existing tooltip when the collapsed or column state has changed
                    // since it was created.
                    if (itemTooltip.TargetControl != tipBaseControl) itemTooltip.TargetControl = tipBaseControl;
                    
					//Position that the tooltip is positioned RELATIVE to (if there is any offset)
					itemTooltip.PositionBaseControl = this.picItem;
				}
				itemTooltip.WarningText = this.TooltipWarning;
				itemTooltip.NotesHeaderText = this.TooltipNotesHeader;
				itemTooltip.NotesText = this.TooltipNotes;

				itemTooltip.Header = this.TooltipHeader;
				itemTooltip.Description = this.TooltipContents;
				itemTooltip.Delay = this.TooltipDelay;
                // Column items open their tooltip to the right; row items do not.
                if (inColumn)
                {
                    itemTooltip.ShowRight = true;
                }
                else
                {
                    itemTooltip.ShowRight = false;
                }


				try
				{
                    //for ContentsTooltips, find the first item in the list with data and set this as the "Selected" one
					if (itemTooltip is OBContentsTooltip)
					{
                        // Looks for the first entry that has a non-empty description or note. If
                        // none has one, the first entry is used. For example, with entries having
                        // no text, a note, and a description, the second entry is chosen.
                        if (this.TooltipSelectFirstItemByDefault && ((OBContentsTooltip)itemTooltip).Contents.Count >=1)
                        {
                            ((OBContentsTooltip)itemTooltip).DefaultSelection = null;

                            foreach (TooltipContentItem tooltipConItem in ((OBContentsTooltip)itemTooltip).Contents)
                            {
                                if ((tooltipConItem.Description != null && tooltipConItem.Description != "") || 
                                    (tooltipConItem.Note != null && tooltipConItem.Note != ""))
                                {
                                    ((OBContentsTooltip)itemTooltip).DefaultSelection = tooltipConItem;
                                    break;
                                }
                            }

                            if (((OBContentsTooltip)itemTooltip).DefaultSelection == null)
                            {
                                ((OBContentsTooltip)itemTooltip).DefaultSelection = ((TooltipContentItem)(((OBContentsTooltip)itemTooltip).Contents[0]));
                            }
                        }
					}
					// Cleared only when the block completes; if enumeration throws, the flag stays
					// set and the next layout or hover tries again.
					tooltipDirty = false;
				}
				catch (InvalidOperationException)
				{
					Console.WriteLine("InvalidOperationException occurred in InitTooltip() while enumerating");
				}



			}
		}


	  #region "Control Designer code"
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBRowSelectorItem));
			this.picItem = new OBPictureBox();
			this.lblDisplayName = new Label();
			this.SuspendLayout();
			// 
			// picItem
			// 
			this.picItem.Greyed = false;
			this.picItem.Image = null;
			this.picItem.Location = new System.Drawing.Point(8, 8);
			this.picItem.Name = "picItem";
			this.picItem.Size = new System.Drawing.Size(64, 56);
			this.picItem.SizeMode = PictureBoxSizeMode.CenterImage;
			this.picItem.StatusIcons = ((ArrayList)(resources.GetObject("picItem.StatusIcons")));
			this.picItem.TabIndex = 0;
			this.picItem.MouseLeave += new EventHandler(lblDisplayName_MouseLeave);
			this.picItem.Click += new EventHandler(picItem_Click);
			this.picItem.MouseEnter += new EventHandler(lblDisplayName_MouseEnter);
			// 
			// lblDisplayName
			// 
			this.lblDisplayName.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
			this.lblDisplayName.Location = new System.Drawing.Point(8, 64);
			this.lblDisplayName.Name = "lblDisplayName";
			this.lblDisplayName.Size = new System.Drawing.Size(64, 20);
			this.lblDisplayName.TabIndex = 1;
			this.lblDisplayName.Text = "...";
			this.lblDisplayName.TextAlign = ContentAlignment.MiddleCenter;
			this.lblDisplayName.MouseLeave += new EventHandler(lblDisplayName_MouseLeave);
			this.lblDisplayName.Click += new EventHandler(lblDisplayName_Click);
			this.lblDisplayName.MouseHover += new EventHandler(item_MouseHover);
			this.lblDisplayName.MouseEnter += new EventHandler(lblDisplayName_MouseEnter);
			// 
			// OBRowSelectorItem
			// 
			this.Controls.Add(this.lblDisplayName);
			this.Controls.Add(this.picItem);
			this.Name = "OBRowSelectorItem";
			this.Size = new System.Drawing.Size(80, 96);
			this.MouseHover += new EventHandler(item_MouseHover);

			this.ResumeLayout(false);

		}
	  #endregion



        /// <summary>
        /// Applies the current selection and layout state to the child controls. Call it after
        /// changing ShowName, InColumn, CollapsedViewInDropDown or the images, because those
        /// setters do not refresh the display.
        /// </summary>
        public void ShowItem()
		{
            if (this.InColumn && this.CollapsedViewInDropDown)
			{
				this.picItem.Visible = false;
				this.lblDisplayName.Visible = false;
			}
			else
			{
				this.picItem.Visible = true;
				if (!ShowName) 
				{
					lblDisplayName.Visible = false;
					// Without a caption the picture stretches down to the label's bottom edge.
					// With the designer positions (picture top 8, label top 64, label height 20)
					// it becomes 76 pixels tall instead of 56.
					this.picItem.Height = this.lblDisplayName.Top + this.lblDisplayName.Height - this.picItem.Top;
				}
				else 
				{
					this.picItem.Height = this.lblDisplayName.Top - this.picItem.Top;
					lblDisplayName.Visible = true;
				}
			}

            // Both branches call SetSize, so every ShowItem also recomputes the control's
            // dimensions.
            if (isSelected)
			{
				ShowSelected();
			} 
			else 
			{
				ShowUnselected();
			}
            		
			// The caption is refreshed here only; setting DisplayName alone does not update the
			// label.
			this.lblDisplayName.Text = this.DisplayName;
		}

		/// <summary>
		/// Only changes background colors; nothing in this class calls it or undoes it, so it is
		/// left to the container to call it and later restore the look with ShowItem.
		/// </summary>
		public virtual void ShowHover()
        {
            UpdateHoverBackColor(this.HoverHighlightColor);
        }

        /// <summary>
        /// Status icon calls are forwarded to the picture box, which holds the icon list.
        /// </summary>
        public virtual void RemoveStatusIcon(string iconName)
        {
            this.PicItem.RemoveStatusIcon(iconName);
        }

        public virtual void RemoveStatusIcon(StatusIcon icon)
        {
            this.PicItem.RemoveStatusIcon(icon);
        }


        public virtual StatusIcon AddStatusIcon(StatusIcon icon)
        {
            return this.PicItem.AddStatusIcon(icon);
        }

		/// <summary>
		/// Builds the icon, adds it through the overridable single-icon overload, and returns it so
		/// the caller can remove it later.
		/// </summary>
		public virtual StatusIcon AddStatusIcon(string iconName, Image statusImage, System.Drawing.ContentAlignment statusImageAlign)
		{
			StatusIcon icon = new StatusIcon(iconName, statusImage, statusImageAlign);
			this.AddStatusIcon(icon);

			return icon;
		}


		#region "Drawing Code"
		/// <summary>
		/// Paints the selected look: the selected image (or the unselected one if there is none),
		/// and the highlight colors on the picture and label. A greyed item keeps grey caption text
		/// even when selected.
		/// </summary>
		protected virtual void ShowSelected()
		{
			SetSize();

			this.picItem.BorderStyle = BorderStyle.None;
			if (selectedImage != null)
			{
				this.picItem.Image = this.SelectedImage;
			}
			else
			{
				this.picItem.Image = this.UnselectedImage;
			}

			this.picItem.BackColor = this.SelectedBackColor;
			this.picItem.Greyed = this.Greyed;

            this.lblDisplayName.BackColor = this.SelectedBackColor;
			if (Greyed)
			{
				lblDisplayName.ForeColor = SystemColors.GrayText;		
			}
			else 
			{
				lblDisplayName.ForeColor = this.SelectedForeColor;
			}
            			
			// Repaints so OnPaint draws the rounded highlight border, which ShowBorder allows only
			// while the item is selected.
			this.Invalidate();
		}

		/// <summary>
		/// Restores the unselected look by copying the parent's background. With no parent yet, the
		/// background colors stay as they were and only the image and caption color change.
		/// </summary>
		protected virtual void ShowUnselected()
		{
		    SetSize();

			this.picItem.BorderStyle = BorderStyle.None;
			this.picItem.Image = this.UnselectedImage;
			
			if (this.Parent != null)
			{
				this.BackColor = this.Parent.BackColor;
				this.lblDisplayName.BackColor = this.Parent.BackColor;
                this.picItem.BackColor = this.Parent.BackColor;

				this.Invalidate();
			}

			if (Greyed)
			{
				this.lblDisplayName.ForeColor = SystemColors.GrayText;
			}
			else
			{
				this.lblDisplayName.ForeColor =  SystemColors.ControlText;
			}
		}

		/// <summary>
		/// In collapsed column view the picture is hidden, so the highlight is applied to the whole
		/// control; otherwise only the picture is tinted.
		/// </summary>
		protected void UpdateHoverBackColor(Color targetColor)
		{
            if (this.InColumn && this.CollapsedViewInDropDown)
            {
                this.BackColor = targetColor;
            }
            else
            {
                this.picItem.BackColor = targetColor;
            }
			
		}

		/// <summary>
		/// Lays out the picture and label and sets the control's size. Column items keep their
		/// width and get a computed height; row items keep their height and get a computed width.
		/// </summary>
		public virtual void SetSize()
		{
            this.SuspendLayout();


			if (inColumn)
			{
                // A non-empty VerticalText reserves a 12-pixel strip on the left for the rotated
                // label, matching PictureBorderLeftWidth.
                if (!string.IsNullOrEmpty(this.VerticalText))
                {
                    this.picItem.Left = 12;
                    this.picItem.Width = this.ClientSize.Width - 12;
                    this.lblDisplayName.Left =12 ;
                    this.lblDisplayName.Width = this.ClientSize.Width - 12;
                }
                else
                {
                    this.picItem.Left = 0;
                    this.picItem.Width = this.ClientSize.Width;
                    this.lblDisplayName.Left =0 ;
                    this.lblDisplayName.Width = this.ClientSize.Width;
                }

			}
			else 
			{
				this.picItem.Left = this.PictureBorderLeftWidth;
				this.picItem.Top = 8;
                this.lblDisplayName.Left = this.PictureBorderLeftWidth;
				this.lblDisplayName.Width = this.ClientSize.Width - this.PictureBorderLeftWidth - this.PictureBorderRightWidth;
			}

			// In collapsed view the height is the total height of the status icon images, with 20
			// as the minimum. Two 16-pixel icons give 32; one gives 20.
			if (this.CollapsedViewInDropDown && this.InColumn)
			{
				int totalStatusHeight = 0; 
				foreach(StatusIcon icon in this.StatusIcons)
				{
					if (icon.StatusImage != null)
					{
						totalStatusHeight = totalStatusHeight + icon.StatusImage.Height;
					}
				}


				if (totalStatusHeight > 20)
				{
					this.Height = totalStatusHeight;
				}
				else 
				{
					this.Height = 20;
				}


                
			}
			else 
			{
                // Without an unselected image the non-collapsed size is left unchanged.
                if (this.UnselectedImage != null)
                {
                    if (this.AutoSize)
                    {
                        // The height-to-width ratio keeps the image's proportions; for example a
                        // 100x50 image gives 0.5.
                        double imgRatio = (double)this.UnselectedImage.Height / (double)this.UnselectedImage.Width;

                        if (inColumn)
                        {
                            if (ShowName)
                            {
                                // In a column the control height follows its width. For example, a
                                // picture 80 wide at ratio 0.5 is 40 tall, plus top and bottom
                                // margins of 8 each, plus a 20-pixel caption, gives 84.
                                this.Height = (int)(picItem.Width * imgRatio) + (picItem.Top * 2) + (lblDisplayName.Height);
                            }
                            else
                            {
                                this.Height = (int)(picItem.Width * imgRatio) + (picItem.Top * 2);
                            }


                            picItem.Height = (int)(picItem.Width * imgRatio);
                        }
                        else
                        {
                            int picHeight;
                            if (ShowName)
                            {
                                // In a row the picture height is fixed by the label's current top
                                // edge, which moves because the label is anchored to the bottom.
                                // The width follows from the height: with label top 64, ratio 0.5
                                // and 8-pixel borders, the picture is 56 tall and 112 wide, and
                                // the control is 128 wide.
                                picHeight = lblDisplayName.Top - 8;
                            }
                            else
                            {
                                picHeight = lblDisplayName.Top + lblDisplayName.Height - 8;
                            }


                            int picWidth = (int)(picHeight / imgRatio);
                            int controlWidth = picWidth + PictureBorderLeftWidth + PictureBorderRightWidth;

                            int extraPadding = 0;
                            bool valueForced = false;
                            // Caps the picture at MaxProportionOfOriginal times the image width.
                            // In the 100x50 example with a value of 1.0, the picture shrinks from
                            // 112 to 100 wide and 50 tall, and the control to 116 wide.
                            if (maxProportionOfOriginal > 0 && picWidth > (this.UnselectedImage.Width * maxProportionOfOriginal))
                            {
                                extraPadding = (int)(this.UnselectedImage.Width * maxProportionOfOriginal) - controlWidth;
                                picWidth = (int)(this.UnselectedImage.Width * maxProportionOfOriginal);
                                picHeight = (int)(picWidth * imgRatio);
                                if (!valueForced)
                                {
                                    controlWidth = picWidth + PictureBorderLeftWidth + PictureBorderRightWidth;
                                }
                            }

                            // Widening to MinWidth leaves the picture size as is and records the
                            // surplus as padding; for example minWidth 150 against 116 leaves 34
                            // pixels.
                            if (controlWidth < minWidth)
                            {
                                extraPadding = (int)(minWidth - controlWidth);
                                controlWidth = minWidth;
                                valueForced = true;
                            }
                            else if (maxWidth > 0 && controlWidth > maxWidth)
                            {
                                extraPadding = (int)(maxWidth - controlWidth);
                                controlWidth = maxWidth;
                                picWidth = controlWidth - PictureBorderLeftWidth - PictureBorderRightWidth;
                                picHeight = (int)(picWidth * imgRatio);
                            }
                            this.Width = controlWidth;
                            picItem.Width = picWidth;
                            picItem.Height = picHeight;
                            // Positive padding centers the picture horizontally: 34 pixels of
                            // padding puts it at 8 + 17 = 25. In both branches the picture is
                            // centered vertically in the space above the caption.
                            if (extraPadding > 0)
                            {
                                picItem.Left = (int)(PictureBorderLeftWidth + (extraPadding / 2));
                                if (ShowName)
                                {
                                    picItem.Top = (int)((lblDisplayName.Top - picHeight) / 2);
                                }
                                else
                                {
                                    picItem.Top = (int)((lblDisplayName.Top + lblDisplayName.Height - picHeight) / 2);
                                }

                               
                            }
                            else
                            {
                                picItem.Left = (int)PictureBorderLeftWidth;
                                if (ShowName)
                                {
                                    picItem.Top = (int)((lblDisplayName.Top - picHeight) / 2);
                                }
                                else
                                {
                                    picItem.Top = (int)((lblDisplayName.Top + lblDisplayName.Height - picHeight) / 2);
                                }
                            }

                        }

                    }
                    else //if not autosize then default to image size
                    {
                        // Without auto-size the image's own size is used: a column item is the
                        // image height plus equal top and bottom margins, and a row item is the
                        // image width plus both borders, so a 64-wide image gives 80.
                        if (InColumn)
                        {
                            this.Height = this.UnselectedImage.Height + (this.PicItem.Top * 2);
                        }
                        else
                        {
                            this.picItem.Width = this.UnselectedImage.Width;
                            this.Width = this.UnselectedImage.Width + this.PictureBorderLeftWidth + this.PictureBorderRightWidth;
                        }
                    }
                    

                }
			}
            this.ResumeLayout();
		}


		/// <summary>
		/// Turns Tab, Shift+Tab and the Left and Right arrows into focus events; the item does not
		/// move focus itself.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);

			if (e.KeyCode == Keys.Tab)
			{
                if (e.Shift) this.OnFocusPreviousControl();
                else this.OnFocusNextControl();
			}


			if (e.KeyCode == Keys.Right)
			{
                this.OnFocusNextItem();

			}
			else if (e.KeyCode == Keys.Left)
			{
                this.OnFocusPreviousItem();			
			}
		}

		/// <summary>
		/// Reports these keys as input keys so they reach OnKeyDown instead of being taken by the
		/// form's own focus navigation.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Tab:
				case Keys.Shift | Keys.Tab:
					return true;
			
			}
			return base.IsInputKey (keyData);
		}


		protected void OnFocusPreviousItem()
		{
			if (FocusPreviousItem != null)
			{
                FocusPreviousItem(this, new EventArgs());
			}
		}

        protected void OnFocusNextItem()
		{
			if (FocusNextItem != null)
			{
                FocusNextItem(this, new EventArgs());
			}

		}

        protected void OnFocusPreviousControl()
        {
            if (FocusPreviousControl != null)
            {
                FocusPreviousControl(this, new EventArgs());
            }
        }

        protected void OnFocusNextControl()
        {
            if (FocusNextControl != null)
            {
                FocusNextControl(this, new EventArgs());
            }
        }

		/// <summary>
		/// Left margin of the picture and label in row layout: 8 pixels, or 12 when VerticalText is
		/// set so the rotated text has room.
		/// </summary>
		protected virtual int PictureBorderLeftWidth
		{
			get
			{
                int result = 8;
                if (!string.IsNullOrEmpty(this.VerticalText))
                {
                    result = 12;
                }

                return result;
			}
		}

		protected virtual int PictureBorderRightWidth
		{
			get
			{
				return 8;
			}
		}

        #region "Resize and Layout Cascading"
		/// <summary>
		/// Each layout pass gives pending tooltip changes a chance to be applied.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout (levent);

			InitTooltip();
		}
		

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);

			// SetSize is skipped until the control's handle exists, so resizes during construction
			// and setup don't trigger layout.
			if (this.Created)
			{
				SetSize();
			}
		}
        #endregion


		/// <summary>
		/// Virtual so that derived items can choose when the border is drawn; by default it is
		/// shown only while selected.
		/// </summary>
		protected virtual bool ShowBorder
		{
			get
			{
				return isSelected;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			if (this.labelFont == null)
			{
				labelFont = new Font(this.Font.FontFamily, 7);  
			}
			
			//Show custom border, but only if it's selected (not for hovered item)
			StringFormat sFormat = (StringFormat) StringFormat.GenericDefault.Clone();

			// The rounded outline uses corner arcs 20 pixels across. Controls 25 pixels or smaller
			// in either dimension get a plain one-pixel rectangle instead.
			if (ShowBorder)
			{
				if (this.ClientSize.Height > 25 && this.ClientSize.Width > 25)
				{
					//paint a rounded rectangle
					GraphicsPath gPath = new GraphicsPath();

					//normal rectangle part
					gPath.AddLine(10, 0, this.ClientSize.Width - 11, 0);
					// Arcs and lines are inset to Width-1 and Height-1 so the right and bottom
					// edges of the outline stay inside the client area.
					gPath.AddArc(this.ClientSize.Width - 21, 0, 20, 20, -90, 90);
					gPath.AddLine(this.ClientSize.Width - 1, 10, this.ClientSize.Width - 1, this.ClientSize.Height - 11);
					gPath.AddArc(this.ClientSize.Width - 21, this.ClientSize.Height - 21, 20, 20, 0, 90);
					gPath.AddLine(this.ClientSize.Width - 11, this.ClientSize.Height - 1, 10, this.ClientSize.Height - 1);
					gPath.AddArc(0, this.ClientSize.Height - 21, 20, 20, 90, 90);
					gPath.AddLine(0, this.ClientSize.Height - 11, 0, 10);
					gPath.AddArc(0, 0, 20, 20, 180, 90);

					SolidBrush bgBrush = new SolidBrush(this.SelectedBackColor);
					e.Graphics.FillPath(bgBrush, gPath);
					e.Graphics.DrawPath(Pens.Black, gPath);
					
					bgBrush.Dispose();
					gPath.Dispose();
				}
				else 
				{
					e.Graphics.DrawRectangle(Pens.Black, 0, 0, (this.ClientSize.Width - 1), (this.ClientSize.Height - 1));
				}
			}

            


				
			// Drawn in the label's current text color, so the extra text turns grey or highlighted
			// together with the caption.
			SolidBrush foreBrush = new SolidBrush(this.lblDisplayName.ForeColor);
		
			
			if (this.inColumn && this.CollapsedViewInDropDown)
			{
				int totalStatusHeight = 0; 
				int iconColumnWidth = 0;
				// Draws the status icons stacked down the left edge in collapsed view and records
				// the widest one, so the text starts to its right.
				foreach(StatusIcon icon in this.PicItem.StatusIcons)
				{
					if (icon.StatusImage != null)
					{
						e.Graphics.DrawImageUnscaled(icon.StatusImage, 0, totalStatusHeight);
						totalStatusHeight = totalStatusHeight + icon.StatusImage.Height;
						iconColumnWidth = icon.StatusImage.Width > iconColumnWidth ? icon.StatusImage.Width : iconColumnWidth;
					}
				}

				sFormat.Alignment = StringAlignment.Near;
                Size textSize = e.Graphics.MeasureString(this.MiscText, labelFont, this.ClientSize.Width - iconColumnWidth, sFormat).ToSize();
				
				// Stored for OnClick, which treats a click inside this area as a request for more
				// information.
				this.miscTextRectangle = this.GetMiscTextRectanglePositionInColumn(textSize, iconColumnWidth);

				e.Graphics.DrawString(this.MiscText, labelFont, foreBrush, (RectangleF)this.miscTextRectangle, sFormat);
			}
			else 
			{
				sFormat.Alignment = StringAlignment.Center;
				Size textSize = e.Graphics.MeasureString(this.MiscText, labelFont, this.ClientSize.Width, sFormat).ToSize();
				
                // In normal layout the extra text fills the area below the caption, centered
                // horizontally.
                this.miscTextRectangle = this.GetMiscTextRectanglePosition(textSize);

                e.Graphics.DrawString(this.MiscText, labelFont, foreBrush, (RectangleF)this.miscTextRectangle, sFormat);
			}

            
            DrawVerticalText(e.Graphics);


            sFormat.Dispose();
			foreBrush.Dispose();
		}

        /// <summary>
        /// Draws VerticalText in 9-point bold, rotated 90 degrees to read downward along the left
        /// strip. It is shifted 14 pixels right, and its x position of Height/2 with center
        /// alignment centers it along the control's height.
        /// </summary>
        private void DrawVerticalText(Graphics graphics)
        {
           if (!string.IsNullOrEmpty(this.VerticalText))
            {
                if (!(this.InColumn && this.CollapsedViewInDropDown))
                {
                    graphics.TranslateTransform(14, 0);
                    StringFormat sFormat = (StringFormat)StringFormat.GenericDefault.Clone();
                    sFormat.Alignment = StringAlignment.Center;
                    graphics.RotateTransform(90);
                    Font bigFont = new Font(this.Font.FontFamily, 9, FontStyle.Bold);
                    graphics.DrawString(this.VerticalText, bigFont, Brushes.Black, (float)(this.Height / 2), 0, sFormat);
                    // Undoes the rotation; the 14-pixel shift stays on the Graphics object, and
                    // this is the last drawing in OnPaint.
                    graphics.RotateTransform(-90);
                }
                
            }
        }

        /// <summary>
        /// Setting this does not relayout or repaint; margins change on the next SetSize, and the
        /// text appears on the next paint.
        /// </summary>
        public virtual string VerticalText
        {
            get { return verticalText; }
            set { verticalText = value; }
        }

		/// <summary>
		/// Places the text right of the widest status icon, with its top offset so the text is
		/// vertically centered in the client area.
		/// </summary>
		protected virtual Rectangle GetMiscTextRectanglePositionInColumn(Size stringSize, int widestIcon)
		{
			return new Rectangle(widestIcon, (this.ClientSize.Height - stringSize.Height) / 2, this.ClientSize.Width - widestIcon, (this.ClientSize.Height + stringSize.Height) / 2);
		}

		/// <summary>
		/// Covers the full width from the bottom of the caption label to the bottom of the control.
		/// </summary>
		protected virtual Rectangle GetMiscTextRectanglePosition(Size stringSize)
		{
            return new Rectangle(0, this.lblDisplayName.Top + this.lblDisplayName.Height, this.ClientSize.Width, this.ClientSize.Height - this.lblDisplayName.Top - this.lblDisplayName.Height);
		}
		#endregion
		#region "Mouse Handling"

        /// <summary>
        /// After notifying listeners the item takes focus, so that later key presses (arrows, Tab,
        /// Space) reach this item's key handlers.
        /// </summary>
        protected virtual void OnItemClicked(RowItemClickEventArgs e)
        {
            if (ItemClicked != null)
            {
                ItemClicked.Invoke(this, e);
            }
            this.Focus();
                      
        }

        protected override void OnClick(EventArgs e)
        {
            bool clickedOnMoreInfo = false;
            // Compares the cursor's screen position with the painted text area converted to screen
            // coordinates; it must be read before the base click handlers run.
            clickedOnMoreInfo = this.RectangleToScreen(this.miscTextRectangle).Contains(Control.MousePosition);

            base.OnClick(e);
      
            // For a group, a click on the extra text selects its SelectedSubItem as an alternative
            // instead of raising ItemClicked.
            if (clickedOnMoreInfo && this is OBRowSelectorItemGroup)
            {
                ((OBRowSelectorItemGroup)this).SelectAlternative(((OBRowSelectorItemGroup)this).SelectedSubItem);
            }
            else
            {
                this.OnItemClicked(new RowItemClickEventArgs(clickedOnMoreInfo));
            }


         }

        /// <summary>
        /// Clicks on the picture or caption arrive at the child controls, so they raise ItemClicked
        /// directly and never count as a request for more information.
        /// </summary>
        private void picItem_Click(object sender, EventArgs e)
        {
            this.OnItemClicked(new RowItemClickEventArgs(false));
        }

        private void lblDisplayName_Click(object sender, EventArgs e)
        {
            this.OnItemClicked(new RowItemClickEventArgs(false));
        }

        /// <summary>
        /// Keyboard focus goes through the same hover path as the mouse, so the container can
        /// highlight the focused item.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.OnHover(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            //Initialise the tooltip for this
            InitTooltip();
            // InitTooltip runs again inside OnHover; that second call does nothing because the
            // first one has already cleared the dirty flag.
            this.OnHover(e);
           
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.OnUnHover(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Space acts as a click with no request for more information, for keyboard selection.
            if (e.KeyChar == ' ')
            {
                this.OnItemClicked(new RowItemClickEventArgs(false));
            }


            base.OnKeyPress(e);

        }

        /// <summary>
        /// Brings the tooltip up to date before listeners react to the hover.
        /// </summary>
        protected virtual void OnHover(EventArgs e)
        {
            InitTooltip();

            if (this.ItemHovered != null)
            {
                ItemHovered(this, e);
            }
        }

        
        protected virtual void OnUnHover(EventArgs e)
        {
            if (this.ItemUnHovered != null)
            {
                ItemUnHovered(this, e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Entering the caption or the picture (both are wired to this handler) counts as hovering
        /// the item. This path skips the InitTooltip call in OnMouseEnter, but OnHover calls it
        /// anyway.
        /// </summary>
        private void lblDisplayName_MouseEnter(object sender, EventArgs e)
        {
            this.OnHover(e);
        }

        private void lblDisplayName_MouseLeave(object sender, EventArgs e)
        {
        }

        private void item_MouseHover(object sender, EventArgs e)
        {
        }
        #endregion



		#region "Properties"

		/// <summary>
		/// Setting this redraws straight away through ShowItem, which also recomputes the size.
		/// </summary>
		public bool Selected
		{
			get
			{
				return this.isSelected;
			}
			set
			{
				this.isSelected = value;
				this.ShowItem();
			}
		}
		
        /// <summary>
        /// Stretch mode lets SetSize scale the picture to the computed dimensions; CenterImage
        /// shows the image at its own size. The new value takes effect on the next SetSize.
        /// </summary>
        public virtual bool AutoSize
        {
            get 
            {
                return autosize;
            }
            set
            {
                this.autosize = value;
                if (value)
                {
                    this.picItem.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    this.picItem.SizeMode = PictureBoxSizeMode.CenterImage;
                }
            }
        }


        public virtual Image SelectedImage
        {
            get
            {
                return selectedImage;
            }
            set
            {
                selectedImage = value;
            }
        }

        public virtual Image UnselectedImage
        {
            get
            {
                return unselectedImage;
            }
            set
            {
                unselectedImage = value;
            }
        }


        public virtual string DisplayName
		{
			get
			{
				return itemDisplayName;
			}
			set
			{
				itemDisplayName = value;
			}
		}

        public virtual object Key
        {
            get
            {
                return itemKey;
            }
            set
            {
                itemKey = value;
            }
        }

		public virtual string SelectedDisplayName
		{
			get
			{
				return itemSelectedDisplayName;
			}
			set
			{
				itemSelectedDisplayName = value;
			}
		}

		/// <summary>
		/// Invalidating repaints the text and recomputes the hit area used by OnClick.
		/// </summary>
		public virtual string MiscText
		{
			get
			{
				return miscText;
			}
			set
			{
				miscText = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Marks the tooltip dirty because the tooltip's target control and opening side depend on
		/// column placement; the layout itself changes on the next ShowItem or SetSize.
		/// </summary>
		public virtual bool InColumn
		{
			get
			{
				return inColumn;
			}
			set
			{
				inColumn = value;
				tooltipDirty = true;
			}
		}


        public virtual bool ShowName
        {
            get
            {
                return showName;
            }
            set
            {
                showName = value;
            }
        }

		protected OBPictureBox PicItem
		{
			get
			{
               return picItem;
			}
		}

        /// <summary>
        /// The list belongs to the picture box; replacing it also changes the icons that SetSize
        /// and OnPaint count and draw.
        /// </summary>
        public ArrayList StatusIcons
        {
            get
            {
               return this.PicItem.StatusIcons;
            }
            set
            {
                this.PicItem.StatusIcons = value;
            }
        }


        /// <summary>Allows an OBRowSelectorItem to attach an arbitrary object to itself</summary>
        /// 
        public virtual object AssociatedData
        {
            get { return associatedData; }
            set { associatedData = value; }
        }
		#region "Tooltip Properties"
		protected bool TooltipDirty
		{
			get
			{
				return tooltipDirty;
			}
			set
			{
				tooltipDirty = value;
			}
		}


		public virtual string TooltipHeader
		{
			get
			{
				return itemTooltipHeader;
			}
			set
			{
				itemTooltipHeader = value;
				tooltipDirty = true;
			}
		}

		public virtual string TooltipWarning
		{
			get
			{
				return itemTooltipWarning;
			}
			set
			{
				itemTooltipWarning = value;
				tooltipDirty = true;
			}
		}


		/// <summary>
		/// Has an effect only once the tooltip has become a contents tooltip; with a plain tooltip
		/// or no tooltip it does nothing.
		/// </summary>
		public virtual void TooltipClearContentItems()
		{
			if (itemTooltip is OBContentsTooltip)
			{
				((OBContentsTooltip)itemTooltip).Contents.Clear();
			}
		}

		/// <summary>
		/// Replaces a plain tooltip, or a missing one, with a contents tooltip, keeping the old
		/// header and target control. The other settings (delay, warning, notes, position) are
		/// copied onto it only when InitTooltip next finds the dirty flag set.
		/// </summary>
		public virtual void TooltipAddContentItem(string name, string description, string note)
		{
			if (!(itemTooltip is OBContentsTooltip))
			{
				string oldHeader = "";
				if (itemTooltip != null)
				{
					oldHeader = itemTooltip.Header;
					itemTooltip = new OBContentsTooltip(itemTooltip.TargetControl);
				}
				else 
				{
					itemTooltip = new OBContentsTooltip(null);
				}
				itemTooltip.Header = oldHeader;
			}

			((OBContentsTooltip)itemTooltip).AddContentItem(name, description, note);
		}



		public virtual string TooltipContents
		{
			get
			{
				return itemTooltipContents;
			}
			set
			{
				itemTooltipContents = value;
				tooltipDirty = true;
			}
		}

		public virtual string TooltipNotesHeader
		{
			get
			{
				return itemTooltipNotesHeader;
			}
			set
			{
				itemTooltipNotesHeader = value;
				tooltipDirty = true;
			}
		}

		public virtual string TooltipNotes
		{
			get
			{
				return itemTooltipNotes;
			}
			set
			{
				itemTooltipNotes = value;
				tooltipDirty = true;
			}	
		}

        public virtual bool TooltipSelectFirstItemByDefault
        {
            get
            {
                return tooltipSelectFirstItemByDefault;
            }
            set
            {
                tooltipSelectFirstItemByDefault = value;
            }
        }

		public virtual int TooltipDelay
		{
			get
			{
				return tooltipDelay;
			}
			set
			{
				tooltipDelay = value;
				tooltipDirty = true;
			}
		}

		public virtual bool CollapsedViewInDropDown
		{
			get
			{
				return this.collapsedInColumn;
			}
			set
			{
				this.collapsedInColumn = value;
			}
		}
		#endregion

        #region "Greyed and MoreInfoRequired Properties"
		public virtual bool MoreInfoRequired
		{
			get
			{
				return moreInfoRequired;
			}
			set
			{
				moreInfoRequired = value;
			}
		}

		/// <summary>
		/// Greys the picture right away and repaints; the caption color changes on the next
		/// ShowSelected or ShowUnselected.
		/// </summary>
		public virtual bool Greyed
		{
			get
			{
				return greyed;
			}
			set
			{
				greyed = value;
				this.PicItem.Greyed = value;
				this.Invalidate();
			}
		}

        #endregion

        #region "State(Color) properties"
		/// <summary>
		/// Used only by ShowHover; changing it affects the next hover and not an item that is
		/// already highlighted.
		/// </summary>
		public virtual Color HoverHighlightColor
		{
			get
			{
				return hoverHighlightColor;
			}
			set
			{
				hoverHighlightColor = value;
			}
		}
		
		/// <summary>
		/// Read by ShowSelected and OnPaint; set it before selecting the item, because existing
		/// colors are not refreshed.
		/// </summary>
		public virtual Color SelectedBackColor
		{
			get
			{
				return selectedBackColor;
			}
			set
			{
				selectedBackColor = value;
			}
		}
		public virtual Color SelectedForeColor
		{
			get
			{
				return selectedForeColor;
			}
			set
			{
				selectedForeColor = value;
			}
		}
        #endregion

		public virtual int SortIndex
		{
			get
			{
				return sortIndex;
			}
			set
			{
				sortIndex = value;
			}
		}

		public OBRowSelectorItemGroup ParentGroup
		{
			get 
			{ 
				return parentGroup; 
			}
			set
			{
				parentGroup = value;
			}
		}

        public virtual int MinWidth
        {
            get { return minWidth; }
            set { minWidth = value; }
        }

        public virtual int MaxWidth
        {
            get { return maxWidth; }
            set { maxWidth = value; }
        }

        /// <summary>
        /// Read only in the auto-size row branch of SetSize.
        /// </summary>
        public virtual double MaxProportionOfOriginal
        {
            get { return maxProportionOfOriginal; }
            set { maxProportionOfOriginal = value; }
        }

		#endregion

		#region "Enums"
		private enum SelectionState
		{
			None,
			Unselected,
			Selected,
			Hovered
		}
		#endregion
    }

    /// <summary>
    /// Carries a single read-only flag: true only when a click on the item itself fell inside the
    /// painted extra text area.
    /// </summary>
    public class RowItemClickEventArgs
    {
        private bool moreInfoRequested;

        public RowItemClickEventArgs(bool moreInfoRequested)
        {
            this.moreInfoRequested = moreInfoRequested;
        }

        public bool MoreInfoRequested { get {return moreInfoRequested;}}
    }
}
