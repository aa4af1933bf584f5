namespace  MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for ItemAddedEventArgs.
	/// </summary>
	public delegate void ItemAdded(object sender,  ItemAddedEventArgs e);
}
