using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// This class contains the group of row selector items that are shown when a
	/// user clicks on a grouped row item
	/// </summary>
	public class OBRowSelectorItemGroup : OBRowSelectorItem, IEnumerable
	{
		#region Properties
		private System.Windows.Forms.Button btnShowAlternative;
		private System.ComponentModel.IContainer components;

		// holds the pointer to the current item in the group
		private OBRowSelectorItem currentItem;

		// holds all of the items in the group
		private ArrayList items;
		private System.Windows.Forms.Timer tmrHideButton;

		// the frame used to select alternative items
		private FrmColumnSelector frmColumnSelector;

		// Signals if the subitems are to be displayed in sorted order
		private bool sortSubItems;
		private bool defaultSelectionShown;
		private bool showAlternativesButtonOnHover;
		private bool selectingAlternative;
		private EventHandler	columnSelectorCloseEventHandler;
		private RowItemDropDownButtonPosition buttonPosition;
		private bool isDisposed;
		#endregion


		public event ItemAdded SubItemAdded;

		#region Constructors

		/// <summary>
		/// Leaves items, currentItem and the child controls unset. Only the four-argument
		/// constructor initialises them, and most members below dereference currentItem or items.
		/// </summary>
		public OBRowSelectorItemGroup()
		{
		}

		/// <summary>
		/// Constructor that creates a group item with a zero-sized image and a default item.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="displayName"></param>
		public OBRowSelectorItemGroup( object key, string displayName, Image unselectedImage, Image selectedImage )
		{
			InitializeComponent();

			buttonPosition = RowItemDropDownButtonPosition.FullHeight;

			items = new ArrayList();
			OBRowSelectorItem defaultItem = new OBRowSelectorItem( key, displayName, unselectedImage, selectedImage );
			// currentItem is set before AddItem, so the values AddItem copies from the group are
			// read from the default item itself rather than from base defaults.
			this.currentItem = defaultItem;
			// While this is true, SortItems may replace currentItem with the first sorted item.
			// Choosing an alternative clears it.
			this.defaultSelectionShown = true;
			this.showAlternativesButtonOnHover = false;

			AddItem( defaultItem );
		}

		#endregion Constructors

		#region Methods

		protected override void Dispose( bool disposing )
		{
			if (!this.isDisposed)
			{
				if( disposing )
				{
					try
					{
						if(components != null)
						{
							components.Dispose();
						}

						if ( this.frmColumnSelector != null )
						{
							this.frmColumnSelector = null;
						}

						if( this.items != null )
						{
							// The group disposes every sub item, including the one currently
							// shown.
							foreach( OBRowSelectorItem item in this.items )
							{
								item.Dispose();
							}

							this.items.Clear();
						}

						this.isDisposed = true;
					}
					finally
					{
						base.Dispose( disposing );
					}
				}
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnShowAlternative = new System.Windows.Forms.Button();
			this.tmrHideButton = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// picItem
			//
			this.picItem.Name = "picItem";
			this.picItem.Size = new System.Drawing.Size(64, 48);
			// 
			// lblDisplayName
			//
			this.lblDisplayName.Location = new System.Drawing.Point(8, 56);
			this.lblDisplayName.Name = "lblDisplayName";
			this.lblDisplayName.Size = new System.Drawing.Size(72, 20);
			// 
			// btnShowAlternative
			//
			this.btnShowAlternative.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnShowAlternative.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnShowAlternative.Font = new System.Drawing.Font("Marlett", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.btnShowAlternative.Location = new System.Drawing.Point(72, 0);
			this.btnShowAlternative.Name = "btnShowAlternative";
			this.btnShowAlternative.Size = new System.Drawing.Size(16, 88);
			this.btnShowAlternative.TabIndex = 0;
			this.btnShowAlternative.TabStop = false;
			this.btnShowAlternative.Text = "6";
			this.btnShowAlternative.Visible = false;
			this.btnShowAlternative.Click += new System.EventHandler(this.btnShowAlternative_Click);
			this.btnShowAlternative.MouseEnter += new System.EventHandler(this.btnShowAlternative_MouseEnter);
			this.btnShowAlternative.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnShowAlternative_KeyDown);

			this.tmrHideButton.Tick += new System.EventHandler(this.tmrHideButton_Tick);

			// 
			// OBRowSelectorItemGroup
			// 
			this.Controls.Add(this.btnShowAlternative);
			this.Name = "OBRowSelectorItemGroup";
			this.Size = new System.Drawing.Size(88, 88);
			this.Controls.SetChildIndex(this.picItem, 0);
			this.Controls.SetChildIndex(this.lblDisplayName, 0);
			this.Controls.SetChildIndex(this.btnShowAlternative, 0);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Adds a new sub item to the group.
		/// </summary>
		/// <param name="newItem"></param>
		public OBRowSelectorItem AddItem(OBRowSelectorItem newItem)
		{
			items.Add(newItem);

			// A new sub item takes the group's current look. Later changes made through the
			// group's overridden properties reach only the current item.
			newItem.Height = this.Height;
			newItem.AutoSize = this.AutoSize;
			newItem.ShowName = this.ShowName;
			newItem.CollapsedViewInDropDown = this.CollapsedViewInDropDown;
			newItem.SelectedForeColor = this.SelectedForeColor;
			newItem.SelectedBackColor = this.SelectedBackColor;
			newItem.HoverHighlightColor = this.HoverHighlightColor;
			newItem.ParentGroup = this;

			// Handlers run before SortItems, so they see the new item at the end of the list,
			// before any re-choice of the shown item.
			OnItemAdded(new ItemAddedEventArgs(newItem));

			SortItems();

			return newItem;
		}

		/// <summary>
		/// Adds a new sub item to the group.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="displayName"></param>
		/// <param name="unselectedImage"></param>
		/// <param name="selectedImage"></param>
		public OBRowSelectorItem AddItem( object key, string displayName, Image unselectedImage, Image selectedImage )
		{
			OBRowSelectorItem newItem = new OBRowSelectorItem(key, displayName, unselectedImage, selectedImage, this );

			return AddItem( newItem );
		}

		public override bool AutoSize
		{
			// False when there is no current item. The setter changes only the current item, not
			// the other sub items.
			get => currentItem is {AutoSize: true};

			set
			{
				if ( currentItem != null )
				{
					currentItem.AutoSize = value;
				}

				if ( value )
				{
					this.picItem.SizeMode = PictureBoxSizeMode.StretchImage;
				}
				else
				{
					this.picItem.SizeMode = PictureBoxSizeMode.CenterImage;
				}
			}
		}

		/// <summary>
		/// Show the alternatives button when issuing the ShowHover command
		/// (if the developer has requested it.)
		/// </summary>
		public override void ShowHover()
		{
			base.ShowHover ();

			// The button appears on hover only when there is an alternative to choose, i.e. more
			// than one item.
			if ( this.showAlternativesButtonOnHover && this.items.Count > 1 )
			{
				// Stop the hide timer so it does not hide the button that is about to be shown.
				this.tmrHideButton.Enabled = false;
				this.btnShowAlternative.Visible = true;
			}
		}

		protected override void ShowSelected()
		{
			// In hover mode the timer hides the button later. Otherwise the button stays visible
			// whenever there is more than one item.
			if ( this.showAlternativesButtonOnHover )
			{
				this.tmrHideButton.Enabled = true;
			}
			else
			{
				if ( this.items.Count > 1 )
				{
					this.btnShowAlternative.Visible = true;
				}
				else
				{
					this.btnShowAlternative.Visible = false;
				}
			}

			base.ShowSelected();
		}

		protected override void ShowUnselected()
		{
			if ( this.showAlternativesButtonOnHover )
			{
				this.tmrHideButton.Enabled = true;
			}
			else
			{
				if ( this.items.Count > 1 )
				{
					this.btnShowAlternative.Visible = true;
				}
				else
				{
					this.btnShowAlternative.Visible = false;
				}
			}

			base.ShowUnselected();
		}

		public OBRowSelectorItem SelectedSubItem => this.currentItem;

		protected override bool ShowBorder => base.ShowBorder || this.currentItem is {Selected: true};

		#region input handling

		protected override void OnKeyDown( KeyEventArgs e )
		{
			base.OnKeyDown (e);

			if ( e.KeyCode == Keys.Down )
			{
				ShowAlternatives();
			}
		}

		protected override bool IsInputKey( Keys keyData )
		{
			// Down must be reported as an input key, otherwise Windows Forms treats it as
			// navigation and OnKeyDown never receives it.
			if ( keyData == Keys.Down )
			{
				return true;
			}

			return base.IsInputKey (keyData);
		}

		protected override void OnItemClicked( RowItemClickEventArgs e )
		{
			base.OnItemClicked (e);
		}

		#endregion input handling

		#region display

		/// <summary>
		/// Performs a sort of the items in the group by *SortIndex*.
		/// </summary>
		public void SortItems()
		{
			// Does nothing unless SortSubItems is set. That flag can only be set after
			// construction, and setting it does not re-sort items already added.
			if ( this.sortSubItems )
			{
				items.Sort( new RowItemSortComparer() );

				// Once an alternative has been chosen, sorting no longer changes the shown item.
				if ( this.defaultSelectionShown && items.Count > 0 )
				{
					this.currentItem = ( OBRowSelectorItem ) items[ 0 ];
					ShowItem ();
				}
			}
		}

		/// <summary>
		/// This function is overriden to *squeeze* the text into a smaller area so that the
		/// alternatives button is shown to the right
		/// </summary>
		/// <param name="stringSize"></param>
		/// <returns></returns>
		protected override Rectangle GetMiscTextRectanglePosition( Size stringSize )
		{
			if ( this.btnShowAlternative.Visible )
			{
				// Example: with an 88-pixel client width and the 16-pixel button at Left 72, text
				// wider than 56 gets a rectangle 72 wide, keeping it clear of the button.
				if ( stringSize.Width > this.btnShowAlternative.Left - this.btnShowAlternative.Width )
				{
					return new Rectangle( 0, this.lblDisplayName.Top + this.lblDisplayName.Height, this.ClientSize.Width - this.btnShowAlternative.Width, this.ClientSize.Height - this.lblDisplayName.Top - this.lblDisplayName.Height );
				}
				else
				{
					return new Rectangle( 0, this.lblDisplayName.Top + this.lblDisplayName.Height, this.ClientSize.Width, this.ClientSize.Height - this.lblDisplayName.Top - this.lblDisplayName.Height );
				}
			}

			return new Rectangle( 0, this.lblDisplayName.Top + this.lblDisplayName.Height, this.ClientSize.Width, this.ClientSize.Height - this.lblDisplayName.Top - this.lblDisplayName.Height );
		}

		private void btnShowAlternative_Click(object sender, System.EventArgs e)
		{
			ShowAlternatives();
		}

		/// <summary>
		/// These members delegate to the shown sub item and need currentItem set. Unlike the
		/// tooltip members below, they have no null fallback.
		/// </summary>
		public override string DisplayName
		{
			get => this.currentItem.DisplayName;

			set => this.currentItem.DisplayName = value;
		}

		public override string SelectedDisplayName
		{
			get => ( this.currentItem.SelectedDisplayName );
			set => this.currentItem.SelectedDisplayName = value;
		}

		public override Image UnselectedImage
		{
			get => ( this.currentItem.UnselectedImage );
			set => this.currentItem.UnselectedImage = value;
		}

		public override Image SelectedImage
		{
			get => ( this.currentItem.SelectedImage );
			set { this.currentItem.SelectedImage = value; }
		}

		public override StatusIcon AddStatusIcon(StatusIcon icon)
		{
			// The icon is added both to the group and to the shown item, and the item's result is
			// returned.
			base.AddStatusIcon (icon);

			return ( this.currentItem.AddStatusIcon( icon ) );
		}

		#endregion display

		public override string MiscText
		{
			get => this.currentItem.MiscText;

			set
			{
				this.currentItem.MiscText = value;
				Invalidate();
			}
		}

		public override int SortIndex
		{
			get => this.currentItem.SortIndex;

			set { this.currentItem.SortIndex = value; }
		}

		public override string VerticalText
		{
			get => this.currentItem.VerticalText;

			set { this.currentItem.VerticalText = value; }
		}

		public bool SortSubItems
		{
			get => sortSubItems;

			set
			{
				sortSubItems = value;
			}
		}

		public override object AssociatedData
		{
			get => currentItem.AssociatedData;

			set
			{
				currentItem.AssociatedData = value;
			}
		}

		public override void RemoveStatusIcon( string iconName )
		{
			base.RemoveStatusIcon (iconName);

			this.currentItem.RemoveStatusIcon( iconName );
		}

		public override void RemoveStatusIcon( StatusIcon icon )
		{
			base.RemoveStatusIcon (icon);

			this.currentItem.RemoveStatusIcon( icon );
		}

		public override StatusIcon AddStatusIcon( string iconName, Image statusImage, ContentAlignment statusImageAlign )
		{
			base.AddStatusIcon (iconName, statusImage, statusImageAlign);

			return ( this.currentItem.AddStatusIcon( iconName, statusImage, statusImageAlign ) );
		}

		/// <summary>
		/// Determines the position of the item's drop-down button
		/// </summary>
		public RowItemDropDownButtonPosition ButtonPosition
		{
			get => this.buttonPosition;

			set { this.buttonPosition = value; }
		}

		/// <summary>
		/// Returns the tooltip header
		/// </summary>
		public override string TooltipHeader
		{
			// Getters fall back to an empty string when there is no current item, but setters
			// still require one.
			get => ( this.currentItem == null ? "" : this.currentItem.TooltipHeader );

			set
			{
				this.currentItem.TooltipHeader = value;
				this.TooltipDirty = true;
			}
		}

		/// <summary>
		/// Returns the tooltip warning
		/// </summary>
		public override string TooltipWarning
		{
			get => ( this.currentItem == null ? "" : this.currentItem.TooltipWarning );

			set
			{
				this.currentItem.TooltipWarning = value;
				this.TooltipDirty = true;
			}
		}

		/// <summary>
		/// Returns the tooltip contents
		/// </summary>
		public override string TooltipContents
		{
			get => ( this.currentItem == null ? "" : this.currentItem.TooltipContents );

			set
			{
				this.currentItem.TooltipContents = value;
				this.TooltipDirty = true;
			}
		}

		/// <summary>
		/// Returns the tooltip notes
		/// </summary>
		public override string TooltipNotes
		{
			get => ( this.currentItem == null ? "" : this.currentItem.TooltipNotes );

			set
			{
				this.currentItem.TooltipNotes = value;
				this.TooltipDirty = true;
			}
		}

		/// <summary>
		/// Returns whether the tooltip's *more info* portion shows the first item only by default
		/// </summary>
		public override bool TooltipSelectFirstItemByDefault
		{
			get => this.currentItem != null && this.currentItem.TooltipSelectFirstItemByDefault;

			set
			{
				this.currentItem.TooltipSelectFirstItemByDefault = value;
				this.TooltipDirty = true;
			}
		}

		/// <summary>
		/// Returns the tooltip's notes header
		/// </summary>
		public override string TooltipNotesHeader
		{
			get => ( this.currentItem == null ? "" : this.currentItem.TooltipNotesHeader );

			set
			{
				this.currentItem.TooltipNotesHeader = value;
				this.TooltipDirty = true;
			}
		}

		/// <summary>
		/// Returns the tooltip delay in milliseconds
		/// </summary>
		public override int TooltipDelay
		{
			get => ( this.currentItem == null ? 2000 : this.currentItem.TooltipDelay );

			set
			{
				this.currentItem.TooltipDelay = value;
				this.TooltipDirty = true;
			}
		}

		/// <summary>
		/// Determines whether the item should be displayed in collapsed or (full) mode
		/// when it is shown in the drop-down
		/// </summary>
		public override bool CollapsedViewInDropDown
		{
			get => ( this.currentItem == null ? base.CollapsedViewInDropDown : this.currentItem.CollapsedViewInDropDown );

			set { this.currentItem.CollapsedViewInDropDown = value; }
		}

		/// <summary>
		/// Returns the color to make the picture box look when hovered over
		/// </summary>
		public override Color HoverHighlightColor
		{
			get => ( this.currentItem == null ? base.HoverHighlightColor : this.currentItem.HoverHighlightColor );

			set { this.currentItem.HoverHighlightColor = value; }
		}

		/// <summary>
		/// Determines whether a group changes due to some other value being selected
		///		- used when the drop-down is shown and the user needs to select an alternative
		///		- if false, the item can be substituted in those circumstances (e.g., to
		///		   substitute a dropped module for a similar module)
		/// </summary>
		public override bool MoreInfoRequired
		{
			get => ( this.currentItem == null ? base.MoreInfoRequired : this.currentItem.MoreInfoRequired );
			set { this.currentItem.MoreInfoRequired = value; }
		}

		/// <summary>
		/// Determines whether the item background should be colored if the item
		/// is greyed out
		/// </summary>
		public override Color SelectedBackColor
		{
			get => ( this.currentItem == null ? base.SelectedBackColor : this.currentItem.SelectedBackColor );

			set { this.currentItem.SelectedBackColor = value; }
		}

		/// <summary>
		/// Determines the foreground color of the text when an item is (grey) selected
		/// </summary>
		public override Color SelectedForeColor
		{
			get => ( this.currentItem == null ? base.SelectedForeColor : this.currentItem.SelectedForeColor );

			set { this.currentItem.SelectedForeColor = value; }
		}

		/// <summary>
		/// Adds contents, defined in *name, description, note* format, to the items already added
		/// </summary>
		/// <param name="name"></param>
		/// <param name="description"></param>
		/// <param name="note"></param>
		public override void TooltipAddContentItem(string name, string description, string note)
		{
			if ( this.currentItem != null )
			{
				this.currentItem.TooltipAddContentItem (name, description, note);
			}

			base.TooltipAddContentItem (name, description, note);
		}

		/// <summary>
		/// Clears all of the contents of the tooltip
		/// </summary>
		public override void TooltipClearContentItems()
		{
			if ( this.currentItem != null )
			{
				this.currentItem.TooltipClearContentItems ();
			}

			base.TooltipClearContentItems ();
		}

		/// <summary>
		/// The group is greyed if the current item is greyed
		/// </summary>
		public override bool Greyed
		{
			get => ( this.currentItem == null ? base.Greyed : this.currentItem.Greyed );

			set
			{
				this.currentItem.Greyed = value;

				this.PicItem.Greyed = value;
			
			} // value

		} // Greyed

		/// <summary>
		/// Sets or returns the item's key
		/// </summary>
		public override object Key
		{
			get { return currentItem.Key; }
			set { currentItem.Key = value; }
		}

		private void ShowAlternatives()
		{
			// A new selector form is created on every call. The handler is kept in a field so the
			// Closed handler can unhook exactly this delegate.
			frmColumnSelector = new FrmColumnSelector();
			this.columnSelectorCloseEventHandler = new EventHandler( frmColumnSelector_Closed );
			frmColumnSelector.Closed += this.columnSelectorCloseEventHandler;

			frmColumnSelector.HideDuplicates = true;

			foreach ( OBRowSelectorItem value in this.items )
			{
				// The shown item is left out, so the list holds only alternatives.
				if( value != this.currentItem )
				{
					frmColumnSelector.AddItem( value );

					// set in column state after the item has been added 
					// so that the correct height is calculated
					value.InColumn = true;
				}
			}

			frmColumnSelector.Position(this);

			frmColumnSelector.Show();
		}

		/// <summary>
		/// Matches the 16-pixel width of the drop-down button.
		/// </summary>
		protected override int PictureBorderRightWidth => 16;

		public bool ShowAlternativesButtonOnHover
		{
			get => showAlternativesButtonOnHover;

			set
			{
				showAlternativesButtonOnHover = value;
			}
		}

		public override void SetSize()
		{
			base.SetSize ();

			// The button's vertical extent follows ButtonPosition, using the sizes set by
			// base.SetSize. Any other value keeps the current top and height.
			switch ( this.buttonPosition )
			{
				case RowItemDropDownButtonPosition.FullHeight:
					this.btnShowAlternative.Top = 0;
					this.btnShowAlternative.Height = this.ClientSize.Height;
					break;

				case RowItemDropDownButtonPosition.PictureOnly:
					this.btnShowAlternative.Top = this.PicItem.Top;
					this.btnShowAlternative.Height = this.PicItem.Height;
					break;

				case RowItemDropDownButtonPosition.PictureAndLabel:
					this.btnShowAlternative.Top = this.PicItem.Top;
					this.btnShowAlternative.Height = this.PicItem.Height + this.lblDisplayName.Height;
					break;

				case RowItemDropDownButtonPosition.MiscTextOnly:
					this.btnShowAlternative.Top = this.lblDisplayName.Top + this.lblDisplayName.Height;
					this.btnShowAlternative.Height = this.ClientSize.Height - this.lblDisplayName.Top - this.lblDisplayName.Height;
					break;

				default:
					break;
			}

			// The button always sits flush with the right edge, whatever the position mode.
			this.btnShowAlternative.Left = this.ClientSize.Width - this.btnShowAlternative.Width;
		}

		/// <summary>
		/// The column has closed
		/// </summary>
		private void frmColumnSelector_Closed( object sender, System.EventArgs e )
		{
			// Only an OK result applies the selection; the handler is unhooked either way.
			if( ( sender as FrmColumnSelector ).DialogResult == DialogResult.OK )
			{
				// process the selection
				SelectAlternative( ( ( FrmColumnSelector ) sender ).SelectedItem );
			}

			( sender as FrmColumnSelector ).Closed -= this.columnSelectorCloseEventHandler;
		}

		/// <summary>
		/// Makes the group item show the chosen alternative item
		/// </summary>
		/// <param name="alternative"></param>
		public void SelectAlternative( OBRowSelectorItem alternative )
		{
			// use the alternative to show the picture
			if( !alternative.MoreInfoRequired || this.selectingAlternative ||
				this.SelectedSubItem == null || ( alternative.MoreInfoRequired && !SelectedSubItem.MoreInfoRequired ) )
			{
				// The alternative replaces the shown item unless both it and the shown item
				// require more info. During a nested selection it always replaces it.
				this.currentItem = alternative;
				this.currentItem.InColumn = false;
				this.picItem.StatusIcons = this.currentItem.StatusIcons;
			}

			// Cleared even when the item was not switched, so later sorts keep the current choice.
			this.defaultSelectionShown = false;

			this.InitTooltip();

			// Saved and restored around the click event. A SelectAlternative call made from a
			// handler therefore always switches, and the outer value returns afterwards.
			bool oldSelecting = this.selectingAlternative;

			selectingAlternative = true;

			// notify the program that the selection has been made
			// (using MoreInfoRequired as the more info flag)
			this.OnItemClicked( new RowItemClickEventArgs( alternative.MoreInfoRequired ) );

			this.selectingAlternative = oldSelecting;

			this.Invalidate ();
		}

		/// <summary>
		/// Makes the alternative visible by removing its InColumn status and showing its
		/// status icons in the PictureBox
		/// </summary>
		/// <param name="alternative"></param>
		public void MakeAlternativeVisible( OBRowSelectorItem alternative )
		{
			// Unlike SelectAlternative, this switches unconditionally and raises no click event.
			this.currentItem = alternative;
			this.defaultSelectionShown = false;
			this.currentItem.InColumn = false;
			this.picItem.StatusIcons = this.currentItem.StatusIcons;

			this.Invalidate ();
		}

		/// <summary>
		/// Overridden OnInvalidate event for the group; also invalidates the picture box
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInvalidated(System.Windows.Forms.InvalidateEventArgs e)
		{
			base.OnInvalidated (e);

			// A plain Invalidate does not repaint child controls, so the picture box is
			// invalidated explicitly.
			this.picItem.Invalidate();
		}

		/// <summary>
		/// Raises the *SubItemAdded* event to the owner of the group
		/// </summary>
		/// <param name="e"></param>
		private void OnItemAdded( ItemAddedEventArgs e )
		{
			if ( this.SubItemAdded != null )
			{
				this.SubItemAdded (this, e);
			}
		}

		private void btnShowAlternative_MouseEnter(object sender, System.EventArgs e)
		{
			OnMouseEnter (e);
		}

		private void tmrHideButton_Tick(object sender, System.EventArgs e)
		{
			// The timer keeps ticking at the default 100 ms interval after hiding the button. This
			// check stops it hiding the button once hover mode is turned off.
			if ( this.showAlternativesButtonOnHover )
			{
				this.btnShowAlternative.Visible = false;
			}
		}

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			// Passing the current item and the group lets the enumerator report the group in place
			// of that item.
			return new OBRowSelectorEnumerator( items, currentItem, this );
		}

		#endregion

		private void btnShowAlternative_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			// Arrow keys pressed while the button has focus move focus between tiles.
			if ( e.KeyCode == Keys.Right )
			{
				this.OnFocusNextItem ();
			}
			else
			{
				if ( e.KeyCode == Keys.Left )
				{
					this.OnFocusPreviousItem ();
				}
			}
		}
		#endregion Methods

	} // class OBRowSelectorItemGroup

} // namespace MELTAZA.ELNOREN.Forms.Controls
