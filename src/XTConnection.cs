namespace Rendario.Applications.SAL.Microscope
{
    /// <summary>
    /// a class that implements the XT Connection
    /// </summary>
    internal class XTConnection 
    {     
        /// <summary>
        /// holds a reference variable to the session
        /// </summary>
        public OMObjectSession Session
        {
            // Each XTConnection creates its own session when constructed. Replacing the connection
            // therefore starts with an unlocked session, a zero lock count and no user name; login
            // and lock state are not carried over.
            get
            {
                return this.session;
            }
        }
        /// <summary>
        /// a text literal for the Session Object
        /// </summary>
        private const string objectModelNavigationSessionText = "Service.Session";

        /// <summary>
        /// the session
        /// </summary>        
        private OMObjectSession session = new OMObjectSession(objectModelNavigationSessionText);
       
        /// <summary>
        /// initializes a new instance of the <see cref="XTConnection" /> class
        /// </summary>
        /// <param name="serverAddress">
        /// the server address
        /// </param>
        public XTConnection(string serverAddress)
        {            
        }

        /// <summary>
        /// initializes a new instance of the <see cref="XTConnection" /> class
        /// </summary>
        /// <param name="server">
        /// the server
        /// </param>
        /// <param name="username">
        /// the username
        /// </param>
        /// <param name="password">
        /// the password
        /// </param> 
        public XTConnection(string server, string username, string password)
        {                          
        }
    }
}
