namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// the SAL configuration
    /// </summary>
    public interface ISALConfiguration
    {
        /// <summary>
        /// gets the connection settings
        /// </summary>
        ConnectionSettings ConnectionSettings { get; }
    }
}
