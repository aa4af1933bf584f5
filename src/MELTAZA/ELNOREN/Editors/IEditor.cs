using MELTAZA.ELNOREN.Data;
using MELTAZA.ELNOREN.Forms;

namespace MELTAZA.ELNOREN.Editors
{
	/// <summary>
	/// An editor as the host drives it: SetDataBlob first, then JobDataToControlValues; when the
	/// user is done, ControlValuesValid and ControlValuesToJobData (while the editor is visible);
	/// before printing, PreparePrintableReport.
	/// </summary>
	public interface IEditor
	{
		bool SetDataBlob(IDataAccessible whichDataBlob);
		bool JobDataToControlValues();
		ValidStatus ControlValuesValid(IInvalidElementCollection controls);
		bool ControlValuesToJobData();
		bool PreparePrintableReport(PrintableReportDetails reportDetails);
	}
}
