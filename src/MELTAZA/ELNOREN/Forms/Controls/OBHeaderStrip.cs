/*
 * Provides a WinForms header strip with two fixed tabs, a scrollable row of keyed editor tabs
 * followed by a close-job button, a caption line with the logged-on user and a logout icon, and a
 * job-notes button. Hosts add editor tabs by key, then use the same key to set each tab's status
 * icon, visibility and enablement. Each layout pass places the visible editor tabs inside the
 * dynamic panel with overlaps and a scroll offset, and shows scroll buttons when they overflow.
 * Checking a tab goes through one handler into OnTabSelected, which raises a cancellable
 * TabChanging and then TabChanged, and uses preventTabEvents to silence the Checked changes it
 * makes itself. Colour properties are stored and reach the buttons only at the next layout,
 * through the coloursChanged flag.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MELTAZA.ELNOREN.Tools;

using MELTAZA.CI;

namespace MELTAZA.ELNOREN.Forms.Controls
{
    /// <summary>
    /// Signature of TabChanged, raised once a change is committed; the args carry the previous tab,
    /// which is null when nothing was selected, and the new tab.
    /// </summary>
    public delegate void SelectedTabChanged( object sender, TabChangedEventArgs e );

    /// <summary>
    /// Signature of TabChanging, raised before a change; a handler that sets Cancel keeps the
    /// current selection.
    /// </summary>
    public delegate void SelectedTabChanging( object sender, TabChangingEventArgs e );

    /// <summary>
    /// Header strip with patient, job type and editor tabs.
    /// </summary>
    public class OBHeaderStrip : System.Windows.Forms.UserControl
    {
        #region Enum TabStatus

        /// <summary>
        /// Status values for SetTabStatus. Warning, Error and Incomplete share one icon,
        /// StrongWarning and OK each have their own, and Untouched and Current clear the icon.
        /// </summary>
        public enum TabStatus { Untouched, 
			                    Warning, 
			                    Error, 
			                    Incomplete, 
			                    OK, 
                                Current, 
                                StrongWarning }

        #endregion

        #region Events

        public event SelectedTabChanged TabChanged;

        public event SelectedTabChanging TabChanging;

        /// <summary>
        /// Raised when the close button is released by mouse, Space or Return while it is checked.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler CloseJob;

        public event System.EventHandler JobNotesClick;

        public event System.EventHandler LogoutClick;


        #endregion Events

        #region Controls

        private OBProgressIndicatorButton obProgressPatient;

        private OBProgressIndicatorButton obProgressJobType;

        private OBCircularButton cbtnJobNotes;

        #endregion Controls

        #region Database Columns

        #endregion Database Columns

        #region Private Member Variables

        private IContainer components;
        private Panel panel1;

        /// <summary>
        /// Editor tabs in the order they were added; this order drives left-to-right layout and
        /// arrow-key navigation. A tab joins pnlDynamicTabs only when a layout pass finds it
        /// visible.
        /// </summary>
        private ArrayList editorTabs = null;
        private bool showGeneralTabs = true;

        /// <summary>
        /// Caption without the dirty marker; the label shows it with "*" appended while
        /// ShowDirtyIndicator is on.
        /// </summary>
        private string captionStampText = "";

        private Color clrBackground = Color.DarkBlue;
        private Color clrDisabledBackground = Color.Gray;
        private Color clrBorder = Color.White;
        private Color clrDisabledBorder = Color.White;
        private Color clrBorderPressed = Color.White;
        private Color clrBackgroundPressed = Color.White;

        /// <summary>
        /// Set by the colour setters and cleared by SetButtonColours, so new colours reach the
        /// buttons only at the next layout pass.
        /// </summary>
        private bool coloursChanged = false;

        /// <summary>
        /// Pixel offset subtracted from every editor tab's position; ScrollLeft and ScrollRight
        /// change it in steps of 30.
        /// </summary>
        private int scrollPosition = 0;
        /// <summary>
        /// The tab committed by OnTabSelected; null before the first selection and after
        /// ClearEditorTabs removes it.
        /// </summary>
        private OBProgressIndicatorButton selectedTab;

        private OBProgressIndicatorButton obProgressClose;
        private System.Windows.Forms.ToolTip tooltipTabs;
        private System.Windows.Forms.ImageList ilIcons;
        private Label lblCaptionStamp;
        private Label lblLoggedOn;
        private PictureBox picLogout;
        /// <summary>
        /// While true, editorTab_CheckedChanged ignores Checked changes, so the control can set
        /// Checked itself without re-entering OnTabSelected.
        /// </summary>
        private bool preventTabEvents = false;
        private Panel pnlDynamicTabs;
        private Button btnScrollLeft;
        private Button btnScrollRight;
        private OBMsgTip obMsgTabs;
        /// <summary>
        /// Blocks re-entry into the close handlers while CloseJob handlers run and the selection is
        /// restored.
        /// </summary>
        private bool closeHandling = false;

        private bool jobNotesButtonHighlighted = false;

        private bool showDirtyIndicator = false;

        /// <summary>
        /// Set true only for the duration of keyboard navigation between editor tabs.
        /// </summary>
        private bool keepFocus = false;
        #endregion Private Member Variables

        #region Common Methods

        #region Constructors
        public OBHeaderStrip()
        {
            // This call is required by the Windows.Forms Form Designer.
            InitializeComponent();
            
            // Clears the designer's placeholder texts so nothing shows until Caption or
            // LoggedOnUser is set.
            this.lblCaptionStamp.Text = "";
            this.lblLoggedOn.Text = "";
            
            // Add any initialization after the InitializeComponent() call
            this.editorTabs = new ArrayList();

            // set the colours to default values
            clrBackground = Color.DarkBlue;
            clrBorder = Color.White;

            clrDisabledBackground = Color.Gray;
            clrDisabledBorder = Color.White;

            clrBorderPressed = Color.White;
            clrBackgroundPressed = Color.White;

            showGeneralTabs = true;

            // Left false so the first layout does not overwrite the colours the designer gave the
            // fixed tabs; for example, their LightGray border stays even though clrBorder is
            // White.
            coloursChanged = false;
        }
        #endregion Constructors

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion Dispose

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBHeaderStrip));
            this.obProgressPatient = new OBProgressIndicatorButton();
            this.obProgressJobType = new OBProgressIndicatorButton();
            this.cbtnJobNotes = new OBCircularButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLoggedOn = new System.Windows.Forms.Label();
            this.lblCaptionStamp = new System.Windows.Forms.Label();
            this.picLogout = new System.Windows.Forms.PictureBox();
            this.obProgressClose = new OBProgressIndicatorButton();
            this.tooltipTabs = new System.Windows.Forms.ToolTip(this.components);
            this.ilIcons = new System.Windows.Forms.ImageList(this.components);
            this.pnlDynamicTabs = new System.Windows.Forms.Panel();
            this.btnScrollLeft = new System.Windows.Forms.Button();
            this.btnScrollRight = new System.Windows.Forms.Button();
            this.obMsgTabs = new MELTAZA.ELNOREN.Tools.OBMsgTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogout)).BeginInit();
            this.pnlDynamicTabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // obProgressPatient
            // 
            this.obProgressPatient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.obProgressPatient.ButtonBackgroundColor = System.Drawing.Color.DarkBlue;
            this.obProgressPatient.ButtonBorderColor = System.Drawing.Color.LightGray;
            this.obProgressPatient.ButtonPressedBackgroundColor = System.Drawing.Color.White;
            this.obProgressPatient.ButtonPressedBorderColor = System.Drawing.Color.White;
            this.obProgressPatient.DialogResult = System.Windows.Forms.DialogResult.None;
            this.obProgressPatient.DisabledButtonBackgroundColor = System.Drawing.Color.Gray;
            this.obProgressPatient.DisabledButtonBorderColor = System.Drawing.Color.White;
            this.obProgressPatient.Font = new System.Drawing.Font("Tahoma", 8F);
            this.obProgressPatient.HideImageWhenSelected = false;
            this.obProgressPatient.IsFirstItem = true;
            this.obProgressPatient.IsLastItem = false;
            this.obProgressPatient.Key = "Patient";
            this.obProgressPatient.Location = new System.Drawing.Point(0, 8);
            this.obProgressPatient.Name = "obProgressPatient";
            this.obMsgTabs.SetOBMsgTip(this.obProgressPatient, "");
            this.obProgressPatient.ShowIncomingArrows = false;
            this.obProgressPatient.ShowOutgoingArrows = false;
            this.obProgressPatient.Size = new System.Drawing.Size(112, 32);
            this.obProgressPatient.StatusIcon = null;
            this.obProgressPatient.TabIndex = 0;
            this.obProgressPatient.Text = "Patient";
            this.obProgressPatient.CheckedChanged += new System.EventHandler(this.editorTab_CheckedChanged);
            // 
            // obProgressJobType
            // 
            this.obProgressJobType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.obProgressJobType.ButtonBackgroundColor = System.Drawing.Color.DarkBlue;
            this.obProgressJobType.ButtonBorderColor = System.Drawing.Color.LightGray;
            this.obProgressJobType.ButtonPressedBackgroundColor = System.Drawing.Color.White;
            this.obProgressJobType.ButtonPressedBorderColor = System.Drawing.Color.White;
            this.obProgressJobType.DialogResult = System.Windows.Forms.DialogResult.None;
            this.obProgressJobType.DisabledButtonBackgroundColor = System.Drawing.Color.Gray;
            this.obProgressJobType.DisabledButtonBorderColor = System.Drawing.Color.White;
            this.obProgressJobType.Font = new System.Drawing.Font("Tahoma", 8F);
            this.obProgressJobType.HideImageWhenSelected = false;
            this.obProgressJobType.IsFirstItem = false;
            this.obProgressJobType.IsLastItem = true;
            this.obProgressJobType.Key = "JobType";
            this.obProgressJobType.Location = new System.Drawing.Point(112, 8);
            this.obProgressJobType.Name = "obProgressJobType";
            this.obMsgTabs.SetOBMsgTip(this.obProgressJobType, "");
            this.obProgressJobType.ShowIncomingArrows = false;
            this.obProgressJobType.ShowOutgoingArrows = false;
            this.obProgressJobType.Size = new System.Drawing.Size(112, 32);
            this.obProgressJobType.StatusIcon = null;
            this.obProgressJobType.TabIndex = 1;
            this.obProgressJobType.Text = "Auftragsart";
            this.obProgressJobType.CheckedChanged += new System.EventHandler(this.editorTab_CheckedChanged);
            // 
            // cbtnJobNotes
            // 
            this.cbtnJobNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbtnJobNotes.Enabled = false;
            this.cbtnJobNotes.GreyedImage = ((System.Drawing.Image)(resources.GetObject("cbtnJobNotes.GreyedImage")));
            this.cbtnJobNotes.Image = ((System.Drawing.Image)(resources.GetObject("cbtnJobNotes.Image")));
            this.cbtnJobNotes.Location = new System.Drawing.Point(696, 4);
            this.cbtnJobNotes.Name = "cbtnJobNotes";
            this.obMsgTabs.SetOBMsgTip(this.cbtnJobNotes, "");
            this.cbtnJobNotes.Shininess = 100;
            this.cbtnJobNotes.Size = new System.Drawing.Size(40, 32);
            this.cbtnJobNotes.TabIndex = 3;
            this.cbtnJobNotes.Click += new System.EventHandler(this.cbtnJobNotes_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblLoggedOn);
            this.panel1.Controls.Add(this.lblCaptionStamp);
            this.panel1.Controls.Add(this.picLogout);
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.obMsgTabs.SetOBMsgTip(this.panel1, "");
            this.panel1.Size = new System.Drawing.Size(736, 16);
            this.panel1.TabIndex = 2;
            // 
            // lblLoggedOn
            // 
            this.lblLoggedOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoggedOn.AutoSize = true;
            this.lblLoggedOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggedOn.Location = new System.Drawing.Point(656, 0);
            this.lblLoggedOn.Name = "lblLoggedOn";
            this.obMsgTabs.SetOBMsgTip(this.lblLoggedOn, "");
            this.lblLoggedOn.Size = new System.Drawing.Size(57, 13);
            this.lblLoggedOn.TabIndex = 1;
            this.lblLoggedOn.Text = "LoggedOn";
            this.lblLoggedOn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCaptionStamp
            // 
            this.lblCaptionStamp.AutoSize = true;
            this.lblCaptionStamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaptionStamp.Location = new System.Drawing.Point(8, 0);
            this.lblCaptionStamp.Name = "lblCaptionStamp";
            this.obMsgTabs.SetOBMsgTip(this.lblCaptionStamp, "");
            this.lblCaptionStamp.Size = new System.Drawing.Size(65, 13);
            this.lblCaptionStamp.TabIndex = 0;
            this.lblCaptionStamp.Text = "Patient | Job";
            this.lblCaptionStamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picLogout
            // 
            this.picLogout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picLogout.Image = ((System.Drawing.Image)(resources.GetObject("picLogout.Image")));
            this.picLogout.Location = new System.Drawing.Point(712, -1);
            this.picLogout.Name = "picLogout";
            this.obMsgTabs.SetOBMsgTip(this.picLogout, "");
            this.picLogout.Size = new System.Drawing.Size(20, 16);
            this.picLogout.TabIndex = 0;
            this.picLogout.TabStop = false;
            this.picLogout.Visible = false;
            this.picLogout.Click += new System.EventHandler(this.picLogout_Click);
            // 
            // obProgressClose
            // 
            this.obProgressClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.obProgressClose.ButtonBackgroundColor = System.Drawing.Color.DarkBlue;
            this.obProgressClose.ButtonBorderColor = System.Drawing.Color.White;
            this.obProgressClose.ButtonPressedBackgroundColor = System.Drawing.Color.White;
            this.obProgressClose.ButtonPressedBorderColor = System.Drawing.Color.White;
            this.obProgressClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.obProgressClose.DisabledButtonBackgroundColor = System.Drawing.Color.Gray;
            this.obProgressClose.DisabledButtonBorderColor = System.Drawing.Color.White;
            this.obProgressClose.Font = new System.Drawing.Font("Marlett", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.obProgressClose.HideImageWhenSelected = false;
            this.obProgressClose.IsFirstItem = false;
            this.obProgressClose.IsLastItem = true;
            this.obProgressClose.Key = "JobType";
            this.obProgressClose.Location = new System.Drawing.Point(432, 0);
            this.obProgressClose.Name = "obProgressClose";
            this.obMsgTabs.SetOBMsgTip(this.obProgressClose, "");
            this.obProgressClose.ShowIncomingArrows = false;
            this.obProgressClose.ShowOutgoingArrows = false;
            this.obProgressClose.Size = new System.Drawing.Size(24, 32);
            this.obProgressClose.StatusIcon = null;
            this.obProgressClose.TabIndex = 0;
            this.obProgressClose.Text = "r";
            this.tooltipTabs.SetToolTip(this.obProgressClose, "Close Job");
            this.obProgressClose.Visible = false;
            this.obProgressClose.CheckedChanged += new System.EventHandler(this.obProgressClose_CheckedChanged);
            this.obProgressClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.obProgressClose_MouseUp);
            this.obProgressClose.KeyUp += new System.Windows.Forms.KeyEventHandler(this.obProgressClose_KeyUp);
            // 
            // ilIcons
            // 
            this.ilIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilIcons.ImageStream")));
            this.ilIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.ilIcons.Images.SetKeyName(0, "");
            this.ilIcons.Images.SetKeyName(1, "");
            this.ilIcons.Images.SetKeyName(2, "strongWarning3.gif");
            // 
            // pnlDynamicTabs
            // 
            this.pnlDynamicTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDynamicTabs.Controls.Add(this.obProgressClose);
            this.pnlDynamicTabs.Location = new System.Drawing.Point(232, 8);
            this.pnlDynamicTabs.Name = "pnlDynamicTabs";
            this.obMsgTabs.SetOBMsgTip(this.pnlDynamicTabs, "");
            this.pnlDynamicTabs.Size = new System.Drawing.Size(456, 32);
            this.pnlDynamicTabs.TabIndex = 4;
            // 
            // btnScrollLeft
            // 
            this.btnScrollLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnScrollLeft.Font = new System.Drawing.Font("Marlett", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnScrollLeft.Location = new System.Drawing.Point(232, 0);
            this.btnScrollLeft.Name = "btnScrollLeft";
            this.obMsgTabs.SetOBMsgTip(this.btnScrollLeft, "");
            this.btnScrollLeft.Size = new System.Drawing.Size(16, 8);
            this.btnScrollLeft.TabIndex = 5;
            this.btnScrollLeft.Text = "3";
            this.btnScrollLeft.Visible = false;
            this.btnScrollLeft.Click += new System.EventHandler(this.btnScrollLeft_Click);
            // 
            // btnScrollRight
            // 
            this.btnScrollRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScrollRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnScrollRight.Font = new System.Drawing.Font("Marlett", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnScrollRight.Location = new System.Drawing.Point(648, 0);
            this.btnScrollRight.Name = "btnScrollRight";
            this.obMsgTabs.SetOBMsgTip(this.btnScrollRight, "");
            this.btnScrollRight.Size = new System.Drawing.Size(16, 8);
            this.btnScrollRight.TabIndex = 6;
            this.btnScrollRight.Text = "4";
            this.btnScrollRight.Visible = false;
            this.btnScrollRight.Click += new System.EventHandler(this.btnScrollRight_Click);
            // 
            // OBHeaderStrip
            // 
            this.obMsgTabs.ShowTitleBar = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnScrollRight);
            this.Controls.Add(this.btnScrollLeft);
            this.Controls.Add(this.pnlDynamicTabs);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.obProgressJobType);
            this.Controls.Add(this.obProgressPatient);
            this.Controls.Add(this.cbtnJobNotes);
            this.Name = "OBHeaderStrip";
            this.obMsgTabs.SetOBMsgTip(this, "");
            this.Size = new System.Drawing.Size(736, 56);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogout)).EndInit();
            this.pnlDynamicTabs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        #region Editor Tab Access Methods

        /// <summary>
        /// Removes each editor tab found in the panel, disposes it, clears the selection if it was
        /// one of them, resets scrolling and hides and unchecks the close button. Layout is
        /// suspended for the whole batch and resumed with one layout pass.
        /// </summary>
        public void ClearEditorTabs()
        {
            this.SuspendLayout();

            foreach (Control c in editorTabs)
            {
                // Only tabs that a layout pass has already placed in the panel are removed and
                // disposed here.
                if (pnlDynamicTabs.Controls.Contains(c))
                {
                    pnlDynamicTabs.Controls.Remove(c);

                    // deselect if it was selected
                    if (c == this.selectedTab)
                        selectedTab = null;

                    c.Dispose();
                }
            }

            // Reset so that a new set of tabs starts at the left edge rather than at the old
            // offset.
            this.scrollPosition = 0;
            this.obProgressClose.Visible = false;
            this.obProgressClose.Checked = false;

            editorTabs.Clear();

            editorTabs = new ArrayList();

            this.ResumeLayout(true);
        }

        /// <summary>
        /// Returns the key of the editor tab at index in insertion order, or an empty string when
        /// there are none; with tabs present, an index out of range throws from the ArrayList.
        /// </summary>
        public string GetEditorTabKey(int index)
        {
            if (editorTabs.Count > 0)
                return ((OBProgressIndicatorButton)editorTabs[index]).Key;
            else
                return string.Empty;
        }

        /// <summary>
        /// Checks the Patient and JobType keys first, so an editor tab that reuses either key is
        /// never returned from here. Otherwise it returns the first editor tab with a matching key,
        /// or null.
        /// </summary>
        public OBProgressIndicatorButton GetTab(string key)
        {
            if (key == obProgressPatient.Key)
                return obProgressPatient;

            if (key == obProgressJobType.Key)
                return obProgressJobType;

            foreach (OBProgressIndicatorButton p in editorTabs)
            {
                if (p.Key == key)
                    return p;
            }
            return null;
        }

        public OBProgressIndicatorButton CurrentTab
        { get { return this.selectedTab; } }

        /// <summary>
        /// Gives an empty string rather than null when nothing is selected.
        /// </summary>
        public string CurrentTabKey
        {
            get
            {
                if (selectedTab != null)
                    return this.selectedTab.Key;
                else
                    return "";
            }
        }

        [Browsable(true)]
        public Color ButtonBackgroundColor
        {
            get { return this.clrBackground; }
            // The colour is stored and flagged; the buttons get it at the next LayoutTabs pass,
            // not from the Invalidate.
            set
            {
                this.clrBackground = value;
                this.Invalidate();
                this.coloursChanged = true;
            }
        }

        [Browsable(true)]
        public Color ButtonPressedBackgroundColor
        {
            get { return this.clrBackgroundPressed; }
            set
            {
                this.clrBackgroundPressed = value;
                this.Invalidate();
                this.coloursChanged = true;
            }
        }

        [Browsable(true)]
        public Color ButtonPressedBorderColor
        {
            get { return this.clrBorderPressed; }
            set
            {
                this.clrBorderPressed = value;
                this.Invalidate();
                this.coloursChanged = true;
            }
        }

        [Browsable(true)]
        public Color DisabledButtonBackgroundColor
        {
            get { return this.clrDisabledBackground; }
            set
            {
                this.clrDisabledBackground = value;
                this.Invalidate();
                this.coloursChanged = true;
            }
        }

        [Browsable(true)]
        public Color ButtonBorderColor
        {
            get { return this.clrBorder; }
            set
            {
                this.clrBorder = value;
                this.Invalidate();
                this.coloursChanged = true;
            }
        }

        [Browsable(true)]
        public Color DisabledButtonBorderColor
        {
            get { return this.clrDisabledBorder; }
            set
            {
                this.clrDisabledBorder = value;
                this.Invalidate();
                this.coloursChanged = true;
            }
        }

        [Browsable(true)]
        public string Caption
        {
            get { return this.captionStampText; }
            set
            {
                this.captionStampText = value;
                this.UpdateCaptionDisplay();
            }
        }

        /// <summary>
        /// Appends "*" to a non-empty caption while the dirty indicator is on, so "A | B" shows as
        /// "A | B*". An empty caption stays empty either way.
        /// </summary>
        private void UpdateCaptionDisplay()
        {
            if (this.ShowDirtyIndicator && !string.IsNullOrEmpty(this.captionStampText))
                this.lblCaptionStamp.Text = this.captionStampText + "*";
            else
                this.lblCaptionStamp.Text = this.captionStampText; 
        }

        [Browsable(true)]
        public string LoggedOnUser
        {
            get { return this.lblLoggedOn.Text; }
            // Right-aligns the label against the logout icon using the label's width after the
            // text change; a width of 57 with the icon at 712 puts the label at 655. The icon is
            // shown only while the text is non-empty.
            set
            {
                this.lblLoggedOn.Text = value;
                this.lblLoggedOn.Left = this.picLogout.Left - this.lblLoggedOn.Width;
                
                if (this.lblLoggedOn.Text.Length > 0)
                    this.picLogout.Visible = true;
                else
                    this.picLogout.Visible = false;
            }
        }

        public override Font Font
        {
            get { return base.Font;  }
            set 
            {
                base.Font = value;
                
                // The null checks cover calls made before the constructor has created the tab list
                // and the fixed tabs.
                if (editorTabs != null)
                {
                    foreach (Control c in editorTabs)
                        c.Font = value;
                }

                if (obProgressJobType != null)
                    obProgressJobType.Font = value;

                if (obProgressPatient != null)
                    obProgressPatient.Font = value;
            }
        }

        /// <summary>
        /// Creates an auto-sizing editor tab between 40 and 120 px wide, copies the current colours
        /// and font to it, appends it to editorTabs and wires its selection and arrow-key events.
        /// The layout pass started by PerformLayout places it in the panel, and the tab is returned
        /// so the caller can adjust it further.
        /// </summary>
        public OBProgressIndicatorButton AddEditorTab(string key, string description)
        {
            OBProgressIndicatorButton newTab = new OBProgressIndicatorButton();

            newTab.HideImageWhenSelected = true;
            newTab.AutoSize = true;
            newTab.MinWidth = 40;
            newTab.MaxWidth = 120;
            newTab.Text = description;
            // Keys are not checked for duplicates; GetTab and SelectTab return the first tab added
            // with a given key.
            newTab.Key = key;
            newTab.TabStop = false;

            newTab.ButtonBackgroundColor = clrBackground;
            newTab.ButtonBorderColor = clrBorder;
           
            newTab.ButtonPressedBackgroundColor = clrBackgroundPressed;
            newTab.ButtonPressedBorderColor = clrBorderPressed;

            newTab.Font = Font;

            editorTabs.Add(newTab);

            newTab.Name = key;
            newTab.CheckedChanged += new EventHandler(this.editorTab_CheckedChanged);

            // Arrow keys come back as SelectButtonToLeft and SelectButtonToRight events, so
            // navigation follows editorTabs order and wraps.
            newTab.HandleCursorKeysThroughCustomEventHandlers = true;
            newTab.SelectButtonToLeft += new EventHandler(this.editorTab_SelectButtonToLeft);
            newTab.SelectButtonToRight += new EventHandler(this.editorTab_SelectButtonToRight);

            this.PerformLayout();

            this.Invalidate();
            
            return newTab;
        }

        /// <summary>
        /// Moves the selection one editor tab to the right and wraps from the last tab to the
        /// first; with three tabs, index 2 goes to 0. A sender that is not in the list changes
        /// nothing. Setting Checked runs the normal selection path, so a TabChanging handler can
        /// still cancel the move.
        /// </summary>
        private void editorTab_SelectButtonToRight(object sender, EventArgs e)
        {
            // determine the index of the sender tab
            // if there is another tab to the right then focus that.
            int senderIndex = editorTabs.IndexOf(sender);
            int target = -1;

            // is the sender not the last button
            if (senderIndex > -1 && senderIndex < editorTabs.Count - 1)
                target = senderIndex + 1; // give focus to the item on the right of the one that gave up focus
            else if (senderIndex > -1)
                target = 0; // give focus to the first button

            this.KeepFocus = true;
            if (target > -1)
            {
                ((OBProgressIndicatorButton)editorTabs[target]).Checked = true;
                ((OBProgressIndicatorButton)editorTabs[target]).Focus();
            }
            this.KeepFocus = false;
        }

        /// <summary>
        /// Mirror of the right move: index 0 wraps to the last tab, which is index 2 with three
        /// tabs.
        /// </summary>
        private void editorTab_SelectButtonToLeft(object sender, EventArgs e)
        {
            // determine the index of the sender tab
            // if it it the leftmost or only tab then focus the rightmost 
            // otherwise focus(the tab to the left of the sender)

            int senderIndex = editorTabs.IndexOf(sender);
            int target = -1;

            // is the sender not the first button
            if (senderIndex > 0) 
                target = senderIndex - 1; // give focus to the item on the left of the one that gave up focus
            else if (senderIndex == 0) 
                target = editorTabs.Count - 1; // give focus to the last tab button

            this.KeepFocus = true;

            if (target > -1)
            {
                ((OBProgressIndicatorButton)editorTabs[target]).Checked = true;
                ((OBProgressIndicatorButton)editorTabs[target]).Focus();
            }
            
            this.KeepFocus = false;
        }

        public bool KeepFocus
        {
            get { return keepFocus; }
            set { keepFocus = value; }
        }

        /// <summary>
        /// Pushes the stored normal and pressed colours to the close button, the fixed tabs and
        /// every editor tab, but only when a colour setter has run since the last push.
        /// </summary>
        private void SetButtonColours()
        {
            if (coloursChanged)
            {
                SetButtonColours(obProgressClose);

                SetButtonColours(obProgressPatient);

                SetButtonColours(obProgressJobType);

                foreach (OBProgressIndicatorButton c in editorTabs)
                    SetButtonColours(c);

                coloursChanged = false;
            }
        }

        private void SetButtonColours(OBProgressIndicatorButton btn)
        {
            btn.ButtonBackgroundColor = this.clrBackground;
            btn.ButtonBorderColor = this.clrBorder;
            btn.ButtonPressedBackgroundColor = this.clrBackgroundPressed;
            btn.ButtonPressedBorderColor = this.clrBorderPressed;
        }

        /// <summary>
        /// Uses the default icon for the status and sets the tip message.
        /// </summary>
        public void SetTabStatus(string key, TabStatus status, string statusMessage)
        {
            SetTabStatus(key, status, statusMessage, false, null);
        }

        /// <summary>
        /// Picks the icon, then applies the icon and the message tip to the tab found by key. An
        /// unknown key changes nothing. With useCustomValidationImage set, the given image replaces
        /// the status mapping even when it is null.
        /// </summary>
        public void SetTabStatus(string key, TabStatus status, string statusMessage, bool useCustomValidationImage, Image customValidationImage)
        {
            Image imgStatus = null;

            if (useCustomValidationImage)
                imgStatus = customValidationImage;
            else
            {
                switch (status)
                {
                    case TabStatus.Warning:
                    case TabStatus.Error:
                    case TabStatus.Incomplete:
                        // Indexes refer to the image order in ilIcons' resource stream.
                        imgStatus = this.ilIcons.Images[1];
                        break;

                    case TabStatus.StrongWarning:
                        imgStatus = this.ilIcons.Images[2];
                        break;

                    case TabStatus.OK:
                        imgStatus = this.ilIcons.Images[0];
                        break;

                    default:
                        imgStatus = null;
                        break;
                }
            }

            OBProgressIndicatorButton btn = GetTab(key);
            if (btn != null)
            {
                btn.StatusIcon = imgStatus;
                this.obMsgTabs.SetOBMsgTip(btn, statusMessage);
            }
        }

        /// <summary>
        /// Uses the default icon and clears the tip message.
        /// </summary>
        public void SetTabStatus(string key, TabStatus status)
        {
            SetTabStatus(key, status, "");
        }

        /// <summary>
        /// Sets a tab's visibility, and can cause the tabs to re-shuffle if
        /// the visibility is effected.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="visible"></param>
        public void SetTabVisibility(string key, bool visible)
        {
            OBProgressIndicatorButton btn = GetTab(key);

            // Layout is redone only when visibility actually changes. A hidden tab stays in the
            // panel but is skipped when tabs are positioned.
            if (btn != null && btn.Visible != visible)
            {
                btn.Visible = visible;
                this.LayoutTabs();
            }
        }

        public void SetTabEnablement(string key, bool enabled)
        {
            OBProgressIndicatorButton btn = GetTab(key);

            // An unknown key is ignored.
            if (btn != null)
                btn.Enabled = enabled;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Every layout of the control repositions the tabs, including layouts caused by
            // resizing and by the PerformLayout calls from adding tabs, scrolling and Refresh.
            this.LayoutTabs();
        }

        /// <summary>
        /// Sizes the dynamic panel to span from the fixed tabs, or from the left edge when they are
        /// hidden, to the job-notes button. It then applies pending colours, positions the visible
        /// editor tabs left to right shifted by scrollPosition, places the close button after them
        /// and toggles the scroll buttons.
        /// </summary>
        private void LayoutTabs()
        {
            this.SuspendLayout();
            
            if (this.showGeneralTabs)
            {
                this.obProgressJobType.Visible = true;
                this.obProgressPatient.Visible = true;
                // Leaves an 8 px gap; with JobType ending at 224, the panel starts at 232.
                this.pnlDynamicTabs.Left = this.obProgressJobType.Right + 8;
                this.pnlDynamicTabs.Width = this.cbtnJobNotes.Left - pnlDynamicTabs.Left;
            }
            else
            {
                this.obProgressJobType.Visible = false;
                this.obProgressPatient.Visible = false;
                this.pnlDynamicTabs.Left = 0;
                this.pnlDynamicTabs.Width = this.cbtnJobNotes.Left - pnlDynamicTabs.Left;
            }
 
            SetButtonColours();

            int counter = 0;
            int currentX = 0 - scrollPosition;

			int buttonMaxWidth = 120;

            if (this.editorTabs.Count > 0)
            {
                // Splits the panel width evenly with a floor of 120: 456 px over 3 tabs gives 152,
                // and over 5 tabs gives 91, which is raised to 120.
                buttonMaxWidth = this.pnlDynamicTabs.ClientSize.Width / this.editorTabs.Count;

                if (buttonMaxWidth < 120)
                    buttonMaxWidth = 120;
            }

            foreach (OBProgressIndicatorButton c in editorTabs)
            {
                if (!c.IsDisposed)
                {
                    if (c.Visible)
                    {
                        if (!pnlDynamicTabs.Controls.Contains(c))
                            pnlDynamicTabs.Controls.Add(c);

                        c.MaxWidth = buttonMaxWidth;
                        
                        // need the first and last ones flagged correctly for correct painting
                        if (counter == 0)
                            c.IsFirstItem = true;
                        else
                            c.IsFirstItem = false;
                        // With 100 px tabs and no scroll, the first tab is at 0 and currentX
                        // becomes 90, the second is at 80 and currentX becomes 180, and the third
                        // is at 170. The second tab therefore overlaps the first by 20 px, and
                        // each later tab overlaps the one before it by 10.
                        if (counter > 0) // overlapping tabs
                            c.Left = currentX - 10;
                        else
                            c.Left = currentX;
                        // Only the tab at the end of editorTabs is drawn without outgoing arrows.
                        if (counter == editorTabs.Count - 1)
                        {
                            c.IsLastItem = false;
                            c.ShowOutgoingArrows = false;
                            currentX = currentX + c.Width  - 10;
                        }
                        else
                        {
                            c.IsLastItem = false;
                            c.ShowOutgoingArrows = true;
                            currentX = currentX + c.Width - 10;
                        }
                        c.Top = 0;
                        
                        // make sure it is wide enough - if it a autosizing button
                        // the designer will be sized at the time the main form is resized.
                        // because they are not anchored.
                        if (!c.AutoSize)
                            c.Width = obProgressJobType.Width;

                        c.Height = obProgressJobType.Height;
                    }
                    
                    
                    // The counter also advances for hidden tabs, so IsFirstItem and the last-tab
                    // test use positions in editorTabs, not positions among visible tabs.
                    counter++;
                }
            }

            bool scrollRight = false;
            bool scrollLeft = (scrollPosition > 0);

            // The close button appears once any undisposed editor tab exists; after
            // ClearEditorTabs empties the list, it stays hidden.
            if (counter > 0)
            {
                this.obProgressClose.Top = 0;
                this.obProgressClose.Height = obProgressJobType.Height;
                
                // On overflow, the close button is pinned to the right edge and scrolling right is
                // offered; for example, currentX 450 plus width 24 exceeds 456, so the button goes
                // to 432. Scrolling left is offered whenever the offset is positive.
                if (currentX + this.obProgressClose.Width > this.pnlDynamicTabs.ClientSize.Width)
                {
                    scrollRight = true;
                    this.obProgressClose.Left = this.pnlDynamicTabs.ClientSize.Width - this.obProgressClose.Width;
                }
                else
                    this.obProgressClose.Left = currentX;

                this.obProgressClose.Visible = true;
            }

            this.btnScrollRight.Visible = scrollRight;
            this.btnScrollLeft.Visible = scrollLeft;

            this.ResumeLayout();
        }
        
        private void editorTab_CheckedChanged(object sender, EventArgs e)
        {
            // Reacts only when a tab becomes checked, and not while the control is setting Checked
            // itself.
            if (!this.preventTabEvents && ((OBProgressIndicatorButton)sender).Checked)
            {
                OBProgressIndicatorButton newTab = (OBProgressIndicatorButton)sender;

                this.OnTabSelected(newTab);
            }
  
        }

        /// <summary>
        /// Call whenever a tab has been selected, or deselected.
        /// This will raise the selection events to the parent form.
        /// </summary>
        /// <param name="newTab"></param>
        protected virtual void OnTabSelected(OBProgressIndicatorButton newTab)
        {
            // Handlers see the current tab, which may be null, and the requested tab before
            // anything changes.
            TabChangingEventArgs e = new TabChangingEventArgs(selectedTab, newTab);
            if (this.TabChanging != null)
                TabChanging(this, e);

            if (e.Cancel)
            {
                // On cancel, the current tab is re-checked and the requested tab unchecked,
                // without raising further selection events.
                preventTabEvents = true;
                if (selectedTab != null)
                    selectedTab.Checked = true;
                newTab.Checked = false;
                preventTabEvents = false;
            }
            else
            {
                // The previous tab is unchecked before the new one is committed, so only one tab
                // is checked when TabChanged fires.
                OBProgressIndicatorButton previousTab = selectedTab;
                if (previousTab != null)
                {
                    preventTabEvents = true;
                    previousTab.Checked = false;
                    preventTabEvents = false;
                }

                this.selectedTab = newTab;
                preventTabEvents = true;
                newTab.Checked = true;
                preventTabEvents = false;

                // The new tab is scrolled into view before TabChanged is raised.
                this.EnsureTabVisible(newTab);

                if (this.TabChanged != null)
                    TabChanged(this, new TabChangedEventArgs(previousTab, newTab));
            }
        }

        /// <summary>
        /// Applies only to visible editor tabs inside the panel. Each ScrollLeft relayouts and so
        /// updates Left; the right bound leaves room for the close button. Once any left scroll has
        /// happened, no right scroll follows.
        /// </summary>
        private void EnsureTabVisible(OBProgressIndicatorButton targetButton)
        {
            bool performedReposition = false; 

            if (targetButton != null && targetButton.Parent == this.pnlDynamicTabs && targetButton.Visible)
            {
                while (targetButton.Left < 0)
                {
                    this.ScrollLeft();
                    performedReposition = true;
                }

                while (targetButton.Right > this.pnlDynamicTabs.Width - this.obProgressClose.Width && !performedReposition)
                {
                    this.ScrollRight();
                }
            }
        }

        /// <summary>
        /// Checking the tab goes through editorTab_CheckedChanged, so the usual events fire and
        /// TabChanging can cancel. An unknown key does nothing, and a null key throws on Equals.
        /// </summary>
        public void SelectTab(string key)
        {
            OBProgressIndicatorButton tab = null;

            if (key.Equals(obProgressJobType.Key))
                tab = obProgressJobType;
            else if (key.Equals(obProgressPatient.Key))
                tab = obProgressPatient;
            else
            {
                foreach (OBProgressIndicatorButton pb in this.editorTabs)
                {
                    if (pb.Key == key)
                    {
                        tab = pb;
                        break;
                    }
                }
            }

            if (tab != null)
                tab.Checked = true;
        }

        /// <summary>
        /// Repaints, then runs layout again so tab positions and colours are refreshed.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            this.PerformLayout();
        }

        #endregion Editor Tab Access Methods
        #endregion Common Methods

        #region Events

        private void obProgressClose_CheckedChanged(object sender, System.EventArgs e)
        {   
        }

        /// <summary>
        /// Raises CloseJob with new args, then relayouts so that tabs added or removed by the
        /// handlers are repositioned.
        /// </summary>
        protected virtual void OnCloseJob()
        {
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            if (this.CloseJob != null)
                this.CloseJob(this, e);

            this.PerformLayout();
        }

        protected virtual void OnJobNotesClick(System.EventArgs e)
        {
            if (this.JobNotesClick != null)
                JobNotesClick(this, e);
        }

        protected virtual void OnLogoutClick(System.EventArgs e)
        {
            if (this.LogoutClick != null)
                LogoutClick(this, e);
        }

        /// <summary>
        /// Suitable for external usage where the TabCaption property may not be 
        /// suitable.
        /// </summary>
        /// <param name="patientText"></param>
        /// <param name="jobTypeText"></param>
        public void SetText(string patientText, string jobTypeText, string closeJobText, string logoutText)
        {
            // Sets the fixed tabs' captions and the close and logout tooltips in one call.
            this.obProgressPatient.Text = patientText;
            this.obProgressJobType.Text = jobTypeText;

            this.tooltipTabs.SetToolTip(this.obProgressClose, closeJobText);
            this.tooltipTabs.SetToolTip(this.picLogout, logoutText);
        }

        #endregion Events

        #region Control Events
        /// <summary>
        /// If the close button was checked on release, CloseJob is raised first; the checked state
        /// then goes back to the selected tab.
        /// </summary>
        private void obProgressClose_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.closeHandling)
            {
                this.closeHandling = true;

                if (obProgressClose.Checked)
                    OnCloseJob();

                // The selected tab is re-checked without raising selection events; if no live
                // selection exists, the close button is simply unchecked.
                if (this.selectedTab != null && !this.selectedTab.IsDisposed)
                {
                    this.preventTabEvents = true;
                    this.selectedTab.Checked = true;
                    this.preventTabEvents = false;
                }
                else
                    this.obProgressClose.Checked = false;

                this.closeHandling = false;
            }
        }

        private void obProgressClose_KeyUp(object sender, KeyEventArgs e)
        {
            // Space and Return follow the same path as a mouse release.
            if (e.KeyCode.Equals(System.Windows.Forms.Keys.Space) || e.KeyCode.Equals(Keys.Return))
            {
                if (!this.closeHandling)
                {
                    this.closeHandling = true;

                    if (obProgressClose.Checked)
                        OnCloseJob();

                    if (this.selectedTab != null && !this.selectedTab.IsDisposed)
                    {
                        this.preventTabEvents = true;
                        this.selectedTab.Checked = true;
                        this.preventTabEvents = false;
                    }
                    else
                        this.obProgressClose.Checked = false;

                    this.closeHandling = false;
                }
            }
        }

        private void cbtnJobNotes_Click(object sender, EventArgs e)
        {
            this.OnJobNotesClick(EventArgs.Empty);
        }

        private void picLogout_Click(object sender, EventArgs e)
        {
            this.OnLogoutClick(EventArgs.Empty);
        }

        private void btnScrollLeft_Click(object sender, EventArgs e)
        {
            this.ScrollLeft();
        }

        private void ScrollLeft()
        {
            // Shifts the tabs by 30 px; the PerformLayout call makes LayoutTabs apply the new
            // offset.
            this.scrollPosition -= 30;
            this.PerformLayout();
        }

        private void btnScrollRight_Click(object sender, EventArgs e)
        {
            this.ScrollRight();
        }

        private void ScrollRight()
        {
            this.scrollPosition += 30;
            this.PerformLayout();
        }
        #endregion

        #region Enums

        #endregion

        #region Public Properties

         /// <summary>
         /// Only stored; the change takes effect at the next layout, for example after Refresh.
         /// </summary>
         [DefaultValue(true)]
        public bool ShowGeneralTabs
        {
            get { return this.showGeneralTabs; }
            set { this.showGeneralTabs = value; }
        }

        [DefaultValue(true)]
        public bool JobNotesButtonVisible
        {
            get { return this.cbtnJobNotes.Visible; }
            set { this.cbtnJobNotes.Visible = value; }
        }

        [DefaultValue(false)]
        public bool JobNotesButtonEnabled
        {
            get { return this.cbtnJobNotes.Enabled; }
            set 
            { 
                this.cbtnJobNotes.Enabled = value;

                // Disabling the button also removes its highlight.
                if (!value)
                    this.JobNotesButtonHighlighted = false;
            }
        }

        [DefaultValue(false)]
        public bool JobNotesButtonHighlighted
        {
            get
            {
                return this.jobNotesButtonHighlighted; 
            }
            set
            {
                this.jobNotesButtonHighlighted = value;
                // The highlight is shown only through the button's back colour.
                if (value)
                    this.cbtnJobNotes.BackColor = OBColor.ButtonBackHighlighted;
                else
                    this.cbtnJobNotes.BackColor = OBColor.ButtonBack;
            }
        }

        [DefaultValue("")]
        public string JobNotesTooltipText
        {
            get
            {
                return this.tooltipTabs.GetToolTip(this.cbtnJobNotes);
            }
            set
            {
                this.tooltipTabs.SetToolTip(this.cbtnJobNotes, value);
            }
        }

        [DefaultValue(false)]
        public bool ShowDirtyIndicator
        {
            get { return this.showDirtyIndicator; }
            // Updates the caption label immediately, so the "*" appears or disappears at once.
            set { this.showDirtyIndicator = value; this.UpdateCaptionDisplay(); }
        }

        #endregion Public Properties

        #region Private Methods

        #endregion Private Methods

    }
}
