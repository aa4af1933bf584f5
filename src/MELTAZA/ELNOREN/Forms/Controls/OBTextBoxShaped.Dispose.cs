/*
 * Frees the components container, when one exists, during explicit disposal, then lets the base
 * UserControl dispose the rest.
 */
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
    public partial class OBTextBoxShaped: UserControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
