/*
 * Shows a text label in place of the inherited display name, which it hides, and reports label
 * clicks as item clicks with a false flag. The label turns grey when greyed, otherwise uses the
 * selected or normal text colour.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace MELTAZA.ELNOREN.Forms.Controls
{
    public class OBRowSelectorTextItem : OBRowSelectorItem
    {
        private OBLabel lblTextItem;

        public OBRowSelectorTextItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Layout is suspended while the label is added, so its anchoring applies once on resume.
        /// </summary>
        private void InitializeComponent()
        {
            lblTextItem = new OBLabel();
            picItem.SuspendLayout();
            SuspendLayout();
            //
            // picItem
            //
            picItem.Controls.Add(lblTextItem);
            //
            // lblDisplayName
            //
            lblDisplayName.Visible = false;
            //
            // lblTextItem
            //
            lblTextItem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblTextItem.BackColor = Color.Transparent;
            lblTextItem.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTextItem.Location = new Point(3, 3);
            lblTextItem.MinFontSize = 7F;
            lblTextItem.Name = "lblTextItem";
            lblTextItem.Size = new Size(58, 50);
            lblTextItem.TabIndex = 2;
            lblTextItem.TextAlign = ContentAlignment.MiddleCenter;
            lblTextItem.Click += new EventHandler(lblTextItem_Click);
            //
            // OBRowSelectorTextItem
            //
            Name = "OBRowSelectorTextItem";
            picItem.ResumeLayout(false);
            ResumeLayout(false);
        }

        [Category("OB")]
        public string ItemText
        {
            get { return lblTextItem.Text; }
            set { lblTextItem.Text = value; }
        }

        [Browsable(false)]
        public override bool ShowName
        {
            get { return false; }
        }

        private void lblTextItem_Click(object sender, EventArgs e)
        {
            // Forwards label clicks so they raise the base item-clicked event.
            OnItemClicked(new RowItemClickEventArgs(false));
        }

        protected override void ShowSelected()
        {
            base.ShowSelected();

            // Greyed wins over selection, so a greyed item stays grey either way.
            if (Greyed)
            {
                lblTextItem.ForeColor = SystemColors.GrayText;
                return;
            }

            lblTextItem.ForeColor = SelectedForeColor;
        }

        protected override void ShowUnselected()
        {
            base.ShowUnselected();

            if (Greyed)
            {
                lblTextItem.ForeColor = SystemColors.GrayText;
                return;
            }

            lblTextItem.ForeColor = SystemColors.ControlText;
        }
    }
}
