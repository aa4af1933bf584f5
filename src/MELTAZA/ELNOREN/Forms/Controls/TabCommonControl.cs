namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for TabCommonControl.
	/// </summary>
	public delegate void SelectedTabChanging(object sender, TabChangingEventArgs e);
	/// <summary>
	/// Called after the tab selection has changed. SelectedTabChanging is raised before it.
	/// </summary>
	public delegate void SelectedTabChanged(object sender, TabChangedEventArgs e);
}
