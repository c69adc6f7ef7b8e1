namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// the information of a session with the instrument server
    /// </summary>
    public class SessionInformation
    {
        /// <summary>
        /// initializes a new instance of the <see cref="SessionInformation" /> class
        /// </summary>
        /// <param name="serverAddress">
        /// the server address
        /// </param>
        /// <param name="userName">
        /// the user name
        /// </param>
        /// <param name="password">
        /// the password
        /// </param>
        public SessionInformation(string serverAddress, string userName, string password)
        {
            this.ServerAddress = serverAddress;
            this.UserName = userName;
            this.Password = password;
        }

        /// <summary>
        /// gets the server address
        /// </summary>
        public string ServerAddress { get; private set; }

        /// <summary>
        /// gets the user name
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// gets the password
        /// </summary>
        public string Password { get; private set; }
    }
}
