/*
 * Enumerations for control kinds, justification, resizing modes, control shapes and border styles.
 */
namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for CTypes.
	/// </summary>
	public enum controlType { ctUnspecified, ctNone = ctUnspecified, ctLabel, ctTextBox, ctUpDown, ctSlider, ctCheckBox, ctOption, ctCombo, ctList, ctFrame, ctUserControl, ctButton, ctPanel };
	/// <summary>
	/// cwLeft shares cwFull's value 0, so the two can't be told apart; cwIndented is 1.
	/// </summary>
	public enum controlJustification { cwFull, cwLeft = cwFull, cwIndented };
	public enum resizingMode { rmAllowGrow, rmAllowShrink, rmAllowAllResizing, rmAllowNoResizing, rmMaintainCurrentMode };
	/// <summary>
	/// A member with no initializer takes the previous value plus one. LeftTriangle follows
	/// AlloweLetters (Ellipse, 1) and so equals Trapezium (2). AlloweNumbers follows Computed
	/// (Angle, 6) and so equals InwardVerticalArrows (7).
	/// </summary>
	public enum OBControlShape { Rectangle, Ellipse, Trapezium, Parallelogram, InwardArrows, OutwardArrows, Angle, InwardVerticalArrows, RoundedRectangle, Oval = Ellipse, Rounded = RoundedRectangle, RoundedAll = RoundedRectangle, RightTriangle = Angle, Exception = Angle, AllowAll = Angle, TriangleOnCurve = Ellipse, AlloweLetters = Ellipse, LeftTriangle, eBlueTriangle, Knee, Computed = Angle, AlloweNumbers };
	public enum OBBorderStyle { None, Square, Rounded };
}
