namespace Rendario.Applications.SAL.Infrastructure
{
    using System.Configuration;
    using System.IO;
    using System.Xml;

    /// <summary>
    /// keeps the one configuration of the offline microscope
    /// </summary>
    public static class OffLineSalConfigurationSingleton
    {
        /// <summary>
        /// gets the offline configuration, or null before one is loaded
        /// </summary>
        public static ISALConfiguration Configuration { get; private set; }

        /// <summary>
        /// reads the SAL section of a config file into the offline configuration
        /// </summary>
        /// <param name="fileName">
        /// the config file
        /// </param>
        public static void LoadConfiguration(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new ConfigurationErrorsException("The offline configuration file '" + fileName + "' does not exist.");
            }

            var document = new XmlDocument();
            try
            {
                document.Load(fileName);
            }
            catch (XmlException exception)
            {
                throw new ConfigurationErrorsException("The offline configuration file '" + fileName + "' is not valid XML.", exception);
            }

            var section = document.SelectSingleNode("/configuration/" + SALConfiguration.SectionName);
            if (section == null)
            {
                throw new ConfigurationErrorsException("The offline configuration file '" + fileName + "' has no '" + SALConfiguration.SectionName + "' section.");
            }

            Configuration = SALConfiguration.FromSection(section);
        }
    }
}
