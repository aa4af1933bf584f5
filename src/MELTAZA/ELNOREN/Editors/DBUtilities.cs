using System.Globalization;

namespace MELTAZA.ELNOREN.Editors
{
	public static class DBUtilities
	{
		/// <summary>
		/// The number a text written in the current culture holds (as NumTextBoxShaped.Text gives
		/// it), or 0 when it holds none.
		/// </summary>
		public static double ConvertToDouble(string value)
		{
			double result;
			return double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out result) ? result : 0;
		}
	}
}
