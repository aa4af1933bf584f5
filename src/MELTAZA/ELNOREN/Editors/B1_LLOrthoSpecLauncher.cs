/*
 * Chooses an editor for a data blob: LaunchEditor walks the blob's owners and returns a new
 * container for the first owner, not yet flagged, whose name matches one of six type names.
 * NotLoaded both tests and sets the flag under the owner's name, so every unflagged owner visited
 * is claimed even when no name matches, and a later call skips it. Null is returned when nothing
 * matches.
 */
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using MELTAZA.ELNOREN.Data;

namespace MELTAZA.ELNOREN.Editors
{
	[LoadableEditor(true)]
	internal class B1_LLOrthoSpecLauncher : IEditorLauncher
	{
		public B1_LLOrthoSpecLauncher()
		{}

		private bool NotLoaded( DataBlobOwner owner, IDataAccessible datablob)
		{
			bool tRet = true;
			object tBlobFlag = datablob.GetStateValue(owner.Name);

			if( tBlobFlag != null)
				tRet = false;
			else
				datablob.SetStateValue(owner.Name, owner.GUID, Category.Application, "B1_LLOrthoticsSpecEditors");

			return tRet;
		}
		/// <summary>
		/// Comparison ignores case under the invariant culture, so "specContainerKO" selects
		/// SpecContainerKo.
		/// </summary>
		private bool StrEq( string s1, string s2)
		{
			bool tRet = false;

			if( string.Compare( s1, s2, true, CultureInfo.InvariantCulture) == 0)
				tRet = true;

			return tRet;
		}
		#region IEditorLauncher Members

		public IEditor LaunchEditor(IDataAccessible datablob)
		{
            IEditor tRetEditor = null;
            ArrayList tOwners = datablob.GetOwnersList();

            foreach( DataBlobOwner owner in tOwners)
			{
				if( NotLoaded(owner, datablob) )
				{
					if( StrEq( owner.Name, "SpecContainerAfo" ) )
					{
						tRetEditor = new SpecContainerAfo();
						// Breaking here leaves the later owners unflagged, so a later call can
						// still pick them.
						break;
					}

					if( StrEq( owner.Name, "SpecContainerFo" ) )
					{
						tRetEditor = new SpecContainerFo();
						break;
					}

					if( StrEq( owner.Name, "SpecContainerHiKaFo" ) )
					{
						tRetEditor = new SpecContainerHiKaFo();
						break;
					}

					if( StrEq( owner.Name, "SpecContainerKafo" ) )
					{
						tRetEditor = new SpecContainerKafo();
						break;
					}

					if( StrEq( owner.Name, "SpecContainerKo" ) )
					{
						tRetEditor = new SpecContainerKo();
						break;
					}
					if( StrEq( owner.Name, "SpecContainerAfoDS" ) )
					{
						tRetEditor = new SpecContainerAfoDS();
						break;
					}

				}
			}

			return tRetEditor;
		}

		#endregion
	}
}
