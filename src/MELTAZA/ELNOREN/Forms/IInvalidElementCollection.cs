using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms
{
    /// <summary>
    /// Collects the controls that failed validation, each with its message and status. The host
    /// hands it to IEditor.ControlValuesValid and shows what it holds.
    /// </summary>
    public interface IInvalidElementCollection
    {
        /// <summary>Adds the control with the status Error.</summary>
        void AddInvalidElement(Control control, string message);
        void AddInvalidElement(Control control, string message, ValidStatus status);
    }
}
