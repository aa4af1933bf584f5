/*
 * Keeps at most one mask form per control, each shown as an owned window of the form given at
 * construction. MaskControl replaces any existing mask for the same control by closing it first,
 * and UnmaskControl and UnmaskAll close masks and drop them from the map.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
    /// <summary>
    /// The ControlMaskManager overlays a mask form over a given control.
    /// </summary>
    public class ControlMaskManager
    {
        private Form ownerForm;
        /// <summary>
        /// Keyed by the masked control, so a second MaskControl call for it finds and closes the
        /// earlier mask.
        /// </summary>
        private Dictionary<Control, FrmControlsMask> controlMasks = new Dictionary<Control, FrmControlsMask>();

        public ControlMaskManager(Form ownerForm)
        {
            this.ownerForm = ownerForm;
        }
        public void MaskControl(Control control)
        {
            FrmControlsMask controlMask = new FrmControlsMask(control);
            if (controlMasks.ContainsKey(control))
            {
                controlMasks[control].Close();
                controlMasks.Remove(control);
            }
            controlMasks.Add(control, controlMask);

            controlMask.Show(ownerForm);
        }
        public void UnmaskControl(Control control)
        {
            if (controlMasks.ContainsKey(control))
            {
                controlMasks[control].Close();
                controlMasks.Remove(control);
            }
        }
        public void UnmaskAll()
        {
            foreach (FrmControlsMask controlMask in controlMasks.Values)
            {
                controlMask.Close();
            }
            controlMasks.Clear();
        }
    }
}
