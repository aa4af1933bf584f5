using System.Collections;

namespace MELTAZA.ELNOREN.Data
{
    /// <summary>
    /// A job's data blob as the host hands it to an editor or a print job: job values (the
    /// measurements, stored in millimetres), print values, state values and the list of owners
    /// (DataBlobOwner) that plug-ins claim.
    /// </summary>
    public interface IDataAccessible
    {
        /// <summary>Null when no job value has that name.</summary>
        object GetJobValue(string name);
        /// <summary>defaultValue when no job value has that name.</summary>
        object GetJobValue(string name, object defaultValue);
        void SetJobValue(string name, object value, Category category, string source);
        void DeleteJobValue(string name);

        /// <summary>Null when no print value has that name.</summary>
        object GetPrintValue(string name);
        /// <summary>defaultValue when no print value has that name.</summary>
        object GetPrintValue(string name, object defaultValue);
        void SetPrintValue(string name, object value);

        /// <summary>Null when no state value has that name.</summary>
        object GetStateValue(string name);
        void SetStateValue(string name, object value, Category category, string source);

        /// <summary>The owners (DataBlobOwner) of the job's data.</summary>
        ArrayList GetOwnersList();
    }
}
