/*
 * ToString returns a fixed text instead of the usual type, message and stack trace.
 */
using System;

namespace MELTAZA.ELNOREN.Data
{
    public class SqlCEDatabaseNotSpecifiedException : ApplicationException
    {
        public SqlCEDatabaseNotSpecifiedException()
        {
        }

        public override string ToString()
        {
            return "Database path is not specified";
        }
    }
}
