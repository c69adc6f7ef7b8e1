namespace Rendario.Applications.SAL.Infrastructure
{
    using System.Collections.Generic;

    /// <summary>
    /// the settings with which the SAL connects to the instrument server
    /// </summary>
    public class ConnectionSettings
    {
        /// <summary>
        /// initializes a new instance of the <see cref="ConnectionSettings" /> class
        /// </summary>
        /// <param name="serverAddress">
        /// the server address; empty for localhost
        /// </param>
        public ConnectionSettings(string serverAddress)
        {
            this.ServerAddress = serverAddress;
            this.LoginSettings = new List<LoginSetting>();
        }

        /// <summary>
        /// gets the server address
        /// </summary>
        public string ServerAddress { get; private set; }

        /// <summary>
        /// gets the login settings, tried in order
        /// </summary>
        public IList<LoginSetting> LoginSettings { get; private set; }
    }

    /// <summary>
    /// a login setting: a user name and its encrypted password
    /// </summary>
    public class LoginSetting
    {
        /// <summary>
        /// initializes a new instance of the <see cref="LoginSetting" /> class
        /// </summary>
        /// <param name="name">
        /// the user name
        /// </param>
        /// <param name="encryptedPassword">
        /// the encrypted password
        /// </param>
        public LoginSetting(string name, string encryptedPassword)
        {
            this.Name = name;
            this.EncryptedPassword = encryptedPassword;
        }

        /// <summary>
        /// gets the user name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// gets the encrypted password
        /// </summary>
        public string EncryptedPassword { get; private set; }
    }
}
