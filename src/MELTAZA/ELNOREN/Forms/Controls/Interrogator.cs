/*
 * Builds a form of input controls from code, as a tree of InterrogatorControl entries under a
 * hidden root node named "main", each wrapping one created WinForms control plus a description
 * label and a help-icon label. Every added entry is also indexed by ControlName in a flat
 * Hashtable, which serves value reads and writes, lookups and removal at any depth, while layout,
 * tab order and change indications are handed to the root node. Events raised by the entries are
 * re-raised from the Interrogator itself; action events are muted while SetControlValue writes a
 * value. Each size change restarts the 500 ms resize timer, so a run of resizes ends in a single
 * LayoutControls call.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	public partial class Interrogator : OBBorderedControl
	{
        #region Private data members

        /// <summary>
        /// Root of the control tree, created in the constructor and never placed in
        /// interrogatorControls; entries added with an empty parent key become its children, and
        /// layout, tab indices, indications and the whitespace properties all go through it.
        /// </summary>
        private InterrogatorControl mainControl;
        /// <summary>
        /// Flat index of every added entry at any depth, keyed by ControlName, so names must be
        /// unique across the whole tree and not just among siblings; Hashtable.Add throws
        /// ArgumentException on a duplicate, and the indexer returns null for an unknown name.
        /// </summary>
        private Hashtable interrogatorControls;
        /// <summary>
        /// True while SetControlValue is writing a value, so that
        /// interrogatorControl_ActionOccurred drops the ActionOccurred events that the write may
        /// raise.
        /// </summary>
        private bool suppressValueChangeEvents = false;
        private Image imgIconHelp;
        /// <summary>
        /// Copied into an entry's ShowHelpIcon only when that entry is added; the ShowHelpIcons
        /// setter only stores this field, so entries added earlier keep their old setting.
        /// </summary>
        private bool showHelpIcons = false;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public Interrogator()
        {
            // Must run first, because ilBulletPoint and tmrResize are created inside
            // InitializeComponent and ilBulletPoint is read a few lines below.
            InitializeComponent();
            //Initialize the main control
            mainControl = new InterrogatorControl();
            mainControl.ControlName = "main";
            // The root targets this user control itself, so top-level entries are laid out
            // directly inside the Interrogator.
            mainControl.TargetControl = this;
            mainControl.TargetControlType = controlType.ctUserControl;
            // Index 1 is the same image that BulletPointGreen returns.
            imgIconHelp = ilBulletPoint.Images[1];
            interrogatorControls = new Hashtable();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Adds an already built entry as a top-level child of the root node.
        /// </summary>
        public InterrogatorControl AddInterrogatorControl(InterrogatorControl interrogatorControl)
        {
            return this.AddInterrogatorControl(interrogatorControl, "");
        }

        public InterrogatorControl AddInterrogatorControl(InterrogatorControl interrogatorControl, string parentControlKey)
        {
            // An empty key selects the root; any other key must name a registered entry, otherwise
            // the indexer returns null and the call on the cast result throws
            // NullReferenceException, and a null key makes the Hashtable indexer throw
            // ArgumentNullException.
            if (parentControlKey == "")
            {
                mainControl.AddChildInterrogatorControl(interrogatorControl);
            }
            else
            {
                ((InterrogatorControl)interrogatorControls[parentControlKey]).AddChildInterrogatorControl(interrogatorControl);
            }
            interrogatorControls.Add(interrogatorControl.ControlName, interrogatorControl);
            // These three subscriptions are what lets interrogatorControl_ActionOccurred,
            // interrogatorControl_HoverOccurred and interrogatorControl_WhatsThisRequestOccurred
            // re-raise the entry's events from the Interrogator.
            interrogatorControl.ActionOccurred += new ControlActionOccurred(this.interrogatorControl_ActionOccurred);
            interrogatorControl.HoverOccurred += new ControlActionOccurred(this.interrogatorControl_HoverOccurred);
            interrogatorControl.WhatsThisRequestOccurred += new WhatsThisActionOccurredEventHandler(this.interrogatorControl_WhatsThisRequestOccurred);
            // Index 0, the white bullet, is given as the indication image, while index 1 serves as
            // the default help icon.
            interrogatorControl.IndicationImage = ilBulletPoint.Images[0];
            // Help image and visibility are taken as they stand at add time; later changes to
            // ImgIconHelp or ShowHelpIcons do not reach this entry.
            interrogatorControl.ImgHelpIcon = this.ImgIconHelp;
            interrogatorControl.ShowHelpIcon = this.ShowHelpIcons;
            return interrogatorControl;
        }

        private void interrogatorControl_WhatsThisRequestOccurred(object sender, WhatsThisActionOccurredEventArgs e)
        {
            // Forwards the entry's event unchanged, but OnWhatsThisRequest raises it with the
            // Interrogator as sender.
            OnWhatsThisRequest(e);
        }

        private void OnWhatsThisRequest(WhatsThisActionOccurredEventArgs e)
        {
            if (WhatsThisRequest != null)
            {
                WhatsThisRequest(this, e);
            }
        }
        /// <summary>
        /// Only entries added after a change see the new value.
        /// </summary>
        public bool ShowHelpIcons
        {
            get
            {
                return showHelpIcons;
            }
            set
            {
                showHelpIcons = value;
            }
        }

        /// <summary>
        /// Each of the shorter overloads forwards to the full one below, filling in a null default
        /// value, zero target size and limits, no vertical resizing, horizontal growth allowed,
        /// cwIndented justification and 0 columns, apart from whichever of these it takes as a
        /// parameter.
        /// </summary>
        public InterrogatorControl AddInterrogatorControl(controlType whichControlType, string name, string description, string parentControlKey, int numberOfColumns)
        {
            return AddInterrogatorControl(whichControlType, name, description, parentControlKey, null, 0, 0, 0, 0, resizingMode.rmAllowNoResizing, resizingMode.rmAllowGrow, controlJustification.cwIndented, numberOfColumns);
        }

        public InterrogatorControl AddInterrogatorControl(controlType whichControlType, string name, string description, string parentControlKey, controlJustification justification)
        {
            return AddInterrogatorControl(whichControlType, name, description, parentControlKey, null, 0, 0, 0, 0, resizingMode.rmAllowNoResizing, resizingMode.rmAllowGrow, justification, 0);
        }

        public InterrogatorControl AddInterrogatorControl(controlType whichControlType, string name, string description, string parentControlKey, object defaultValue, controlJustification justification)
        {
            return AddInterrogatorControl(whichControlType, name, description, parentControlKey, defaultValue, 0, 0, 0, 0, resizingMode.rmAllowNoResizing, resizingMode.rmAllowGrow, justification, 0);
        }

        public InterrogatorControl AddInterrogatorControl(controlType whichControlType, string name, string description, string parentControlKey, object defaultValue, int targetHeight, int targetWidth, controlJustification justification)
        {
            return AddInterrogatorControl(whichControlType, name, description, parentControlKey, defaultValue, targetHeight, targetWidth, 0, 0, resizingMode.rmAllowNoResizing, resizingMode.rmAllowGrow, justification, 0);
        }

        public InterrogatorControl AddInterrogatorControl(controlType whichControlType, string name, string description, string parentControlKey, object defaultValue, int targetHeight, int targetWidth)
        {
            return AddInterrogatorControl(whichControlType, name, description, parentControlKey, defaultValue, targetHeight, targetWidth, 0, 0, resizingMode.rmAllowNoResizing, resizingMode.rmAllowGrow, controlJustification.cwIndented, 0);
        }

        /// <summary>
        /// Passes null as the default value, so this overload cannot be confused with the one that
        /// takes a default value and a size.
        /// </summary>
        public InterrogatorControl AddInterrogatorControl(controlType whichControlType, string name, string description, string parentControlKey, int targetHeight, int targetWidth)
        {
            return AddInterrogatorControl(whichControlType, name, description, parentControlKey, null, targetHeight, targetWidth, 0, 0, resizingMode.rmAllowNoResizing, resizingMode.rmAllowGrow, controlJustification.cwIndented, 0);
        }

        public InterrogatorControl AddInterrogatorControl(controlType whichControlType, string name, string description, string parentControlKey)
        {
            return AddInterrogatorControl(whichControlType, name, description, parentControlKey, null, 0, 0, 0, 0, resizingMode.rmAllowNoResizing, resizingMode.rmAllowGrow, controlJustification.cwIndented, 0);
        }

        public InterrogatorControl AddInterrogatorControl(controlType whichControlType, string name, string description, string parentControlKey, object defaultValue)
        {
            return AddInterrogatorControl(whichControlType, name, description, parentControlKey, defaultValue, 0, 0, 0, 0, resizingMode.rmAllowNoResizing, resizingMode.rmAllowGrow, controlJustification.cwIndented, 0);
        }

        /// <summary>
        /// Full builder: creates the control and both labels, wraps them in a new entry, then
        /// registers it under the parent through the two-argument AddInterrogatorControl.
        /// </summary>
        public InterrogatorControl AddInterrogatorControl(controlType whichControlType, string name, string description, string parentControlKey, object defaultValue, int targetHeight, int targetWidth, double lowerLimit, double upperLimit, resizingMode verticalResizeMode, resizingMode horizontalResizeMode, controlJustification justification, int numberOfColumns)
        {
            // CreateControl returns null for any type that has no case in its switch, such as
            // ctUserControl.
            Control targetControl = CreateControl(whichControlType);
            Label descriptionLabel = this.CreateLabel();
            Label helpIconLabel = this.CreateLabel();
            // The InterrogatorControl constructor takes the name after the limits, not in the
            // order of this method's parameters.
            InterrogatorControl interrogatorControl = new InterrogatorControl(targetControl, description, defaultValue, targetHeight, targetWidth, lowerLimit, upperLimit, name, verticalResizeMode, horizontalResizeMode, justification, numberOfColumns);
            interrogatorControl.TargetControlType = whichControlType;
            interrogatorControl.DescriptionLabel = descriptionLabel;
            interrogatorControl.HelpIconLabel = helpIconLabel;
            interrogatorControl.MainInterrogator = this;
            // Registration comes last, so the target control, labels and back reference are all
            // set before the entry gets its event handlers and help settings.
            AddInterrogatorControl(interrogatorControl, parentControlKey);
            return interrogatorControl;
        }

        /// <summary>
        /// Lays out with 0 columns; RefreshDescriptions and the resize timer both call this
        /// overload.
        /// </summary>
        public void LayoutControls()
        {
            LayoutControls(0);
        }

        /// <summary>
        /// Layout all the interrogator controls in the collection, thereby choosing sizes and positions of everything controlled
        /// by interrogator.
        /// </summary>
        public void LayoutControls(int numberOfColumns)
        {
            //Stop the resize timer, because everything is about to be laid out
            tmrResize.Stop();
            //Only layout the controls, if there are controls to be laid out
            if ((mainControl != null) && (mainControl.ChildControls.Count > 0))
            {
                // Suspending layout batches the many size and position changes, and the
                // parameterless ResumeLayout then performs one pending layout pass on this
                // control.
                this.SuspendLayout();
                mainControl.LayoutControls(numberOfColumns);
                mainControl.ResetTabIndices();
                mainControl.LayoutControlIndications();
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Layout the indications of a change for the controls.  Indications are the little icons
        /// along the left side that show you that the control has been changed.
        /// </summary>
        public void LayoutControlIndications()
        {
            // Unlike LayoutControls, this runs even when the root has no children.
            if (mainControl != null)
            {
                mainControl.LayoutControlIndications();
            }
        }

        /// <summary>
        /// Clear out all the controls in the collection, so a new group can be added.
        /// </summary>
        public void ClearControls()
        {
            InterrogatorControl interrogatorControl;
            // Each entry's control and labels are taken out of their parent's Controls collection;
            // the labels are checked for null and for having a parent, but TargetControl.Parent is
            // used directly, so every registered target control is expected to have a parent by
            // then.
            foreach (System.Collections.DictionaryEntry pair in interrogatorControls)
            {
                interrogatorControl = (InterrogatorControl)pair.Value;
                interrogatorControl.TargetControl.Parent.Controls.Remove(interrogatorControl.TargetControl);
                if ((interrogatorControl.DescriptionLabel != null) && (interrogatorControl.DescriptionLabel.Parent != null))
                {
                    interrogatorControl.DescriptionLabel.Parent.Controls.Remove(interrogatorControl.DescriptionLabel);
                }
                if ((interrogatorControl.HelpIconLabel != null) && (interrogatorControl.HelpIconLabel.Parent != null))
                {
                    interrogatorControl.HelpIconLabel.Parent.Controls.Remove(interrogatorControl.HelpIconLabel);
                }
            }
            // The table is cleared only after the loop, since changing a Hashtable while
            // enumerating it throws InvalidOperationException.
            mainControl.ClearControls();
            interrogatorControls.Clear();
        }

        /// <summary>
        /// Set one of the controls previously defined to the specified value.  This will change the underlying control
        /// to show the correct value.
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="value"></param>
        public void SetControlValue(string controlName, object value)
        {
            // An unknown name returns null here and the call then does nothing.
            InterrogatorControl interrogatorControl = (InterrogatorControl)interrogatorControls[controlName];
            if (interrogatorControl != null)
            {
                //Supress the value change events, as this is supposed to be a programmatic change
                bool savSuppress = suppressValueChangeEvents;
                suppressValueChangeEvents = true;
                interrogatorControl.ShowValueInControl(value);
                suppressValueChangeEvents = savSuppress;
            }
        }

        /// <summary>
        /// Get the value selected from one of the controls defined to the specified value.  This will extract the value 
        /// from the underlying control.
        /// </summary>
        /// <param name="controlName"></param>
        /// <returns></returns>
        public object GetControlValue(string controlName)
        {
            // Unlike SetControlValue, an unknown name is not checked, so the cast gives null and
            // the call throws NullReferenceException.
            return ((InterrogatorControl)interrogatorControls[controlName]).GetValueFromControl();
        }

        public bool ContainsInterrogatorControl(string controlName)
        {
            return interrogatorControls.ContainsKey(controlName);
        }

        public InterrogatorControl GetInterrogatorControl(string controlName)
        {
            // Returns null when no entry has that name.
            return (InterrogatorControl)interrogatorControls[controlName];
        }

        /// <summary>
        /// Descendants are taken out of the table first, while the entry itself can still be found
        /// there to reach its ChildControls.
        /// </summary>
        public void RemoveInterrogatorControl(string controlName)
        {
            //Only remove controls that exist
            if (interrogatorControls.ContainsKey(controlName))
            {
                //Remove all children, and theirs, from the hashtable also
                RemoveChildrenFromTable((InterrogatorControl)interrogatorControls[controlName]);
                //Remove this interrogator control from the hashtable
                interrogatorControls.Remove(controlName);
                //Remove this interrogator control from the main collection (will cause all child controls to be removed)
                mainControl.RemoveInterrogatorControl(controlName);
            }
        }

        /// <summary>
        /// Depth-first: each child's own descendants are removed from the table before the child,
        /// and the loop walks parent.ChildControls rather than the table, so removing table keys
        /// does not disturb the enumeration.
        /// </summary>
        private void RemoveChildrenFromTable(InterrogatorControl parent)
        {
            foreach (InterrogatorControl child in parent.ChildControls)
            {
                RemoveChildrenFromTable(child);
                interrogatorControls.Remove(child.ControlName);
            }
        }

        /// <summary>
        /// Refreshes the root and then every registered entry, at all depths, from the flat table.
        /// </summary>
        public void RefreshDescriptions()
        {
            //Refresh the main control's descriptions
            mainControl.RefreshDescriptions();
            //Refresh each interrogator control's descriptions
            foreach (System.Collections.DictionaryEntry pair in interrogatorControls)
            {
                ((InterrogatorControl)pair.Value).RefreshDescriptions();
            }
            //Need to re-layout things to make sure everything still fits properly
            this.LayoutControls();
        }

        #endregion
        #region Utility functions

        /// <summary>
        /// Labels start at 100x16 and are not added to any parent here.
        /// </summary>
        private Label CreateLabel()
        {
            Label interrogatorLabel = new Label();
            interrogatorLabel.Size = new Size(100, 16);
            return interrogatorLabel;
        }

        /// <summary>
        /// Create a new control of the specified type
        /// </summary>
        /// <param name="whichControlType"></param>
        /// <returns></returns>
        private Control CreateControl(controlType whichControlType)
        {
            // Stays null for any type that has no case below, and that null is returned to the
            // caller.
            Control newControl = null;
            switch (whichControlType)
            {
                case controlType.ctLabel:
                    newControl = new Label();
                    ((Label)newControl).FlatStyle = FlatStyle.System;
                    newControl.Size = new Size(100, 16);
                    break;
                case controlType.ctTextBox:
                    newControl = new TextBox();
                    newControl.Size = new Size(100, 16);
                    break;
                case controlType.ctUpDown:
                    newControl = new NumericUpDown();
                    // The numeric up-down starts at 40 pixels wide instead of the 100 used by most
                    // other types.
                    newControl.Size = new Size(40, 16);
                    break;
                case controlType.ctSlider:
                    newControl = new TrackBar();
                    newControl.Size = new Size(100, 16);
                    break;
                case controlType.ctCheckBox:
                    newControl = new CheckBox();
                    ((CheckBox)newControl).FlatStyle = FlatStyle.System;
                    ((CheckBox)newControl).TextAlign = ContentAlignment.MiddleLeft;
                    newControl.Size = new Size(100, 16);
                    break;
                case controlType.ctOption:
                    newControl = new RadioButton();
                    ((RadioButton)newControl).FlatStyle = FlatStyle.System;
                    newControl.Size = new Size(100, 14);
                    break;
                case controlType.ctCombo:
                    newControl = new ComboBox();
                    ((ComboBox)newControl).DropDownStyle = ComboBoxStyle.DropDownList;
                    newControl.Size = new Size(100, 16);
                    break;
                case controlType.ctList:
                    newControl = new ListBox();
                    // List boxes start 64 pixels tall; frames and panels start at 32 to leave room
                    // for contents.
                    newControl.Size = new Size(100, 64);
                    break;
                case controlType.ctFrame:
                    newControl = new GroupBox();
                    ((GroupBox)newControl).FlatStyle = FlatStyle.System;
                    newControl.Size = new Size(100, 32);
                    break;
                case controlType.ctPanel:
                    newControl = new Panel();
                    newControl.Size = new Size(100, 32);
                    break;
                case controlType.ctButton:
                    newControl = new Button();
                    ((Button)newControl).FlatStyle = FlatStyle.System;
                    newControl.Size = new Size(100, 16);
                    break;
            }
            return newControl;
        }
        #endregion

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Stopping and restarting resets the 500 ms interval, so every size change during a
            // drag postpones the layout; a resize that lasts two seconds ends in one layout about
            // half a second after the last change.
            base.OnSizeChanged(e);
            tmrResize.Stop();
            tmrResize.Start();
        }


        /// <summary>
        /// Re-raised with the Interrogator as sender, and dropped while suppressValueChangeEvents
        /// is set.
        /// </summary>
        private void interrogatorControl_ActionOccurred(object sender, ControlActionOccurredEventArgs e)
        {
            if ((ActionOccurred != null) && (!suppressValueChangeEvents))
            {
                ActionOccurred(this, e);
            }
        }
        /// <summary>
        /// Hover events are never suppressed, not even during SetControlValue.
        /// </summary>
        private void interrogatorControl_HoverOccurred(object sender, ControlActionOccurredEventArgs e)
        {
            if (HoverOccurred != null)
            {
                HoverOccurred(this, e);
            }
        }

        /// <summary>
        /// Raised for user actions on any entry, but not for values written through
        /// SetControlValue.
        /// </summary>
        public event ControlActionOccurred ActionOccurred;

        public event ControlActionOccurred HoverOccurred;

        /// <summary>
        /// Carries the entry's WhatsThisActionOccurredEventArgs through unchanged.
        /// </summary>
        public event WhatsThisActionOccurredEventHandler WhatsThisRequest;

        #region Properties

        /// <summary>
        /// Read-only property
        /// </summary>
        public System.Drawing.Image BulletPointGreen
        {
            // Same image as the default help icon taken in the constructor.
            get { return ilBulletPoint.Images[1]; }
        }

        /// <summary>
        /// Read-only property
        /// </summary>
        public System.Drawing.Image BulletPointWhite
        {
            // Same image given to every entry as its IndicationImage.
            get { return ilBulletPoint.Images[0]; }
        }

        /// <summary>
        /// This and the other whitespace and indent properties store nothing on the Interrogator;
        /// they read and write the root node's values.
        /// </summary>
        public int WhitespaceVerticalGap
        {
            get { return mainControl.WhitespaceVerticalGap; }
            set { mainControl.WhitespaceVerticalGap = value; }
        }

        public int WhitespaceHorizontalGap
        {
            get { return mainControl.WhitespaceHorizontalGap; }
            set { mainControl.WhitespaceHorizontalGap = value; }
        }

        public int WhitespaceBorderTopBottom
        {
            get { return mainControl.WhitespaceBorderTopBottom; }
            set { mainControl.WhitespaceBorderTopBottom = value; }
        }

        public int WhitespaceBorderLeftRight
        {
            get { return mainControl.WhitespaceBorderLeftRight; }
            set { mainControl.WhitespaceBorderLeftRight = value; }
        }

        public int MinimumIndent
        {
            get { return mainControl.MinimumIndent; }
            set { mainControl.MinimumIndent = value; }
        }
        #endregion

        /// <summary>
        /// LayoutControls stops the timer first, and the Stop after it keeps the timer one-shot, so
        /// each burst of resizes produces a single layout.
        /// </summary>
        private void tmrResize_Tick(object sender, EventArgs e)
        {
            LayoutControls();
            tmrResize.Stop();
        }

        private void Interrogator_Load(object sender, EventArgs e)
        {
            // Site is set and DesignMode true only when the control is hosted in a designer, so at
            // run time the label stays hidden.
            if (this.Site != null && this.Site.DesignMode)
            {
                //Change the text of the label, because we are in design mode with IDE
                lblForIDE.Text = "Interrogator v" + Application.ProductVersion;
                lblForIDE.Visible = true;
            }
            
        }
        public string Version
        {
            get
            {
                // Application.ProductVersion reports the product version of the running
                // application, not a version taken from this control's own assembly.
                return Application.ProductVersion;
            }
        }

        /// <summary>
        /// Read by AddInterrogatorControl for each new entry, so a new image applies only to
        /// entries added after the change.
        /// </summary>
        public Image ImgIconHelp
        {
            get { return imgIconHelp; }
            set { imgIconHelp = value; }
        }
    }

}
