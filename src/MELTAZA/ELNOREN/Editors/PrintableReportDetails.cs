namespace MELTAZA.ELNOREN.Editors
{
	/// <summary>
	/// What the host tells an editor about the report it is about to print
	/// (Editor2.PreparePrintableReport); the editors here read nothing from it.
	/// </summary>
	public class PrintableReportDetails
	{
	}
}
