// stand-in for Enterprise Library's Exception Handling block: only the member that the SAL calls
namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Logging;

    /// <summary>
    /// handles exceptions by policy
    /// </summary>
    public static class ExceptionPolicy
    {
        /// <summary>
        /// logs the exception under the policy's name
        /// </summary>
        /// <param name="exception">
        /// the exception
        /// </param>
        /// <param name="policyName">
        /// the policy name
        /// </param>
        /// <returns>
        /// true: the caller rethrows
        /// </returns>
        public static bool HandleException(Exception exception, string policyName)
        {
            Logger.Write(exception, policyName);
            return true;
        }
    }
}
