// stand-in for Enterprise Library's Logging block: only the member that the SAL calls
namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    using System.Diagnostics;

    /// <summary>
    /// writes log entries through System.Diagnostics.Trace
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// writes a log entry under a category
        /// </summary>
        /// <param name="message">
        /// the message of the entry
        /// </param>
        /// <param name="category">
        /// the category of the entry
        /// </param>
        public static void Write(object message, string category)
        {
            Trace.WriteLine(message, category);
        }
    }
}
