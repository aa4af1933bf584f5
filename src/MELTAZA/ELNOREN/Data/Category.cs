namespace MELTAZA.ELNOREN.Data
{
    /// <summary>
    /// The kind of a value in a data blob: Application for a plug-in's state, Image for a value
    /// that selects a picture (e.g. the AFO arch style), Measurement for a measurement or the device side.
    /// </summary>
    public enum Category
    {
        Application,
        Image,
        Measurement
    }
}
