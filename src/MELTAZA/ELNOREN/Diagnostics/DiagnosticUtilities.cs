using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;

namespace MELTAZA.ELNOREN.Diagnostics
{
    /// <summary>
    /// Diagnostics helpers: the SDTS log file and access rights on shared files.
    /// </summary>
    public static class DiagnosticUtilities
    {
        /// <summary>
        /// The log file, SDTS.log in the temporary folder.
        /// </summary>
        private static readonly string SDTSLogFilePath = Path.Combine(Path.GetTempPath(), "SDTS.log");

        [DllImport("libc", SetLastError = true)]
        private static extern int chmod(string path, uint mode);

        /// <summary>
        /// Appends one line (time, context, message) to the SDTS log file.
        /// </summary>
        /// <param name="context">What was being done, e.g. "WriteSettings".</param>
        /// <param name="message">What went wrong.</param>
        public static void WriteSDTSLog(string context, string message)
        {
            File.AppendAllText(SDTSLogFilePath, DateTime.Now.ToString("s") + " " + context + ": " + message + Environment.NewLine);
        }

        /// <summary>
        /// Makes the file readable and writable for all users of the machine.
        /// </summary>
        /// <param name="filePath">File to open up.</param>
        public static void SetAllUserAccessRights(string filePath)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // rw-rw-rw-
                chmod(filePath, Convert.ToUInt32("666", 8));
            }
            else
            {
                FileSecurity security = File.GetAccessControl(filePath);
                security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, AccessControlType.Allow));
                File.SetAccessControl(filePath, security);
            }
        }
    }
}
