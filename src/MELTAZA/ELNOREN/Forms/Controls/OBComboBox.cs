/*
 * Owner-drawn combo box whose items are expected to be OBComboBoxItem objects with text and an
 * optional image. OnDrawItem draws the text and, when an image exists, places it to the right of
 * the text. Items that cannot be drawn that way fall back to their ToString text, and the KeyDown
 * override is empty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
    /// <summary>
    /// Summary description for OBComboBox.
    /// </summary>
    public class OBComboBox : ComboBox
    {
        private string fieldName;
        private ImageList imgList;

        public OBComboBox()
        {                       
            imgList = null;
            // OwnerDrawFixed makes the control call OnDrawItem for each item, all at one height.
            DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        }

        [Browsable(true)]
        public string FieldName
        {
            get
            {
                return fieldName;
            }
            set
            {
                fieldName = value;
            }
        }

        [Browsable(true)]
        public ImageList ImageList
        {
            get
            {
                return imgList;
            }
            set
            {
                imgList = value;
            }
        }


        /// <summary>
        /// base.OnKeyDown is not called, so the KeyDown event of this control is not raised.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {            
           
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            OBComboBoxItem item = null;
            
            e.DrawBackground();
            e.DrawFocusRectangle();

            Rectangle rect = e.Bounds;
            
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
            {
                // Index -1 gets only the background and focus rectangle.
                if (e.Index >= 0)
                {                    
                    try
                    {
                        item = (OBComboBoxItem)Items[e.Index];
                        if (item.Image != null)
                        {
                            SizeF siz = e.Graphics.MeasureString(item.Text, e.Font);
                            // The image starts at the measured text width, but at least 20 pixels
                            // in: text 45.3 pixels wide puts it at Left + 45, and text 12 pixels
                            // wide at Left + 20.
                            int size = Convert.ToInt32(siz.Width);
                            if (size < 20) size = 20;
                            e.Graphics.DrawImage(item.Image, rect.Left + size, rect.Top);
                            e.Graphics.DrawString(item.Text, e.Font, brush, rect.Left, rect.Top);
                        }
                        else
                        {
                            e.Graphics.DrawString(item.Text, e.Font, brush, rect.Left, rect.Top);
                        }

                    }
                    catch
                    {
                        // Reached when an item cannot be cast to OBComboBoxItem or drawing it
                        // throws; the item's ToString text is drawn instead.
                        if (e.Index >= 0)
                        {
                            e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, brush, rect.Left, rect.Top);
                        }
                        else
                        {
                            e.Graphics.DrawString(this.Text, e.Font, brush, rect.Left, rect.Top);
                        }
                    }
                }
            }
            base.OnDrawItem(e);
        }        
    }
}
