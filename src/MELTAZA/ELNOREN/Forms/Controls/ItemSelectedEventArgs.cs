namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for ItemSelectedEventArgs.
	/// </summary>
	public delegate void ItemSelectedEventHandler(object sender, ItemSelectedEventArgs e);
}
