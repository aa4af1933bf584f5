using System;

namespace MELTAZA.ELNOREN.Editors
{
	/// <summary>
	/// Marks a class the host may load as an editor plug-in; the host creates the IEditorLauncher
	/// types marked Loadable and asks them for an editor.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class LoadableEditorAttribute : Attribute
	{
		private bool loadable;

		public LoadableEditorAttribute(bool loadable)
		{
			this.loadable = loadable;
		}

		public bool Loadable
		{
			get { return loadable; }
		}
	}
}
