using System;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Tools
{
    /// <summary>
    /// Class of static utility methods to copy and paste data to/from clipboard.
    /// </summary>
    public static class ClipboardUtils
    {
        /// <summary>
        /// Sets the specified object into the clipboard
        /// </summary>
        /// <param name="myData">The object that wants to copy to the clipboard</param>
        /// <param name="remainOnClipboard">If true, will remain on clipboard while closing</param>
        /// <returns>True if the data was sucessfully copied</returns>
        public static bool CopyToClipboard(Object myData, bool remainOnClipboard)
        {
            //Initialize the variables
            bool retVal = false;

            //If the specified data is not null
            if (myData != null)
            {
                try
                {
                    // Clipboard calls need an STA thread; any failure, such as the clipboard being
                    // held by another process, turns into false.
                    // Wrapped as .NET does itself: Mono keeps only an IDataObject's formats.
                    Clipboard.SetDataObject(myData as IDataObject ?? new DataObject(myData), remainOnClipboard);

                    retVal = true;
                }
                catch
                {
                    Console.WriteLine("Could not copy data to clipboard.");
                }
            }

            return retVal;
        }

        /// <summary>
        /// Get the patient Data from the clipboard
        /// </summary>
        /// <param name="format">The format that the patient data must be in</param>
        /// <returns>The copied patient data</returns>
        public static Object GetPatientDataFromClipboard(Type format)
        {
            //Initialize the variables
            Object retVal = null;
            // GetDataObject can return null when nothing is available, so the next check
            // allows for it.
            IDataObject cpPatient = Clipboard.GetDataObject();

            //If the specified format is found from the clipboard
            if (cpPatient != null && cpPatient.GetDataPresent(format))
            {
                //Get the patient data of the specified data format
                retVal = cpPatient.GetData(format);
            }

            return retVal;
        }
    }
}
