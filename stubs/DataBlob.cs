// Stand-in for the host application's side of the editor plug-in contract (the host program that loads
// the editors is not part of this product): DataBlob, a plain in-memory job data blob (IDataAccessible)
// holding job, print and state values and the owners list, and InvalidElements, the list of invalid
// controls the host hands to IEditor.ControlValuesValid. Categories and sources are not kept.
// Not built into stubs.dll (the product, which declares the interfaces, references stubs); the host
// example and the tests compile this file in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTAZA.ELNOREN.Data;
using MELTAZA.ELNOREN.Forms;

namespace Host
{
    public class DataBlob : IDataAccessible
    {
        public readonly SortedDictionary<string, object> JobValues = new SortedDictionary<string, object>();
        private readonly Hashtable printValues = new Hashtable();
        private readonly Hashtable stateValues = new Hashtable();
        private readonly ArrayList owners = new ArrayList();

        public DataBlob(params string[] ownerNames)
        {
            foreach (string name in ownerNames)
                owners.Add(new DataBlobOwner(name, Guid.NewGuid()));
        }

        public object GetJobValue(string name)
        {
            return GetJobValue(name, null);
        }

        public object GetJobValue(string name, object defaultValue)
        {
            object value;
            return JobValues.TryGetValue(name, out value) ? value : defaultValue;
        }

        public void SetJobValue(string name, object value, Category category, string source)
        {
            JobValues[name] = value;
        }

        public void DeleteJobValue(string name)
        {
            JobValues.Remove(name);
        }

        public object GetPrintValue(string name)
        {
            return printValues[name];
        }

        public object GetPrintValue(string name, object defaultValue)
        {
            return printValues.ContainsKey(name) ? printValues[name] : defaultValue;
        }

        public void SetPrintValue(string name, object value)
        {
            printValues[name] = value;
        }

        public object GetStateValue(string name)
        {
            return stateValues[name];
        }

        public void SetStateValue(string name, object value, Category category, string source)
        {
            stateValues[name] = value;
        }

        public ArrayList GetOwnersList()
        {
            return owners;
        }
    }

    public class InvalidElements : List<InvalidElements.Element>, IInvalidElementCollection
    {
        public class Element
        {
            public Control Control;
            public string Message;
            public ValidStatus Status;
        }

        public void AddInvalidElement(Control control, string message)
        {
            AddInvalidElement(control, message, ValidStatus.Error);
        }

        public void AddInvalidElement(Control control, string message, ValidStatus status)
        {
            Add(new Element { Control = control, Message = message, Status = status });
        }
    }
}
