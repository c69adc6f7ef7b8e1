namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// the definitions under which the SAL logs
    /// </summary>
    public static class LoggingDefinitions
    {
        /// <summary>
        /// the category of the SAL's log entries
        /// </summary>
        private const string SalOriginator = "SAL";

        /// <summary>
        /// gets the category under which the SAL logs
        /// </summary>
        /// <returns>
        /// the category
        /// </returns>
        public static string GetSalOriginator()
        {
            return SalOriginator;
        }
    }
}
