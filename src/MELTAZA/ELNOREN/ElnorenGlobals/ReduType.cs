namespace MELTAZA.ELNOREN.ElnorenGlobals
{
	/// <summary>
	/// The unit a reduction is given in.
	/// </summary>
	public enum ReduType { Percent, Millimeter }
}
