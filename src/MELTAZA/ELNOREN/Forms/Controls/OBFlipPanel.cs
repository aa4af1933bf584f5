/*
 * Panel that mirrors its direct child controls horizontally when switched between a left and a
 * right side. It shows leftImage or rightImage as the background for the current side. Setting
 * Flip moves the children, stores the side and raises FlipChanged. Between BeginInit and EndInit
 * only the side and background change, so positions loaded by the designer are kept as saved.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace MELTAZA.ELNOREN.Forms.Controls
{
    public partial class OBFlipPanel: Panel, ISupportInitialize
    {
        private FlipStatus flip; // flip status of control
        private Image leftImage;
        private Image rightImage;
        private bool initialisingFromDesigner = false;

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        public event OnFlipChanged FlipChanged;

        #region constructor
        public OBFlipPanel()
        {
            // Painting is done entirely in WM_PAINT into a back buffer, which cuts flicker when
            // the children are moved.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            this.BackgroundImageLayout = ImageLayout.Center;
        }
        #endregion constructor

        public Control GetControl(string controlTag)
        {
            // Searches only the direct children and returns the first match. A non-string Tag
            // throws on the cast and that child is skipped. A null controlTag matches the first
            // child whose Tag is null. Returns null when nothing matches.
            foreach (Control c in this.Controls)
            {
                try
                {
                    if ((string)c.Tag == controlTag)
                    {
                        return c;
                    }
                }
                catch { }
            }
            return null;
        }

        public string GetValue(string controlTag)
        {
            foreach (Control c in this.Controls)
            {
                try
                {
                    if ((string)c.Tag == controlTag)
                    {
                        return c.Text;
                    }
                }
                catch { }
            }
            // An empty string here cannot be told apart from a matching control whose Text is
            // empty.
            return string.Empty;
        }

        /// <summary>
        /// Flip controls and outType layout ready for a lefty or vice versa
        /// </summary>
        private void FlipComponents(FlipStatus targetSide)
        {
            bool wasVisible = this.Visible;
            if (wasVisible)
            {
                // Hiding the panel while the children move keeps each move from repainting on its
                // own.
                this.Visible = false;
            }
            if (targetSide != flip)
            {
                if (!this.initialisingFromDesigner)
                {
                    foreach (Control c in this.Controls)
                    {
                        // Mirrors each child across the panel: X becomes Width - X - childWidth.
                        // In a 200 wide panel, a child at X 10 that is 50 wide moves to 140, and
                        // flipping back returns it to 10.
                        c.Location = new Point(this.Width - c.Location.X - c.Width, c.Location.Y);
                    }
                }
                flip = targetSide;
            }
            // The background is reapplied even when the side did not change.
            if (flip == FlipStatus.Left)
            {
                this.BackgroundImage = leftImage;
            }
            else
            {
                this.BackgroundImage = rightImage;
            }
            if (wasVisible)
            {
                this.Visible = true;
            }
        }
        public FlipStatus Flip
        {
            get
            {
                return this.flip;
            }
            set
            {
                if (flip != value)
                {
                    FlipComponents(value);
                    flip = value;
                    // Raised only on a real change, after the children have moved and the new side
                    // is stored.
                    if (FlipChanged != null)
                    {
                        FlipChanged(this,flip);
                    }
                }
            }
        }
        public Image LeftImage
        {
            get
            {
                return this.leftImage;
            }
            set
            {
                this.leftImage = value;
                // The image appears at once only if its side is current; otherwise it waits for
                // the next flip.
                if (flip == FlipStatus.Left)
                {
                    this.BackgroundImage = leftImage;
                }
            }
        }
        public Image RightImage
        {
            get
            {
                return this.rightImage;
            }
            set
            {
                this.rightImage = value;
                if (flip == FlipStatus.Right)
                {
                    this.BackgroundImage = rightImage;
                }
            }
        }

        #region ISupportIntiailize Members

        public void BeginInit()
        {
            this.initialisingFromDesigner = true;
        }

        public void EndInit()
        {
            this.initialisingFromDesigner = false;
        }
        #endregion
    }
}
