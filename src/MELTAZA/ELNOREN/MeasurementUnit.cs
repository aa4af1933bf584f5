namespace MELTAZA.ELNOREN
{
	/// <summary>
	/// The unit a length is shown in; lengths are stored in millimetres. The value is stored as an
	/// int, so every spelling the parts use is a name of one of the three values.
	/// </summary>
	public enum MeasurementUnit
	{
		MilliMeter = 0, Millimeter = MilliMeter, Millimetres = MilliMeter, Length_Millimeter = MilliMeter, eMM = MilliMeter, mm = MilliMeter, Metric = MilliMeter, MetricRounded = MilliMeter,
		CentiMeter = 1, CENTIMETER = CentiMeter, cm = CentiMeter,
		Inches = 2, Inch = Inches, inch = Inches
	}
}
