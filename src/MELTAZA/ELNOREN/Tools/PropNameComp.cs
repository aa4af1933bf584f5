using System;
using System.Globalization;
using System.Resources ;
using System.Collections;
using System.Reflection ;




namespace MELTAZA.ELNOREN.Tools
{
	/// <summary>
	/// Maps measurement names between the old and new schemes using one named resource.
	/// </summary>
	public class PropNameComp : IDisposable
	{
		private ResourceManager rm;

		public PropNameComp(String resourceName) :this()
		{
			// This constructor accepts just the resource name
            // (For now the resource files are in the same namespace as the executing
            // Convert assembly)

            try
            {
                this.rm = new ResourceManager("MELTAZA.ELNOREN.Tools." + resourceName, Assembly.GetExecutingAssembly());

                // Lazily load the particular resource we need - check for it here to see if anything
                // blows up!!
                String test;
                // Looking up an entry here forces the resource file to load, so a missing resource
                // fails now and leaves rm null.
                test = this.rm.GetString("test");
            }
            catch (Exception e)
            {
                // With rm null, both lookups return their input unchanged.
                this.rm=null;
                System.Console.WriteLine(e.Message);
            }
      
			
			
		}

		public PropNameComp()
		{
            this.rm = null;

		}

        public String GetNewName(String oldName)
        {
            String returnName = oldName;

            if (this.rm != null)
            {
                // Only the invariant (neutral) resource set is read, with no loading or parent
                // fallback, so names in culture-specific resources are not searched.
                ResourceSet globRes = this.rm.GetResourceSet(CultureInfo.InvariantCulture, false, false);

                if (globRes != null)
                {

                    IDictionaryEnumerator reEnum = globRes.GetEnumerator();

                    while (reEnum.MoveNext())
                    {
                        // Resource values hold old names and keys hold new names, so an old name
                        // is found by scanning values with an ordinal, case-insensitive compare;
                        // the first match wins.
                        if (String.Compare(reEnum.Value.ToString(), oldName, true, CultureInfo.InvariantCulture) == 0)
                        {
                            // Found a matching key and value to the new Name
                            returnName = reEnum.Key.ToString();
                            if ((returnName != null) && (returnName.Length > 0))
                            {
                                // Found new name
                                break;
                            }
                            else
                            {
                                returnName = oldName;
                                break;
                            }
 
                        }
 
                    }
                }
            }
            return returnName;
        }

        public String GetOldName(String newName)
        {
            String returnName = newName;
            if (this.rm != null)
            {
                // New names are resource keys, so this is a direct lookup; a name with no entry
                // comes back null and falls through to the original.
                returnName = this.rm.GetString(newName);

                if ((returnName == null) || (returnName.Length < 1))
                {
                    returnName = newName;
                }
            }
            return returnName;
        }
        /// <summary>
        /// Cleanup Function
        /// </summary>
        public void Dispose()
        {
            if (this.rm != null)
            {
                this.rm.ReleaseAllResources();
                this.rm = null;
            }
        }
    }
}
