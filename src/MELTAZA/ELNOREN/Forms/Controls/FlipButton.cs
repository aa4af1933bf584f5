/*
 * Flip side values and the handler signature reporting a flip change.
 */
namespace MELTAZA.ELNOREN.Forms.Controls
{
	public enum FlipStatus { Left, Right, LeftPrimary = Left, RightPrimary = Right }
	public delegate void OnFlipChanged(object sender, FlipStatus flip);
}
