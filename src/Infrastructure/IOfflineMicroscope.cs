namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// a microscope that can work from an offline configuration
    /// </summary>
    public interface IOfflineMicroscope
    {
        /// <summary>
        /// loads the offline configuration from a config file
        /// </summary>
        /// <param name="configurationFileName">
        /// the config file
        /// </param>
        void LoadOfflineConfiguration(string configurationFileName);
    }
}
