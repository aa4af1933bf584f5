using MELTAZA.ELNOREN.Data;

namespace MELTAZA.ELNOREN.Editors
{
	/// <summary>
	/// A plug-in's entry point: the host hands it the job's data blob and shows the editor it
	/// returns, or nothing when it returns null.
	/// </summary>
	public interface IEditorLauncher
	{
		IEditor LaunchEditor(IDataAccessible datablob);
	}
}
