/*
 * Holds a status image, its alignment, a name and an optional PictureBox, each exposed through get
 * and set properties.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MELTAZA.ELNOREN.Forms.Controls {
	/// <summary>
	/// Summary description for StatusIcon.
	/// </summary>
	public class StatusIcon {
		private Image statusImage;
		private ContentAlignment iconAlign;
		/// <summary>
		/// The constructor leaves this unassigned, so it is null until the PictureBox setter is
		/// called.
		/// </summary>
		private PictureBox pictureBox;
		private string name;

		public StatusIcon(string name, Image image, ContentAlignment align) {
			this.statusImage = image;
			this.iconAlign = align;
			this.name = name;
		}
		public Image StatusImage {
			get {
				return this.statusImage;
			}
			set {
				this.statusImage = value;
			}
		}
		public ContentAlignment IconAlign {
			get {
				return this.iconAlign;
			}
			set {
				this.iconAlign = value;
			}
		}
		public PictureBox PictureBox {
			get {
				return this.pictureBox;
			}
			set {
				this.pictureBox = value;
			}
		}
		public string Name {
			get {
				return this.name;
			}
			set {
				this.name = value;
			}
		}
	}
}
