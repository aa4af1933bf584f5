using System.Windows.Forms;
using System.Collections;
using System;


namespace MELTAZA.ELNOREN.Forms.Controls
{
    /// <summary>
    /// Summary description for ContentsToolTip.
    /// </summary>
    public class OBContentsTooltip : OBTooltip, IEnumerable
    {
        private ArrayList contents;

        private TooltipContentItem defaultSelection;


        /// <summary>
        /// Chains with autoShow true. The list is then created a second time here.
        /// </summary>
        public OBContentsTooltip(Control targetControl)
            : this(targetControl, true)
        {
            contents = new ArrayList();
        }

       public OBContentsTooltip(Control targetControl, bool autoShow)
            : base(targetControl)
        {
            contents = new ArrayList();
            if (!autoShow)
            {
                // Delay -1 stops automatic showing, so only explicit ShowTooltip calls display it.
                Delay = -1;   // Delay -1 means never to be shown
            }
        }

        #region Add functions

        public TooltipContentItem AddContentItem(string name, string description, string note)
        {
            TooltipContentItem item = new TooltipContentItem(name, description, note);
            contents.Add(item);

            return item;
        }



        #endregion Add functions

        #region Properties

        public ArrayList Contents
        {
            get
            {
                return contents;
            }
            // Must not be null, because ShowTooltip reads Count.
            set
            {
                contents = value;
            }
        }

        public TooltipContentItem DefaultSelection
        {
            get { return defaultSelection; }
            set { defaultSelection = value; }
        }

        #endregion Properties

        public override void ShowTooltip()
        {
            // Stop the close-timer
            CloseTimer.Stop();
            // Close the old tooltip
            if (FrmTooltip != null)
            {
                // Only one tooltip form is open at a time.
                FrmTooltip.Close();
            }
            // Only create a new one if there are data to display
            if (Header.Length > 0 ||
                Description.Length > 0 ||
                ThumbnailImage != null ||
                contents.Count > 0)
            {
                // Create a New tooltip
                FrmTooltip = new OBContentsTooltipForm(this);
                FrmTooltip.ShowTooltip(ShowRight);
                // Users shouldn't't be able to move the mouse over the tooltip
                // and click the buttons etc. (They are not "supposed" to be
                // able to interact with the tooltip in any way)
                // Therefore we have to add som handling so that we can force
                // the popup to close once it's been shown.
                FrmTooltip.MouseEnter += new EventHandler(frmTooltip_MouseEnter);
                FrmTooltip.MouseTrulyLeft += new EventHandler(frmTooltip_MouseLeave);
            }
        }

        /// <summary>
        /// The base form is always set through this property as an OBContentsTooltipForm, so the
        /// cast holds.
        /// </summary>
        protected OBContentsTooltipForm FrmTooltip
        {
            get { return (OBContentsTooltipForm)base.FrmTooltip; }
            set { base.FrmTooltip = value; }
        }



        #region IEnumerable Members


        public IEnumerator GetEnumerator()
        {
            // Enumerates the live list, so changing Contents during enumeration throws.
            return contents.GetEnumerator();
        }

        #endregion
    }



    /// <summary>
    /// A plain holder for one tooltip line: a name, a description and a note.
    /// </summary>
    public class TooltipContentItem 
    {
       
        private string itemName;
        private string itemDescription;
        private string itemNote;

        public TooltipContentItem(string itemName, string itemDescription, string itemNote)
        {
            this.itemName = itemName;
            this.itemDescription = itemDescription;
            this.itemNote = itemNote;
        }


        #region Properties

        public string Name
        {
            get
            {
                return itemName;
            }
            set
            {
                itemName = value;
            }
        }

        public string Description
        {
            get
            {
                return itemDescription;
            }
            set
            {
                itemDescription = value;
            }
        }

        public string Note
        {
            get
            {
                return itemNote;
            }
            set
            {
                itemNote = value;
            }
        }

        #endregion
    }
}
