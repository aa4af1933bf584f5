/*
 * Estimates the pixel height a TextBox needs to show all its text lines plus its border.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MELTAZA.ELNOREN.Forms.Controls {
	/// <summary>
	/// Summary description for TextBoxHelperFunctions.
	/// </summary>
	public class TextBoxHelperFunctions {
		private TextBoxHelperFunctions(){}
		public static int CalculateTextHeight(TextBox box) {
			int actualHeight = 0;
			if (box != null) {
				Font tempFont = box.Font;
				int textLength = box.Text.Length;
				// This is the zero-based line of the end of the text, so adding one gives the line
				// count.
				int numLines = box.GetLineFromCharIndex(textLength) + 1;
				int textBoxBorderHeight = box.Bounds.Height -box.ClientSize.Height;
				
				// For example, a 13 px line height, 3 lines and a 4 px border give 13*3+4+2 = 45.
				// A null box yields 0.
				actualHeight = (int)(TextRenderer.MeasureText(" ",tempFont).Height) * numLines  + textBoxBorderHeight + 2;  //added 2 to avoid rounding problem
			}
			return actualHeight;
		}
	}
}
