namespace Rendario.Applications.SAL.Microscope
{
    using System;
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// a class that implements the SAL Server Connection
    /// </summary>
	internal class ServerConnection 
	{		
        /// <summary>
        /// the default server address
        /// </summary>
        private const string Localhost = "localhost";

        /// <summary>
        /// holds the connection settings parameters
        /// </summary> 
        private readonly ConnectionSettings connectionSettings;

        /// <summary>
        /// holds session information
        /// </summary>
        private SessionInformation sessionInfo;

        /// <summary>
        /// holds the XT Connection
        /// </summary>
        private XTConnection connection;

        /// <summary>
        /// gets the XT Connection
        /// </summary>
        public XTConnection Connection
        {
            get
            {        
                return this.connection;
            }
        }

        /// <summary>
        /// holds the Server address
        /// </summary>
		private readonly string serverAddress = string.Empty;
             
        /// <summary>
        /// holds the username
        /// </summary>		         

		private readonly string userName = string.Empty;

        /// <summary>
        /// holds the password
        /// </summary>               

		private readonly string password = string.Empty;

		/// <summary>
		/// initializes a new instance of the <see cref="ServerConnection" /> class
		/// </summary>
		/// <param name="serveraddress">
        /// the server address
        /// </param>
		/// <param name="username">
		/// the user name
        /// </param>
		/// <param name="pwd">
		/// the password
        /// </param>
		public ServerConnection(string serveraddress, string username, string pwd)
		{
            // A null or empty address falls back to localhost.
            if (string.IsNullOrEmpty(serveraddress))
            {
                serveraddress = Localhost;
            }

            this.serverAddress = serveraddress;                
			this.userName = username;
			this.password = pwd;            
		}

        /// <summary>
        /// initializes a new instance of the <see cref="ServerConnection" /> class
        /// </summary>
        /// <param name="connectionSettings">
        /// the connection settings parameters
        /// </param>
        public ServerConnection(ConnectionSettings connectionSettings)
        {
            // connectionSettings must not be null, since it is dereferenced on the next line. This
            // path leaves userName and password empty, so Connect never takes the user name and
            // password branch for it.
            this.connectionSettings = connectionSettings;
            if (string.IsNullOrEmpty(connectionSettings.ServerAddress))
            {
                this.serverAddress = Localhost;
            }
            else
            {
                this.serverAddress = connectionSettings.ServerAddress;
            }                
        }

        /// <summary>
        /// gets the session information
        /// </summary>
        public SessionInformation SessionInfo
        {
            get
            {
                return this.sessionInfo;
            }
        }

		/// <summary>
		/// connect
		/// </summary>
		public void Connect() 
		{
            var isConnected = false;
            // Priority: configured login settings first, then an explicit user name and password,
            // otherwise a connection with empty credentials.
            if (this.connectionSettings != null && connectionSettings.LoginSettings != null && connectionSettings.LoginSettings.Count > 0)
            {
                isConnected = this.ConnectWithLoginSettings();
            }
            else if (!string.IsNullOrEmpty(this.userName) && !string.IsNullOrEmpty(this.password))
            {
                isConnected = this.ConnectWithUserNamePassword();
            }
            else
            {
                this.connection = new XTConnection(serverAddress);
                isConnected = true;
                this.sessionInfo = new SessionInformation(serverAddress, string.Empty, string.Empty);
            }
            
            // The login settings branch either returns true or throws, so false can come only from
            // the user name and password branch.
            if (!isConnected)
            {
                throw new SALServerConnectionException("Cannot connect to server");
            }                        
		}

        /// <summary>
        /// connects to the server using login settings configured with admin tool
        /// </summary>
        /// <returns>
        /// true if successful; otherwise, a <see cref="SALServerConnectionException" /> with the last cause is thrown
        /// </returns>
        internal bool ConnectWithLoginSettings()
        {
            var isConnected = false;
            Exception cause = null;

            // Settings are tried in configured order, and the first one that decrypts and connects
            // wins. Only the last failure is kept, as the inner exception.
            foreach (var loginSetting in connectionSettings.LoginSettings)
            {
                try
                {
                    // A setting whose password cannot be decrypted counts as a failure, and the
                    // loop moves on to the next setting.
                    var decryptedPassword = PasswordDecrypter.DecryptPassword(loginSetting.EncryptedPassword);
                    connection = new XTConnection(this.serverAddress, loginSetting.Name, decryptedPassword);
                    sessionInfo = new SessionInformation(this.serverAddress, loginSetting.Name, decryptedPassword);                    
                    isConnected = true;
                    break;
                }
                catch (Exception exception)
                {                    
                    cause = exception;
                }
            }

            if (!isConnected)
            {
                throw new SALServerConnectionException("Cannot connect to server", cause);
            }

            // Always true when reached, because failure throws above.
            return isConnected;
        }

        /// <summary>
        /// connects to the server using user/name password settings together with connection setting
        /// </summary>       
        /// <returns>
        /// true if successful; otherwise, a <see cref="SALServerConnectionException" /> with the cause is thrown
        /// </returns>
        internal bool ConnectWithUserNamePassword()
        {
            var isConnected = false;
            try
            {
                connection = new XTConnection(serverAddress, userName, password);
                sessionInfo = new SessionInformation(serverAddress, userName, password);                
            }
            catch (Exception exception)
            {
                // Any failure while creating the connection reaches the caller as
                // SALServerConnectionException.
                throw new SALServerConnectionException("Cannot connect to server", exception);
            }
            
            if (connection != null)
            {
                isConnected = true;
            }

            return isConnected;
        }

        /// <summary>
        /// disconnects
        /// </summary>
        public void Disconnect()
		{
		}

        /// <summary>
        /// disconnects an unused connection
        /// </summary>
        internal void DoDisconnect() 
		{
            throw new SALServerConnectionException("Cannot disconnect with server");
        }
    }
}
