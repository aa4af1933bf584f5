/*
 * Click handler signature, sort modes for display order, and drop-down button placement options.
 */
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
    public delegate void RowItemClickHandler(object sender, RowItemClickEventArgs e);

    /// <summary>
    /// None is 0; WithinGroups is 1 and Groups is 2.
    /// </summary>
    public enum RowItemDisplayOrderSortType { None = 0, WithinGroups, Groups };

    public enum RowItemDropDownButtonPosition
    {
        FullHeight,
        PictureOnly,
        PictureAndLabel,
        MiscTextOnly
    };
};
