namespace Rendario.Applications.SAL.Microscope
{
    /// <summary>
    /// a class that implements the OM Object Session
    /// </summary>
    internal abstract class OMObjectSessionBase
    {
        /// <summary>
        /// the connected client application
        /// </summary>
        protected string clientApplication = string.Empty;

        /// <summary>
        /// the user name
        /// </summary>
        protected string username = string.Empty;                

        /// <summary>
        /// initializes a new instance of the <see cref="OMObjectSessionBase" /> class
        /// </summary>
        /// <param name="sessionObjectName">
        /// the session object name
        /// </param>
        protected OMObjectSessionBase(string sessionObjectName)
        {                        
        }

        /// <summary>
        /// logs a new session in.
        /// </summary>
        /// <param name="userName">
        /// the user name
        /// </param>
        /// <param name="password">
        /// the password or workstation identifier
        /// </param>        
        public void Login(string userName, string password)
        {
            // Only the user name is kept; it is what GetCurrentSession reports.
            username = userName;  
        }

        /// <summary>
        /// logs the current session out
        /// </summary>
        public void LogOut()
        {            
        }

        /// <summary>
        /// Retrieves the username and role of the session.
        /// </summary>
        /// <param name="username">
        /// The username associated with the session
        /// </param>
        /// <param name="role">
        /// The role associated with the session
        /// </param>
        public void GetCurrentSession(ref string username, ref string role)
        {
            // A null or empty user name, as before any Login, is reported as Factory; the role is
            // always Factory.
            username = string.IsNullOrEmpty(this.username) ? "Factory" : this.username;
            role = "Factory";
        }

        /// <summary>
        /// sets the application name that is to be associated with this session to assist in identifying this session to other clients
        /// </summary>
        /// <param name="appname">
        /// a client application name to associate with this session. WHen an application name is not provided or is blank, the client identification will be associated with the session
        /// </param>        
        public void SetClientAppName(string appname)
        { 
        }

        /// <summary>
        /// is the session connected
        /// </summary>
        /// <returns>
        /// true if connected; otherwise, false
        /// </returns>
        public bool IsConnected()
        {
            // Always true in this implementation.
            return true;
        }

        /// <summary>
        /// locks the session
        /// </summary>
        public virtual void LockSession()
        {
            // do nothing
        }

        /// <summary>
        /// unlocks the session
        /// </summary>
        public virtual void UnlockSession()
        {
            // do nothing
        }

        /// <summary>
        /// starts the session
        /// </summary>
        public virtual void StartSession()
        {
            // do nothing
        }

        /// <summary>
        /// stops the session
        /// </summary>
        public virtual void StopSession()
        {
            // do nothing
        }
    }

    /// <summary>
    /// a class that implements the OM Object Session
    /// </summary>
    internal class OMObjectSession : OMObjectSessionBase
    {
        /// <summary>
        /// whether the session is locked
        /// </summary>
        private bool isLocked;

        /// <summary>
        /// the lock counter
        /// </summary>
        private int lockCounter;

        /// <summary>
        /// initializes a new instance of the <see cref="OMObjectSession" /> class
        /// </summary>
        /// <param name="sessionObjectName">
        /// the session object name
        /// </param>
        public OMObjectSession(string sessionObjectName) : base(sessionObjectName)
        {
            lockCounter = 0;
        }

        /// <summary>
        /// starts the session
        /// </summary>
        public override void StartSession()
        {                        
        }

        /// <summary>
        /// stops the session
        /// </summary>
        public override void StopSession()
        {
        }

        /// <summary>
        /// locks the session
        /// </summary>
        public override void LockSession()
        {
            // Locks nest: each LockSession adds one, and the session stays locked until as many
            // UnlockSession calls have run.
            lockCounter++;
            isLocked = true;
        }

        /// <summary>
        /// unlocks the session
        /// </summary>
        public override void UnlockSession()
        {
            // The guard keeps the counter from going below zero, so extra unlocks leave it at
            // zero. Example: lock, lock, unlock leaves 1 and locked; one more unlock leaves 0 and
            // unlocked; a further unlock keeps 0.
            if (lockCounter > 0)
            {
                lockCounter--;
            }

            if (lockCounter <= 0)
            {
                isLocked = false;
            }
        }

        /// <summary>
        /// a value indicating wether the session is locked
        /// </summary>
        public bool IsLocked
        {
            get { return isLocked; }
        }
    }
}
