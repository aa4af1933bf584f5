/*
 * Reports an element that could not be found, identified by name, by numeric ID or by both. It
 * derives from Exception, not ApplicationException. ElementID reads 0 when only a name was given,
 * and ElementName reads null when only an ID was given, so callers cannot tell an unset ID from a
 * real ID of 0.
 */
using System;

namespace MELTAZA.ELNOREN.Data
{
    /// <summary>
    /// Exception thrown when an attempt is made to access an element that cannot be located within the AFS
    /// </summary>
    public class ElementNotFoundException : Exception
    {
        private string elementName;
        private int elementID;


        /// <summary>
        /// The message is taken as given; the name is not added to it.
        /// </summary>
        public ElementNotFoundException(string elementName, string message)
            : base(message)
        {
            this.elementName = elementName;
        }

        public ElementNotFoundException(int elementID, string message)
            : base(message)
        {
            this.elementID = elementID;
        }

        public ElementNotFoundException(int elementID, string elementName, string message)
            : base(message)
        {
            this.elementID = elementID;
            this.elementName = elementName;
        }

        public ElementNotFoundException(string elementName, string message, System.Exception innerException)
            : base(message, innerException)
        {
            this.elementName = elementName;
        }

        public ElementNotFoundException(int elementID, string message, System.Exception innerException)
            : base(message, innerException)
        {
            this.elementID = elementID;
        }

        public ElementNotFoundException(int elementID, string elementName, string message, System.Exception innerException)
            : base(message, innerException)
        {
            this.elementID = elementID;
            this.elementName = elementName;
        }

        public string ElementName
        {
            get { return elementName; }
        }

        public int ElementID
        {
            get { return elementID; }
        }
    }
}
