namespace Rendario.Applications.SAL.Infrastructure
{
    using System.Configuration;
    using System.Xml;

    /// <summary>
    /// the SAL configuration, read from the SAL section of a config file:
    /// &lt;sal serverAddress="..."&gt;&lt;loginSetting name="..." encryptedPassword="..." /&gt;&lt;/sal&gt;
    /// </summary>
    public class SALConfiguration : ISALConfiguration
    {
        /// <summary>
        /// the name of the SAL section
        /// </summary>
        public const string SectionName = "sal";

        /// <summary>
        /// initializes a new instance of the <see cref="SALConfiguration" /> class
        /// </summary>
        /// <param name="connectionSettings">
        /// the connection settings
        /// </param>
        public SALConfiguration(ConnectionSettings connectionSettings)
        {
            this.ConnectionSettings = connectionSettings;
        }

        /// <summary>
        /// gets the connection settings
        /// </summary>
        public ConnectionSettings ConnectionSettings { get; private set; }

        /// <summary>
        /// reads the SAL section of the application's config file
        /// </summary>
        /// <returns>
        /// the configuration
        /// </returns>
        public static ISALConfiguration CreateFromAppConfigFile()
        {
            var configuration = ConfigurationManager.GetSection(SectionName) as ISALConfiguration;
            if (configuration == null)
            {
                throw new ConfigurationErrorsException("The application's config file has no '" + SectionName + "' section.");
            }

            return configuration;
        }

        /// <summary>
        /// reads a SAL section
        /// </summary>
        /// <param name="section">
        /// the section element
        /// </param>
        /// <returns>
        /// the configuration
        /// </returns>
        internal static SALConfiguration FromSection(XmlNode section)
        {
            var connectionSettings = new ConnectionSettings(GetAttribute(section, "serverAddress"));
            foreach (XmlNode node in section.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                if (node.Name != "loginSetting")
                {
                    throw new ConfigurationErrorsException("Unknown element '" + node.Name + "' in the '" + SectionName + "' section.", node);
                }

                connectionSettings.LoginSettings.Add(new LoginSetting(GetAttribute(node, "name"), GetAttribute(node, "encryptedPassword")));
            }

            return new SALConfiguration(connectionSettings);
        }

        /// <summary>
        /// reads an attribute that an element must have
        /// </summary>
        /// <param name="node">
        /// the element
        /// </param>
        /// <param name="name">
        /// the attribute name
        /// </param>
        /// <returns>
        /// the attribute value
        /// </returns>
        private static string GetAttribute(XmlNode node, string name)
        {
            var attribute = node.Attributes[name];
            if (attribute == null)
            {
                throw new ConfigurationErrorsException("The '" + node.Name + "' element has no '" + name + "' attribute.", node);
            }

            return attribute.Value;
        }
    }

    /// <summary>
    /// the handler that the config file's configSections names for the SAL section
    /// </summary>
    public class SALConfigurationSectionHandler : IConfigurationSectionHandler
    {
        /// <summary>
        /// reads the SAL section
        /// </summary>
        /// <param name="parent">
        /// the parent configuration
        /// </param>
        /// <param name="configContext">
        /// the configuration context
        /// </param>
        /// <param name="section">
        /// the section element
        /// </param>
        /// <returns>
        /// the <see cref="SALConfiguration" />
        /// </returns>
        public object Create(object parent, object configContext, XmlNode section)
        {
            return SALConfiguration.FromSection(section);
        }
    }
}
