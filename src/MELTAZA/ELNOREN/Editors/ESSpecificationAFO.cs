namespace MELTAZA.ELNOREN.Editors
{
	/// <summary>
	/// The AFO component selection shown beside the AFO-DS measurements (SpecContainerAfoDS).
	/// </summary>
	public class ESSpecificationAFO : Editor2
	{
	}
}
