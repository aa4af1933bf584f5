/*
 * Holds one drop-down entry as a text, an optional identifier and an optional bitmap, each
 * readable and writable through a property. Every other constructor chains to the parameterless
 * one, so any field it does not set keeps its default, and ToString reports the text.
 */
using System;

using System.Windows.Forms.Design;
using System.Drawing;

namespace MELTAZA.ELNOREN.Forms.Controls
{
    /// <summary>
    /// 下拉选项
    /// </summary>
    public class OBComboBoxItem
    {
        private String id;
        private String text;
        private Bitmap bmp;

        /// <summary>
        /// 初始化
        /// </summary>
        public OBComboBoxItem()
        {
            // Identifier and Text start as empty strings rather than null, and Image starts null,
            // meaning no picture.
            this.bmp = null;
            this.text = String.Empty;
            this.id = String.Empty;
        }

        /// <summary>
        /// 初始化，包含文本
        /// </summary>
        public OBComboBoxItem(string txt) : this()
        {
            // Because of the chained this(), Identifier stays empty and Image stays null here, and
            // a null txt leaves Text null.
            this.text = txt;
        }

        /// <summary>
        /// 初始化，同时包含 Image 和 txt
        /// </summary>
        public OBComboBoxItem(string txt, Bitmap bmp)
            : this()
        {
            this.text = txt;
            this.bmp = bmp;
        }

        /// <summary>
        /// 初始化，同时包含 flag 和 txt
        /// </summary>
        public OBComboBoxItem(string txt, string flag)
            : this()
        {
            this.text = txt;
            // The flag argument is stored as Identifier.
            this.id = flag;
        }

        /// <summary>
        /// 标识符
        /// </summary>
        public String Identifier
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// 项的文本值
        /// </summary>
        public String Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        /// <summary>
        /// 项的图片
        /// </summary>
        public Bitmap Image
        {
            get { return this.bmp; }
            set { this.bmp = value; }
        }

        /// <summary>
        /// 显示的文本
        /// </summary>
        public override string ToString()
        {
            // Returns the text unchanged, so a null Text yields null.
            return this.text;
        }

    }
}
