namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for OBTabPage.
	/// </summary>
	public delegate void OnSetTabPageText(object sender, ref string tabPageText);
}
