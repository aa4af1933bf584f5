using System;

namespace MELTAZA.ELNOREN.Data
{
    /// <summary>
    /// An owner of a job's data, e.g. "SpecContainerAfo": the editor plug-in whose name it is
    /// claims it.
    /// </summary>
    public class DataBlobOwner
    {
        private string name;
        private Guid guid;

        public DataBlobOwner(string name, Guid guid)
        {
            this.name = name;
            this.guid = guid;
        }

        public string Name
        {
            get { return name; }
        }

        public Guid GUID
        {
            get { return guid; }
        }
    }
}
