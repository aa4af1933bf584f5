/*
 * A collapsible header control: pressing the header row toggles between a collapsed state, whose
 * height is just the header, and an expanded state that restores a stored height and shows an
 * inner panel. ExpandView and CollapseView raise cancelable Expanding/Collapsing events, resize
 * the control, then call ShowCurrentView, which applies that state's colors, header layout and
 * panel visibility. Any Invalidate reaches the same method through OnInvalidated, PerformLayout
 * and OnLayout. Controls added to the control are tracked in childControls and moved into the
 * panel when OnLoad runs. An optional timer collapses the expanded control once focus has left it,
 * and an optional close cross hides the whole control.
 */
namespace MELTAZA.ELNOREN.Forms.Controls
{
	using System;
	using System.Drawing;
	using System.Resources;
	using System.Collections;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using MELTAZA.CI;
	using MELTAZA.ELNOREN.Tools;

	[Designer(typeof(SelectionHandleDesigner))]
	public class SelectionHandle : OBBorderedControl
	{
		private OBLabel lblHandleCaption;
		private System.ComponentModel.IContainer components;

		//Private variables
		private int expandedHeight;			//Height when control is opened
		/// <summary>
		/// Applied on expand only when useFixedExpandedWidth is set; after load, CollapseView
		/// captures it from Width unless the width is fixed.
		/// </summary>
		private int expandedWidth;
		/// <summary>
		/// Width recorded just before each expand and put back on collapse when a fixed expanded
		/// width is in use.
		/// </summary>
		private int collapsedWidth;
		private bool useFixedExpandedWidth;	//Determines if we should use a fixed expanded width
		
		/// <summary>
		/// Also the collapsed height, the caption label height and the band that reacts to mouse
		/// presses; ScaleControl scales it.
		/// </summary>
		private int headerHeight = 24;		//Height of the header part
		
		private	bool isExpanded;			//Whether the control is expanded or not
		private	bool isMouseOver;			//Determines whether the mouse cursor is over the handle
		private	bool isMouseDown;			//Whether the mouse button is currently down over the handle

		/// <summary>
		/// AutoScroll value saved by CollapseView, which turns scrolling off while collapsed, and
		/// restored by ExpandView; it starts false.
		/// </summary>
		private bool autoScrollWhenExpanded;

		private bool drawExpansionArrow;
		private bool drawCloseCross;

		private System.Windows.Forms.Timer tmrExpandDuration;
		private System.Windows.Forms.ImageList ilArrows;
		private int expandDuration;
		private bool allowExpandCollapse;	//Specifies if user can expand/collapse the handle
		private bool allowClick;			//Specifies if user can click the handle

		//Colors for handle view when collapsed and expanded
		private System.Drawing.Color collapsedBackColor;
		private System.Drawing.Color collapsedForeColor;

		private System.Drawing.Color expandedBackColor;
		private System.Drawing.Color expandedForeColor;

		//Color for handle's header when collapsed and expanded
		private System.Drawing.Color collapsedHeaderBackColor;
		private System.Drawing.Color collapsedHeaderForeColor;

		private System.Drawing.Color expandedHeaderBackColor;
		private System.Drawing.Color expandedHeaderForeColor;

		private System.Drawing.Color expandedBorderColor;
		private System.Drawing.Color collapsedBorderColor;
		
		private ArrayList	excludedControls;		//controls in this list are excluded from handle when expanding

		/// <summary>
		/// Until OnLoad sets this, CollapseView does not capture the current size into
		/// expandedHeight and expandedWidth.
		/// </summary>
		private bool isLoaded;						//Whether handle is loaded
        
        //Child controls. Help to move controls from container to handle when expanding and vice versa when collapsing
		private Hashtable childControls;			
		
		protected System.Windows.Forms.Panel pnlControlContainer;  		
		private System.Windows.Forms.Button buttonClose;
	
		//Icon for header design
		private System.Windows.Forms.PictureBox picIcon;
		private System.Drawing.Image headerIcon;
			
		public event System.ComponentModel.CancelEventHandler	Expanding;
		public event System.ComponentModel.CancelEventHandler	Collapsing;

		public event System.EventHandler						Expanded;
		public event System.EventHandler						Collapsed;
		public event System.EventHandler						Opened;
		public event System.EventHandler						Closed;

		/// <summary>
		/// Set during MoveControlsIntoPanel so the OnControlRemoved raised by reparenting does not
		/// call RemoveControl, which would drop the control from childControls while that table is
		/// being enumerated and take it back out of the panel.
		/// </summary>
		private bool addingControlsToPanel=false;

		#region Tooltip
		protected MELTAZA.ELNOREN.Tools.OBMsgTip tipHandle;
		#endregion //Tooltip

