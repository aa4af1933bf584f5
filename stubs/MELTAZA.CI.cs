// Stand-in for the maker's corporate-identity library MELTAZA.CI (OBColor, OBFont), which can't be had here:
// only the members the product reads, with plain colour and font values.
using System.Drawing;

namespace MELTAZA.CI
{
    /// <summary>
    /// The corporate colours.
    /// </summary>
    public static class OBColor
    {
        public static readonly Color White = Color.White;
        public static readonly Color FaintGray = Color.FromArgb(240, 240, 240);
        public static readonly Color SilverGray = Color.FromArgb(192, 192, 192);
        public static readonly Color SilverGray50 = Color.FromArgb(224, 224, 224);
        public static readonly Color SilverGray75 = Color.FromArgb(208, 208, 208);
        public static readonly Color Orange = Color.FromArgb(255, 153, 0);
        public static readonly Color OrangeDark = Color.FromArgb(224, 112, 0);
        public static readonly Color ButtonBack = Color.FromArgb(220, 220, 220);
        public static readonly Color ButtonBackHighlighted = Color.FromArgb(255, 204, 128);
        public static readonly Color ButtonBackHovered = Color.FromArgb(236, 236, 236);
        public static readonly Color DialogHandleExpandedBack = Color.FromArgb(64, 64, 64);
        public static readonly Color DialogHandleExpandedFore = Color.White;
    }

    /// <summary>
    /// The corporate fonts.
    /// </summary>
    public static class OBFont
    {
        public static readonly Font Standard = new Font("Microsoft Sans Serif", 8.25f);
        public static readonly Font ComponentRowHeader = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
        public static readonly Font ComponentTitle = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
    }
}
