namespace Rendario.Applications.SAL.Infrastructure
{
    using System.Collections.Generic;

    /// <summary>
    /// the connection to the instrument server and its session
    /// </summary>
    public interface IConnection
    {
        /// <summary>
        /// sets the lock identification for a client
        /// </summary>
        string ClientLockIdentification { get; set; }

        /// <summary>
        /// gets a value indicating whether the session is locked
        /// </summary>
        bool IsLocked { get; }

        /// <summary>
        /// gets a value indicating whether RPC is available
        /// </summary>
        bool IsRpcAvailable { get; }

        /// <summary>
        /// connects to the server
        /// </summary>
        void Connect();

        /// <summary>
        /// returns the configuration
        /// </summary>
        /// <returns>
        /// the configuration
        /// </returns>
        ISALConfiguration GetConfiguration();

        /// <summary>
        /// gets the current session username and role
        /// </summary>
        /// <param name="username">
        /// the username of the current session
        /// </param>
        /// <param name="role">
        /// the role of the current session
        /// </param>
        void GetCurrentSession(ref string username, ref string role);

        /// <summary>
        /// is the session active?
        /// </summary>
        /// <returns>
        /// true if the session is connected; otherwise, false
        /// </returns>
        bool IsSessionConnected();

        /// <summary>
        /// is this an offline microscope implementation?
        /// </summary>
        /// <returns>
        /// true if offline; otherwise, false
        /// </returns>
        bool IsOffline();

        /// <summary>
        /// is there a connection with the instrument server?
        /// </summary>
        /// <returns>
        /// true if there is a connection; otherwise, false
        /// </returns>
        bool IsConnected();

        /// <summary>
        /// locks the session
        /// </summary>
        void LockSession();

        /// <summary>
        /// locks the session
        /// </summary>
        /// <param name="exceptClients">
        /// the clients that should not be locked
        /// </param>
        void LockSession(IList<string> exceptClients);

        /// <summary>
        /// logs the current session out
        /// </summary>
        void LogOut();

        /// <summary>
        /// logs a new session in
        /// </summary>
        /// <param name="serveraddress">
        /// the server address
        /// </param>
        /// <param name="username">
        /// the username
        /// </param>
        /// <param name="password">
        /// the password
        /// </param>
        void Login(string serveraddress, string username, string password);

        /// <summary>
        /// sets the application name that is to be associated with this session
        /// </summary>
        /// <param name="appname">
        /// the client application name
        /// </param>
        void SetClientAppName(string appname);

        /// <summary>
        /// unlocks a locked session
        /// </summary>
        void UnlockSession();

        /// <summary>
        /// starts the session
        /// </summary>
        void StartSession();

        /// <summary>
        /// stops the session
        /// </summary>
        void StopSession();
    }
}