		/// <summary>
		/// InitializeComponent runs first, and its Controls.Add calls reach OnControlAdded, which
		/// records the label, panel, button and icon; the fresh table created further down discards
		/// those entries, so the built-in children are not tracked.
		/// </summary>
		public SelectionHandle() : base()
		{
			// This call is required by the Windows.Forms Form Designer.
			this.InitializeComponent();

			//Initialize default color scheme
			this.collapsedBackColor = OBColor.OrangeDark;
			this.collapsedForeColor = System.Drawing.Color.Black;

			this.expandedBackColor = OBColor.Orange;
			this.expandedForeColor = System.Drawing.Color.Black;

			this.collapsedHeaderBackColor = OBColor.OrangeDark;
			this.collapsedHeaderForeColor = System.Drawing.Color.Black;
			 
			this.expandedHeaderBackColor = OBColor.OrangeDark;
			this.expandedHeaderForeColor = System.Drawing.Color.Black;

			//Set initial view.
			
			this.useFixedExpandedWidth = false;
			
			//Determines initial view type
			if (this.Height <= this.lblHandleCaption.Height)
			{
				// A control no taller than its caption starts collapsed; for example, a height of
				// 168 against a 24-pixel caption gives expanded.
				this.isExpanded = false;
			}
			else
			{
				this.isExpanded = true;
			}
			
			this.drawExpansionArrow = true;
			this.drawCloseCross = false;
			
			this.allowExpandCollapse = true;
			this.allowClick = false;

			this.isLoaded = false;
			
			this.childControls = new Hashtable();
			this.excludedControls = new ArrayList();

			// Right-aligns the close button 10 px from the edge, ending 4 px above the header's
			// bottom: a width of 232 and a header of 24 give (204, 2). OnSizeChanged repeats this.
			this.buttonClose.Location = new Point(this.Width - this.buttonClose.Width - 10, this.HeaderHeight - this.buttonClose.Height - 4);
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


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectionHandle));
			this.lblHandleCaption = new MELTAZA.ELNOREN.Forms.Controls.OBLabel();
			this.tmrExpandDuration = new System.Windows.Forms.Timer(this.components);
			this.ilArrows = new System.Windows.Forms.ImageList(this.components);
			this.pnlControlContainer = new System.Windows.Forms.Panel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.tipHandle = new MELTAZA.ELNOREN.Tools.OBMsgTip(this.components);
			this.SuspendLayout();
			// 
			// lblHandleCaption
			// 
			this.lblHandleCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblHandleCaption.AutoSizePaddingBottom = 4;
			this.lblHandleCaption.AutoSizePaddingRight = 4;
			this.lblHandleCaption.BackColor = System.Drawing.Color.Transparent;
			this.lblHandleCaption.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblHandleCaption.Location = new System.Drawing.Point(24, 1);
			this.lblHandleCaption.MinFontSize = 7F;
			this.lblHandleCaption.Name = "lblHandleCaption";
			this.lblHandleCaption.Size = new System.Drawing.Size(200, 24);
			this.lblHandleCaption.TabIndex = 0;
			this.lblHandleCaption.Text = "HandleCaption";
			this.lblHandleCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblHandleCaption.Click += new System.EventHandler(this.lblHandleCaption_Click);
			this.lblHandleCaption.MouseEnter += new System.EventHandler(this.lblHandleCaption_MouseEnter);
			this.lblHandleCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblHandleCaption_MouseMove);
			this.lblHandleCaption.MouseLeave += new System.EventHandler(this.pnlControlContainer_MouseLeave);
			this.lblHandleCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblHandleCaption_MouseDown);
			// 
			// tmrExpandDuration
			// 
			this.tmrExpandDuration.Tick += new System.EventHandler(this.tmrExpandDuration_Tick);
			// 
			// ilArrows
			// 
			this.ilArrows.ImageSize = new System.Drawing.Size(25, 25);
			this.ilArrows.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilArrows.ImageStream")));
			this.ilArrows.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pnlControlContainer
			// 
			this.pnlControlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlControlContainer.Location = new System.Drawing.Point(8, 24);
			this.pnlControlContainer.Name = "pnlControlContainer";
			this.pnlControlContainer.Size = new System.Drawing.Size(216, 136);
			this.pnlControlContainer.TabIndex = 4;
			this.pnlControlContainer.Visible = false;
			this.pnlControlContainer.MouseEnter += new System.EventHandler(this.lblHandleCaption_MouseEnter);
			this.pnlControlContainer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlControlContainer_MouseMove);
			this.pnlControlContainer.MouseLeave += new System.EventHandler(this.pnlControlContainer_MouseLeave);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonClose.Location = new System.Drawing.Point(0, 0);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(18, 18);
			this.buttonClose.TabIndex = 5;
			this.buttonClose.Visible = false;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.buttonClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonClose_MouseUp);
			this.buttonClose.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonClose_Paint);
			this.buttonClose.MouseEnter += new System.EventHandler(this.lblHandleCaption_MouseEnter);
			this.buttonClose.MouseLeave += new System.EventHandler(this.pnlControlContainer_MouseLeave);
			this.buttonClose.MouseEnter += new System.EventHandler(this.buttonClose_MouseEnter);
			this.buttonClose.MouseLeave += new System.EventHandler(this.buttonClose_MouseLeave);
			this.buttonClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonClose_MouseDown);
			// 
			// picIcon
			// 
			this.picIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picIcon.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picIcon.Location = new System.Drawing.Point(200, 2);
			this.picIcon.Name = "picIcon";
			this.picIcon.Size = new System.Drawing.Size(18, 18);
			this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picIcon.TabIndex = 6;
			this.picIcon.TabStop = false;
			this.picIcon.Visible = false;
			// 
			// SelectionHandle
			//
			this.Controls.Add(this.picIcon);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.pnlControlContainer);
			this.Controls.Add(this.lblHandleCaption);
			this.Name = "SelectionHandle";
			this.Size = new System.Drawing.Size(232, 168);
			this.ResumeLayout(false);
		}
		
		#endregion

	
		//Show view for collapsed state
		public void CollapseView()
		{
			// The view is refreshed on every call, even when the control is already collapsed or
			// the collapse is cancelled, but Collapsed fires only after an actual switch.
			bool viewsSwitched = false;
			if (isExpanded)
			{
				System.ComponentModel.CancelEventArgs ev = new CancelEventArgs();
				OnCollapsing(ev);

				if (!ev.Cancel)
				{
					// Scrolling is switched off while collapsed and remembered so ExpandView can
					// put it back.
					autoScrollWhenExpanded = this.AutoScroll;
					this.AutoScroll = false;

					// Before OnLoad no size is captured, so the next expand uses whatever
					// ExpandedHeight and ExpandedWidth hold.
					if (isLoaded)
					{
						expandedHeight = this.Height;
						if (!this.useFixedExpandedWidth)
							expandedWidth = this.Width;
					}

					if (this.BorderStyle == OBBorderStyle.None)
						this.Height = this.HeaderHeight;
					else
					{
						this.Height = this.HeaderHeight;	
					}
					if(this.useFixedExpandedWidth && !this.DesignMode )
						this.Width = this.collapsedWidth;
					isExpanded = false;
					// Stops the auto-collapse timer that ExpandView may have started.
					tmrExpandDuration.Enabled = false;
					viewsSwitched = true;
				}
			}

			this.ShowCurrentView();
			
			if(viewsSwitched)
				OnCollapsed(new System.EventArgs());
		}

		//Show view for expanded state
		public void ExpandView()
		{
			// As in CollapseView, the view is refreshed on every call, but Expanded fires only
			// after an actual switch.
			bool viewsSwitched = false;

			if (!isExpanded)
			{	
				CancelEventArgs ev = new CancelEventArgs();
				OnExpanding(ev);

				if (!ev.Cancel)
				{
					// The height comes from the last collapse after load, or from the
					// ExpandedHeight property.
					this.Height = this.expandedHeight;
					// Recorded before any widening so that CollapseView can return to it.
					collapsedWidth = this.Width;
					if(this.useFixedExpandedWidth && !this.DesignMode )
						this.Width = this.expandedWidth;
			
					isExpanded = true;

					this.AutoScroll = this.autoScrollWhenExpanded;

					//Ensure this control is in the foreground.
					this.BringToFront();

					// Starts the auto-collapse timer with expandDuration as its interval in
					// milliseconds; tmrExpandDuration_Tick collapses the control once focus has
					// left it.
					if (this.expandDuration > 0 && !this.DesignMode )
					{
						this.tmrExpandDuration.Interval = this.expandDuration;
						this.tmrExpandDuration.Enabled = true;
					}
					viewsSwitched = true;
				}
			} //if


			this.ShowCurrentView();
			
			if (viewsSwitched)
				OnExpanded(new System.EventArgs());
		}


		//Shows container
		public void OpenView()
		{
			// Opened is raised on every call, whether or not the control was already visible.
			this.Visible = true;
			ShowCurrentView();
			
			OnOpened(new System.EventArgs());
		}

		//Hides container
		public void CloseView()
		{
			// Hides the whole control, not only the panel; Closed fires on every call.
			this.Visible = false;
			ShowCurrentView();

			this.OnClosed(new EventArgs());
		}

		/// <summary>
		/// Puts c straight into the panel and tracks it with itself as the key; a control already
		/// tracked is ignored. Adding to the panel's collection does not pass through this
		/// control's OnControlAdded.
		/// </summary>
		public void AddControl(System.Windows.Forms.Control c)
		{
			if (this.childControls == null)
			{
				this.childControls = new Hashtable();
			}
			if (!this.childControls.ContainsKey(c))
			{
				childControls.Add(c, c);
				this.pnlControlContainer.Controls.Add(c);
			}
		}

		/// <summary>
		/// Drops c from tracking and from the panel; OnControlRemoved also routes here, so a
		/// control that leaves this control directly is forgotten as well.
		/// </summary>
		public void RemoveControl(System.Windows.Forms.Control c)
		{
			if (this.childControls != null)
				this.childControls.Remove(c);
			this.pnlControlContainer.Controls.Remove(c);
		}
		
		/// <summary>
		/// After the base repaint, a collapsed control is returned to header height even if
		/// something resized it.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh ();

			if (!IsExpanded)
				this.Height = HeaderHeight;

			ShowCurrentView();
		}
		#region Events
		

		/// <summary>
		/// The current view is reapplied on every layout; because OnInvalidated forces a layout,
		/// each Invalidate in the property setters ends in ShowCurrentView.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout (levent);
			this.ShowCurrentView();
		}
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			// Only presses in the header band toggle. Presses on the label arrive translated: a
			// press at y=10 in the label at top 1 becomes y=11, inside the 24-pixel header.
			if (e.Y < this.HeaderHeight && this.allowExpandCollapse)
				this.SwitchView(true);
			
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			
			Cursor newCursor = Cursors.Default;

			// The hand cursor appears over the header only when the header reacts to clicks;
			// everywhere else the cursor is the default.
			if (e.Y < this.HeaderHeight)
			{
				if (this.allowExpandCollapse || this.allowClick)
					newCursor = Cursors.Hand;
			}
			
			this.Cursor = newCursor;
		}
		
		protected override void OnInvalidated(InvalidateEventArgs e)
		{
			base.OnInvalidated (e);
			// Forces ShowCurrentView through OnLayout, so new colors, icons and flags are applied
			// whenever the control is invalidated.
			this.PerformLayout();
		}

		
		//sets container size
		//can be overloaded by derivative classes
		protected virtual void SetControlContainerSize()
		{
			// The width leaves the panel's left margin on both sides and the height leaves 2 px
			// below: a 232x168 client area with the panel at (8, 24) gives 216x142.
			this.pnlControlContainer.Size = new Size(
				this.ClientSize.Width - this.pnlControlContainer.Left*2,
				this.ClientSize.Height - this.pnlControlContainer.Top - 2);
		}


		//Shows appropriate views for expanded and collapsed states
		private void ShowCurrentView()
		{
			this.lblHandleCaption.Height = this.HeaderHeight;
			
			// The panel is placed directly under the caption; its anchoring is reset here and set
			// again for each state below.
			this.pnlControlContainer.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
			this.pnlControlContainer.Top = this.lblHandleCaption.Top + this.lblHandleCaption.Height;
			
			//"this" contains lblHandleCaption
			if (this.isExpanded)
			{
				this.BorderColor = this.expandedBorderColor;
				this.BackColor = this.expandedBackColor;
				this.ForeColor = this.expandedForeColor;
				this.lblHandleCaption.BackColor = this.expandedHeaderBackColor;
				this.lblHandleCaption.ForeColor = this.expandedHeaderForeColor;
				this.picIcon.BackColor = this.ExpandedHeaderBackColor;
				// Sizes the panel to the current client area before anchoring it on all sides, so
				// it then grows and shrinks with the control.
				this.SetControlContainerSize();
				this.pnlControlContainer.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
				this.pnlControlContainer.Visible = true;
			}
			else
			{
				this.BorderColor = this.collapsedBorderColor;
				this.BackColor = this.collapsedBackColor;
				this.ForeColor = this.collapsedForeColor;
				this.lblHandleCaption.BackColor = this.collapsedHeaderBackColor;
				this.lblHandleCaption.ForeColor = this.collapsedHeaderForeColor;
				this.picIcon.BackColor = this.CollapsedHeaderBackColor;

				// Hidden while collapsed and anchored without Bottom, so shrinking the control to
				// header height does not shrink the panel.
				this.pnlControlContainer.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
				
				this.pnlControlContainer.Visible = false;
			} //if

			// The caption starts at x=24, leaving room for the arrow image that OnDrawBorder draws
			// at x=0, or at x=10 without the arrow; it sits 1 px lower when a border is drawn and
			// stretches to the right edge.
			if (drawExpansionArrow)
			{
				if (this.BorderStyle == OBBorderStyle.None)
					this.lblHandleCaption.Location = new System.Drawing.Point(24, 0);
				else
					this.lblHandleCaption.Location = new Point(24, 1);
                

				this.lblHandleCaption.Width = this.Width - this.lblHandleCaption.Left;
			}
			else
			{
				if (this.BorderStyle == OBBorderStyle.None)
					this.lblHandleCaption.Location = new System.Drawing.Point(10, 0);
				else
					this.lblHandleCaption.Location = new Point(10, 1);
				
				this.lblHandleCaption.Width = this.Width - this.lblHandleCaption.Left;
			}

			if (this.headerIcon == null)
			{
				this.picIcon.Visible = false;
			}
			else
			{
				this.picIcon.Image = this.headerIcon;
				this.picIcon.Visible = true;
				this.picIcon.BringToFront();
				// Right-aligned 5 px from the edge: a width of 232 and the 18-pixel icon give
				// x=209.
				this.picIcon.Left = this.Width - this.picIcon.Width - 5;
			}
			if (this.allowExpandCollapse || this.allowClick)
				this.lblHandleCaption.Cursor = Cursors.Hand;
			else
				this.lblHandleCaption.Cursor = Cursors.Arrow;

			this.pnlControlContainer.Cursor = Cursors.Default;

			// The close button's visibility follows DrawCloseCross on every view update.
			this.buttonClose.Visible = this.drawCloseCross;
		}

		/// <summary>
		/// Both user presses and the IsExpanded setter come here, so either path can be cancelled
		/// by the Expanding or Collapsing handlers.
		/// </summary>
		protected virtual void SwitchView(bool switchedByUser)
		{
			if (this.isExpanded)
				this.CollapseView();
			else 
				this.ExpandView();
				
		} //SwitchView

		/// <summary>
		/// Called from OnLoad outside design mode.
		/// </summary>
		private void MoveControlsIntoPanel()
		{
			this.pnlControlContainer.Visible = true;
			this.addingControlsToPanel = true;
			foreach(DictionaryEntry e in this.childControls)
			{
				Control c = (Control)e.Value;
				// Controls already in the panel, such as those given to AddControl, and excluded
				// controls stay where they are.
				if (c.Parent != pnlControlContainer && !this.excludedControls.Contains(c))
				{
					pnlControlContainer.Controls.Add(c);
					// Converts handle coordinates to panel coordinates: a control at (30, 50) with
					// the panel at (8, 24) ends up at (22, 26).
					c.Location = new Point(c.Left - this.pnlControlContainer.Left, c.Top - this.pnlControlContainer.Top);
				}
			}
			this.addingControlsToPanel = false;
		}
		#endregion
		
		#region Override Painting methods
		protected override void OnPaint (PaintEventArgs e)
		{
			base.OnPaint (e);

			//Draw dotted line around pnlControlContainer
			if (this.DesignMode)
			{
				// The panel's outline is drawn as a dash-dot rectangle in the designer only.
				using (Pen linePen = new Pen(Brushes.Black, 1))
				{
					linePen.DashStyle = DashStyle.DashDot;
					e.Graphics.DrawRectangle(linePen, this.pnlControlContainer.Left, this.pnlControlContainer.Top, this.pnlControlContainer.Width, this.pnlControlContainer.Height);
				}
			}
		}
		#endregion

		#region Invoke Event Handlers
		/// <summary>
		/// Each of these invokers raises its event only when it has subscribers; derived classes
		/// can override them to act before, or instead of, the handlers.
		/// </summary>
		protected virtual void OnCollapsing(CancelEventArgs e)
		{
			if (this.Collapsing != null)
				this.Collapsing(this, e);
		}

		protected virtual void OnCollapsed(EventArgs e)
		{
			if (this.Collapsed != null)
				this.Collapsed(this, e);
		}

		protected virtual void OnExpanding(CancelEventArgs e)
		{
			if (this.Expanding != null)
				this.Expanding(this, e);
		}

		protected virtual void OnExpanded(EventArgs e)
		{
			if (this.Expanded != null)
				this.Expanded(this, e);
		}

		protected virtual void OnOpened(EventArgs e)
		{
			if (this.Opened != null)
				this.Opened(this, e);
		}
		protected virtual void OnClosed(EventArgs e)
		{
			if (this.Closed != null)
				this.Closed(this, e);
		}
		#endregion

		
		#region Overriding Control Add/Remove methods
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded (e);

			// The table can still be null here because InitializeComponent adds the built-in
			// children before the constructor creates it.
			if (this.childControls == null)
				this.childControls = new Hashtable();

			// Every control added directly to this control is tracked with itself as the key;
			// Hashtable.Add requires that key to be new.
			this.childControls.Add(e.Control, e.Control);

			//Ensure container panel control is at the back of the z-order, and control is 
			//"on top" of container panel.
			if (this.DesignMode && this.pnlControlContainer != null)
			{
				// In the designer, newly dropped controls stay visible above the panel.
				this.pnlControlContainer.SendToBack();
				e.Control.BringToFront();
			}

		}
		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved (e);	
			// Removals caused by MoveControlsIntoPanel are skipped; any other removal stops
			// tracking the control.
			if (!this.addingControlsToPanel)
				this.RemoveControl(e.Control);
		}
		#endregion
		
		#region Private Event Handlers		

		//Collapses the handle once it no longer holds the focus.
		private void tmrExpandDuration_Tick(object sender, System.EventArgs e)
		{
			// While any child holds focus, nothing happens and the timer keeps ticking at the same
			// interval.
			if (!this.ContainsFocus)
			{
				// The timer is stopped before CollapseView. If a Collapsing handler cancels, the
				// control stays expanded and the timer is started again.
				this.tmrExpandDuration.Enabled = false;
				this.CollapseView();

				//Switch back on if handle couldn't be closed
				if (this.isExpanded)
					this.tmrExpandDuration.Enabled = true;
			}
		}

		private void lblHandleCaption_Click(object sender, System.EventArgs e)
		{
			// The caption raises the control's Click only when AllowClick is on; toggling comes
			// from the forwarded MouseDown instead.
			if (this.allowClick)
				this.OnClick(e);
		}

		/// <summary>
		/// Toggling and Click are checked independently, so with both flags on a single click does
		/// both.
		/// </summary>
		private void picArrow_Click(object sender, System.EventArgs e)
		{
			if (this.allowExpandCollapse)
				this.SwitchView(true);
			if (this.allowClick)
				this.OnClick(e);
		}


		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged (e);
			// Invalidate leads through layout to ShowCurrentView; Refresh then also returns a
			// collapsed control to header height.
			this.Invalidate();

			// add in the Enabled Handling
			this.Refresh();
			
		}
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);			
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			// Keeps the caption pinned to the top and as wide as the control, and keeps the close
			// button right-aligned as the size changes.
			this.lblHandleCaption.Top = 0;
			this.lblHandleCaption.Width = this.Width - this.lblHandleCaption.Left;
			this.lblHandleCaption.Height = this.HeaderHeight;

			this.buttonClose.Location = new Point(this.Width - this.buttonClose.Width - 10, this.HeaderHeight - this.buttonClose.Height - 4);
			
		}

		
		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			if (!this.DesignMode)
			{
				// Uses the same formula as the default SetControlContainerSize but does not call
				// it, so an override has no effect at this point; the panel is sized before
				// controls are moved into it.
				this.pnlControlContainer.Size = new Size(
					this.ClientSize.Width - this.pnlControlContainer.Left*2,
					this.ClientSize.Height - this.pnlControlContainer.Top - 2);
				this.MoveControlsIntoPanel();			
			}

			// A control that loads collapsed is shrunk to the header band.
			if (!this.isExpanded)
			{
				if (this.BorderStyle == OBBorderStyle.None)
					this.Height = this.HeaderHeight;
				else
					this.Height = this.HeaderHeight;	
			}
			
			this.isLoaded = true;
			this.ShowCurrentView();
		}

		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl (factor, specified);
			
			// Keeps the stored sizes in step with the scaled bounds. The casts truncate, so a
			// 24-pixel header at factor 1.1 becomes 26; the HeaderHeight setter also runs layout
			// and, when collapsed, resets Height.
			this.ExpandedWidth = (int)(factor.Width * this.ExpandedWidth);
			this.ExpandedHeight = (int)(factor.Height * this.ExpandedHeight);
			this.HeaderHeight = (int)(factor.Height * this.HeaderHeight);
		}
		#endregion

		#region Property Methods
		/// <summary>
		/// Returns the live table, not a copy; changes made through it bypass AddControl.
		/// </summary>
		public Hashtable ChildControls
		{
			get
			{
				return this.childControls;
			}
		}

		#endregion
		#region Handle close cross events
		private void buttonClose_Paint(object sender, PaintEventArgs e)
		{			
			// The button's own background is filled with the current header color before the cross
			// is drawn.
			SolidBrush backBrush;
			if (this.isExpanded)
				backBrush=new SolidBrush(this.expandedHeaderBackColor);
			else
				backBrush=new SolidBrush(this.collapsedHeaderBackColor);

			e.Graphics.FillRectangle(backBrush, 0, 0, e.ClipRectangle.Width, e.ClipRectangle.Height);

			SolidBrush penDarkBrush, penRedBrush, penLightBrush;
			// Pressed takes priority over hover, and hover over normal. In each case the dark
			// color is the per-channel average of the accent and light colors using integer
			// division, so 139 and 255 give 197.
			if (this.isMouseDown)
			{
				penDarkBrush=new SolidBrush(Color.FromArgb((Color.DarkRed.R + OBColor.SilverGray75.R)/2, 
					(Color.DarkRed.G + OBColor.SilverGray75.G)/2, 
					(Color.DarkRed.B + OBColor.SilverGray75.B)/2));
				penRedBrush=new SolidBrush(Color.DarkRed);
				penLightBrush=new SolidBrush(OBColor.SilverGray75);
			}
			else if (this.isMouseOver)
			{
				penDarkBrush=new SolidBrush(Color.FromArgb((Color.DarkRed.R + OBColor.White.R)/2, 
					(Color.DarkRed.G + OBColor.White.G)/2, 
					(Color.DarkRed.B + OBColor.White.B)/2));
				penRedBrush=new SolidBrush(Color.DarkRed);
				penLightBrush=new SolidBrush(OBColor.White);
			}
			else
			{
				penDarkBrush = new SolidBrush(Color.FromArgb((OBColor.OrangeDark.R + OBColor.White.R) / 2,
					(OBColor.OrangeDark.G + OBColor.White.G) / 2,
					(OBColor.OrangeDark.B + OBColor.White.B) / 2));
				penRedBrush = new SolidBrush(OBColor.OrangeDark);
				penLightBrush = new SolidBrush(OBColor.White);
			}

			Pen pen1=new Pen(penDarkBrush, 1);
			Pen pen2=new Pen(penRedBrush, 1);
			Pen pen3=new Pen(penLightBrush, 1);

			// Draws a square from (5,5) to (16,16) in the dark color, then the light color over
			// each edge except its end pixels, which leaves dark corners.
			e.Graphics.DrawLine(pen1, 5,5,16,5);
			e.Graphics.DrawLine(pen1, 16,5,16,16);
			e.Graphics.DrawLine(pen1, 16,16,5,16);
			e.Graphics.DrawLine(pen1, 5,16,5,5);

			e.Graphics.DrawLine(pen3, 6,5,15,5);
			e.Graphics.DrawLine(pen3, 16,6,16,15);
			e.Graphics.DrawLine(pen3, 15,16,6,16);
			e.Graphics.DrawLine(pen3, 5,15,5,6);

			
			// Each diagonal of the cross is three pixels wide: dark lines on both sides and a
			// light line in the middle.
			e.Graphics.DrawLine(pen1, 9,8,13,12);
			e.Graphics.DrawLine(pen1, 8,9,12,13);
			
			e.Graphics.DrawLine(pen1, 12,8,8,12);
			e.Graphics.DrawLine(pen1, 13,9,9,13);

			e.Graphics.DrawLine(pen3, 8,8,13,13);
			e.Graphics.DrawLine(pen3, 13,8,8,13);

			backBrush.Dispose();
			penRedBrush.Dispose();
			penDarkBrush.Dispose();
			penLightBrush.Dispose();
			pen1.Dispose();
			pen2.Dispose();
			pen3.Dispose();
		}
		#endregion

		protected override System.Drawing.Drawing2D.GraphicsPath OnDrawBorder(System.Drawing.Graphics g)
		{
			// Fills the header band with the current header color before the base border is drawn,
			// so the border lands on top of the fill.
			Region reg2 = new Region(new Rectangle(0, 0, this.Width, this.HeaderHeight));
			
			if (this.IsExpanded)
			{
				using (SolidBrush sbr = new SolidBrush(this.ExpandedHeaderBackColor))
				{
					g.FillRegion(sbr, reg2);
				} 
			}
			else
			{
				using(SolidBrush sbr = new SolidBrush(this.CollapsedHeaderBackColor))
				{
					g.FillRegion(sbr, reg2);
				}
			}
			reg2.Dispose();

			GraphicsPath gp = base.OnDrawBorder (g);

			// Image 1 is used when expanded and image 0 when collapsed, centered vertically with
			// integer division: a 24-pixel header and 25-pixel images give (24-25)/2 = 0.
			if (this.DrawExpansionArrow)
			{
				Image img = null;
				if (this.IsExpanded)
					img = this.ilArrows.Images[1];
				else
					img = this.ilArrows.Images[0];
				int y = (this.HeaderHeight - img.Height) / 2;
				g.DrawImageUnscaled(img, 0, y);
				img.Dispose();
			}

			return gp;
		}

		/// <summary>
		/// These four handlers track hover and press state for buttonClose_Paint and repaint the
		/// button after each change.
		/// </summary>
		private void buttonClose_MouseEnter(object sender, System.EventArgs e)
		{
			this.isMouseOver=true;
			this.buttonClose.Invalidate();
		}

		private void buttonClose_MouseLeave(object sender, System.EventArgs e)
		{
			this.isMouseOver=false;
			this.buttonClose.Invalidate();
		}

		private void buttonClose_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.isMouseDown=true;
			this.buttonClose.Invalidate();
		}

		private void buttonClose_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.isMouseDown=false;
			this.buttonClose.Invalidate();
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			// The cross hides the whole control through CloseView, not only the panel.
			this.CloseView();
		}

		

		private void lblHandleCaption_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Forwarded with the label's offset added, so OnMouseMove sees handle coordinates.
			OnMouseMove(new MouseEventArgs(e.Button, e.Clicks, e.X + lblHandleCaption.Left, e.Y + lblHandleCaption.Top, e.Delta));
		}

		private void lblHandleCaption_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + lblHandleCaption.Left, e.Y + lblHandleCaption.Top, e.Delta));
		}

		private void pnlControlContainer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Applies the same translation for the panel, so the header cursor logic works there
			// too.
			OnMouseMove(new MouseEventArgs(e.Button, e.Clicks, e.X + pnlControlContainer.Left, e.Y + pnlControlContainer.Top, e.Delta));
		}

		/// <summary>
		/// Shared by the caption, panel and close button, so the control raises MouseEnter and
		/// MouseLeave as the pointer crosses its children.
		/// </summary>
		private void lblHandleCaption_MouseEnter(object sender, System.EventArgs e)
		{
			this.OnMouseEnter(System.EventArgs.Empty);
		}

		private void pnlControlContainer_MouseLeave(object sender, System.EventArgs e)
		{
			this.OnMouseLeave(System.EventArgs.Empty);
		}
		

		public override DockStyle Dock
		{
			get
			{
				return base.Dock;
			}
			set
			{
				// Any assigned value is replaced by None, so the control is never docked.
				base.Dock = DockStyle.None;
			}
		}

		#region Properties
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.DefaultValue(true)]
		public bool AllowExpandCollapse
		{
			get 
			{
				return this.allowExpandCollapse;
			}
			set
			{
				// Gates only mouse toggling and the hand cursor; ExpandView, CollapseView and
				// IsExpanded still work when it is false.
				this.allowExpandCollapse = value;
			}
		}

		[System.ComponentModel.Browsable(true),
		System.ComponentModel.DefaultValue(false)]
		public bool AllowClick
		{
			get 
			{
				return this.allowClick;
			}
			set
			{
				this.allowClick = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public int ExpandedHeight
		{
			get { return this.expandedHeight; }
			set 
			{ 
				// Takes effect on the next expand; after load, each collapse overwrites it with
				// the current height.
				expandedHeight = value;
			}
		}
		protected bool UseFixedExpandedWidth
		{
			get { return this.useFixedExpandedWidth; }
			set 
			{ 
				// When true, expanding and collapsing also switch Width between expandedWidth and
				// collapsedWidth, outside design mode.
				this.useFixedExpandedWidth = value;				
			}
		}

		public int ExpandedWidth
		{
			get { return this.expandedWidth; }
			set 
			{ 
				expandedWidth = value;
			}
		}

		protected ArrayList ExcludedControls
		{
			// Consulted only by MoveControlsIntoPanel, which runs from OnLoad, so entries matter
			// only if they are added before the control loads.
			get
			{
				return this.excludedControls;
			}
		}

		[System.ComponentModel.Browsable(true),
		System.ComponentModel.DefaultValue(24)]
		public int HeaderHeight
		{
			get { return this.headerHeight; }
			set 
			{ 
				// When collapsed, the control is resized to the new header height at once; layout
				// then reapplies the view.
				this.headerHeight = value;
				
				if (!this.IsExpanded) 
				{
					this.Height = this.headerHeight;
				} //if
				
				this.PerformLayout();
			}
		}

		[System.ComponentModel.Browsable(true),
		System.ComponentModel.DefaultValue("")]
		public virtual string TooltipText
		{
			get
			{
				// The getter reads the handle alone, while the setter writes the same text to the
				// caption and the panel so the tip shows over any of them.
				return this.tipHandle.GetOBMsgTip(this);
			}
			set
			{
				this.tipHandle.SetOBMsgTip(this, value);
				this.tipHandle.SetOBMsgTip(this.lblHandleCaption, value);
				this.tipHandle.SetOBMsgTip(this.pnlControlContainer, value);
			}
		}

		public bool IsExpanded
		{
			get { return this.isExpanded; }
			set 
			{
				// Goes through SwitchView, so if a handler cancels, the value read back after
				// assignment is unchanged.
				if(isExpanded != value)
					this.SwitchView(false);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Image HeaderIcon
		{
			get { return this.headerIcon; }
			set 
			{ 
				this.headerIcon = value;
				// Invalidate reaches ShowCurrentView through layout, which shows or hides the
				// icon.
				this.Invalidate();
			}
		}
		[System.ComponentModel.Browsable(true)]
		public bool DrawExpansionArrow
		{
			get { return this.drawExpansionArrow; }
			set 
			{ 
				this.drawExpansionArrow = value;
				this.Invalidate();
			}
		}
		[System.ComponentModel.Browsable(true)]
		public bool DrawCloseCross
		{
			get { return this.drawCloseCross; }
			set 
			{ 
				this.drawCloseCross = value;
				this.Invalidate();
			}
		}

		[System.ComponentModel.Browsable(true),
		System.ComponentModel.DefaultValue(false)]
		public bool AutoFitHeaderText
		{
			get { return this.lblHandleCaption.AutoSizeFontToFit; }
			set 
			{ 
				this.lblHandleCaption.AutoSizeFontToFit = value;
				this.Invalidate();
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string HeaderText
		{
			get { return this.lblHandleCaption.Text; }
			set 
			{ 
				this.lblHandleCaption.Text = value;
				this.Invalidate();
			}
		}

		[System.ComponentModel.Browsable(true)]
		public int ExpandDuration
		{
			get { return this.expandDuration; }
			set 
			{ 
				// Milliseconds that ExpandView reads at the next expand; zero or less disables
				// auto-collapse.
				expandDuration = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color ExpandedBackColor
		{
			get { return this.expandedBackColor; }
			set 
			{ 
				this.expandedBackColor = value;
				this.Invalidate();
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color ExpandedForeColor
		{
			get { return this.expandedForeColor; }
			set 
			{ 
				this.expandedForeColor = value;
				this.Invalidate();
			}
		}

		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color ExpandedHeaderBackColor
		{
			get { return this.expandedHeaderBackColor; }
			set 
			{ 
				this.expandedHeaderBackColor = value;
				// Invalidate(true) also repaints the child controls, such as the caption and the
				// close button, which paint with this color.
				this.Invalidate(true);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color ExpandedHeaderForeColor
		{
			get { return this.expandedHeaderForeColor; }
			set 
			{ 
				this.expandedHeaderForeColor = value;
				this.Invalidate();
			}
		}

		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color CollapsedHeaderBackColor
		{
			get { return this.collapsedHeaderBackColor; }
			set 
			{ 
				this.collapsedHeaderBackColor = value;
				this.Invalidate(true);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color CollapsedHeaderForeColor
		{
			get { return this.collapsedHeaderForeColor; }
			set 
			{ 
				this.collapsedHeaderForeColor = value;
				this.Invalidate();
			}
		}

		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color CollapsedBorderColor
		{
			get { return this.collapsedBorderColor; }
			set 
			{ 
				this.collapsedBorderColor= value;
				this.Invalidate();
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color ExpandedBorderColor
		{
			get { return this.expandedBorderColor; }
			set 
			{ 
				this.expandedBorderColor = value;
				this.Invalidate();
			}
		}

		#endregion //Properties
	}
}
