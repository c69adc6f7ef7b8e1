namespace Rendario.Applications.SAL.Microscope
{    
    using System;
    using System.Collections.Generic;    
    using System.Configuration;
    using Rendario.Applications.SAL.AutoFunctions;
    using Rendario.Applications.SAL.Beams;
    using Rendario.Applications.SAL.GasInjection;
    using Rendario.Applications.SAL.Imaging;
    using Rendario.Applications.SAL.Infrastructure;
    using Rendario.Applications.SAL.Instrument;
    using Rendario.Applications.SAL.InstrumentServices;    
    using Rendario.Applications.SAL.Patterning;
    using Rendario.Applications.SAL.Positioning;    
    using Rendario.Applications.SAL.RetractableDevices;
    using Rendario.Applications.SAL.SpecimenExchange;
    using Rendario.Applications.SAL.Vacuum;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
    using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
    /// <summary>
    /// a class that implements the SAL interface - see the SAL interface documentation for a detailed description
    /// </summary>
    public class MicroscopeImplBase : IMicroscope, IConnection, IDisposable, IOfflineMicroscope
   {
        /// <summary>
        /// a connection to the server
        /// </summary>
        private static ServerConnection serverConnection;

        /// <summary>
        /// the configuration object
        /// </summary>
        private static ISALConfiguration configuration;

        /// <summary>
        /// is there a connection to the instrument server?
        /// </summary>
        private static bool connected;

        #region Function group fields            
        /// <summary>
        /// an object that contains the information of the auto-functions group
        /// </summary>
        private static IAutoFunctions autoFunctionsFunctionGroup;

        /// <summary>
        /// a reference variable to the beams function group
        /// </summary>
        private static IBeams beamsFunctionGroup;

        /// <summary>
        /// a reference variable to the gas injection function group
        /// </summary>
        private static IGasInjection gasInjectionFunctionGroup;

        /// <summary>
        /// a reference variable to the imaging function group
        /// </summary>
        private static IImaging imagingFunctionGroup;

        /// <summary>
        /// a reference variable to the instrument function group
        /// </summary>
        private static IInstrument instrumentFunctionGroup;

        /// <summary>
        /// a reference variable to the instrument services function group
        /// </summary>		
        private static IInstrumentServices instrumentServicesFunctionGroup;                

        /// <summary>
        /// a reference variable to the patterning function group
        /// </summary>
        private static IPatterning patterningFunctionGroup;

        /// <summary>
        /// a reference variable to the positioning function group
        /// </summary>
        private static IPositioning positioningFunctionGroup;

        /// <summary>
        /// Per instance, unlike the function group fields around it, which are static and so shared
        /// by every instance. A group is fetched from the manager of whichever instance is asked
        /// first, and all instances then return that same object.
        /// </summary>
        private readonly FunctionGroupManager functionGroupManager;
        

        /// <summary>
        /// a reference variable to the retractable devices function group
        /// </summary>
        private static IRetractableDevices retractableDevicesFunctionGroup;

        /// <summary>
        /// a reference variable to the specimen curret measurement function group
        /// </summary>
        private static ISpecimenCurrent specimenCurrentFunctionGroup;

        /// <summary>
        /// a reference variable to the Vacuum function group
        /// </summary>
        private static IVacuum vacuumFunctionGroup;

        #endregion		

        /// <summary>
        /// a reference variable to the specimen exchange function group
        /// </summary>		
        private ISpecimenExchange specimenExchangeFunctionGroup;

        /// <summary>
        /// whether this object has been disposed
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Filled during Dispose with those function groups that implement IDisposable. Dispose
        /// runs its body only once, so the list is never filled twice.
        /// </summary>
        private List<IDisposable> disposableObjectList = new List<IDisposable>();

        #region Constructors

        /// <summary>
        /// initializes a new instance of the <see cref="MicroscopeImplBase" /> class
        /// </summary>
        public MicroscopeImplBase()
       {
            Logger.Write("Creating microscope implementation", LoggingDefinitions.GetSalOriginator());
            // Connect reads the configuration from the application config file and opens the
            // shared connection. It must run first because the manager below is built from the
            // static configuration and serverConnection that Connect sets.
            Connect();
            this.functionGroupManager = new FunctionGroupManager(configuration, serverConnection, this);
            Logger.Write("Finished creating microscope implementation", LoggingDefinitions.GetSalOriginator());
        }

        /// <summary>
        /// initializes a new instance of the <see cref="MicroscopeImplBase" /> class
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
        public MicroscopeImplBase(string serveraddress, string username, string password)
        {
            // Each step below overwrites reason before it runs, so the exception thrown on failure
            // names the step that failed and carries the actual error as inner exception. For
            // example, a failing Login yields the user name or password message.
            var reason = string.Empty;

            try
            {
                Logger.Write("Creating microscope implementation.", LoggingDefinitions.GetSalOriginator());
                reason = "The server is not running correctly.";
                // Connect must precede Login, which calls into the session of the connection that
                // Connect creates.
                this.Connect();
                reason = "Incorrect user name or password.";
                this.Login(serveraddress, username, password);
                reason = "Incorrect configuration or internal error.";                                
                this.functionGroupManager = new FunctionGroupManager(configuration, serverConnection, this);
                connected = true;
            }
            catch (Exception exception)
            {
                // Thrown as plain Exception, so a catch for SALException does not see constructor
                // failures. The underlying error, often already a SALException from Connect or
                // Login, is the inner exception.
                throw new Exception(reason, exception);
            }

            Logger.Write("Finished creating microscope implementation", LoggingDefinitions.GetSalOriginator());
        }

        /// <summary>
        /// initializes a new instance of the <see cref="MicroscopeImplBase" /> class
        /// </summary>
        /// <param name="config">
        /// a SAL configuration
        /// </param>
        public MicroscopeImplBase(ISALConfiguration config)
        {
            Logger.Write("Creating microscope implementation", LoggingDefinitions.GetSalOriginator());
            try
            {
                // connected is static, so this tests whether any instance has connected. When one
                // has, config is not consulted: the shared configuration is reused and the
                // existing connection is connected again.
                if (!connected)
                {
                    // A null config is rejected only on the first connection; once a connection
                    // exists it is accepted.
                    if (config == null)
                    {
                        throw new ConfigurationErrorsException("SAL config has not been specified");
                    }

                    configuration = config;
                    serverConnection = new ServerConnection(configuration.ConnectionSettings);
                    serverConnection.Connect();
                    connected = true;
                    this.functionGroupManager = new FunctionGroupManager(configuration, serverConnection, this);
                }
                else 
                {
                    serverConnection.Connect();
                    this.functionGroupManager = new FunctionGroupManager(configuration, serverConnection, this);
                }
            }
            catch (Exception exception)
            {
                var salException = new SALException("Cannot create a microscope implementation", exception);
                // The named exception handling policy runs first. Its return value is not
                // consulted, so the wrapper is always thrown.
                ExceptionPolicy.HandleException(salException, "SalInterfaceExceptionPolicy");
                throw salException;
            }

            Logger.Write("Finished creating microscope implementation", LoggingDefinitions.GetSalOriginator());
        }
        #endregion

        #region IMicroscope Members

        #region Function group availability properties		

        /// <summary>
        /// a reference variable to the auto-functions group
        /// </summary>
        public IAutoFunctions AutoFunctions
        {
            // The first read on any instance asks this instance's manager and caches the result in
            // the static field. Later reads on every instance return that cached object until
            // Dispose clears it. The other group properties follow the same pattern.
            get
            {
                CheckConnected();
                if (autoFunctionsFunctionGroup == null)
                {
                    VerifyFunctionGroupManager();
                    autoFunctionsFunctionGroup = this.functionGroupManager.AutoFunctions;
                }

                return autoFunctionsFunctionGroup;
            }

            // A value can be set only while the shared field is still empty, that is, before any
            // read or set on any instance; otherwise NotAllowed throws. Setting null leaves the
            // field empty, so a later read fetches from the manager.
            set
            {
                CheckConnected();
                if (autoFunctionsFunctionGroup == null)
                {
                    autoFunctionsFunctionGroup = value;
                }
                else
                {
                    NotAllowed();
                }
            }
        }

        /// <summary>
        /// The manager is readonly and assigned only in constructors; this turns a missing manager
        /// into a SALException instead of a failed member access.
        /// </summary>
        private void VerifyFunctionGroupManager()
        {
            if (this.functionGroupManager == null)
            {
                throw new SALException("The SAL failed to initialize.");
            }

        }
        /// <summary>
        /// a reference variable to the beams group
        /// </summary>
        public IBeams Beams
        {
            get
            {
                CheckConnected();
                if (beamsFunctionGroup == null)
                {
                    VerifyFunctionGroupManager();
                    beamsFunctionGroup = this.functionGroupManager.Beams;
                }

                return beamsFunctionGroup;
            }

            set
            {
                CheckConnected();
                if (beamsFunctionGroup == null)
                {
                    beamsFunctionGroup = value;
                }
                else
                {
                    NotAllowed();
                }
            }
        }

        /// <summary>
        /// a reference variable to the gas injection group
        /// </summary>
        public IGasInjection GasInjection
        {
            get
            {
                CheckConnected();
                if (gasInjectionFunctionGroup == null)
                {
                    this.VerifyFunctionGroupManager();
                    gasInjectionFunctionGroup = this.functionGroupManager.GasInjection;
                }

                return gasInjectionFunctionGroup;
            }

            set
            {
                CheckConnected();
                if (gasInjectionFunctionGroup == null)
                {
                    gasInjectionFunctionGroup = value;
                }
                else
                {
                    NotAllowed();
                }
            }
        }

        /// <summary>
        /// a reference variable to the imaging group
        /// </summary>
        public IImaging Imaging
        {
            get
            {
                CheckConnected();
                if (imagingFunctionGroup == null)
                {
                    VerifyFunctionGroupManager();
                    imagingFunctionGroup = this.functionGroupManager.Imaging;
                }

                return imagingFunctionGroup;
            }

            set
            {
                CheckConnected();
                if (imagingFunctionGroup == null)
                {
                    imagingFunctionGroup = value;
                }
                else
                {
                    NotAllowed();
                }
            }
        }

        /// <summary>
        /// a reference variable to the instrument group
        /// </summary>
        public IInstrument Instrument
        {
            get
            {
                CheckConnected();
                if (instrumentFunctionGroup == null)
                {
                    this.VerifyFunctionGroupManager();
                    instrumentFunctionGroup = this.functionGroupManager.Instrument;
                }

                return instrumentFunctionGroup;
            }
            set
            {
                CheckConnected();
                if (instrumentFunctionGroup == null)
                {
                    instrumentFunctionGroup = value;
                }
                else
                {
                    NotAllowed();
                }
            }
        }

        /// <summary>
        /// a reference variable to the instrument services group
        /// </summary>
        public IInstrumentServices InstrumentServices
        {
            get
            {
                CheckConnected();
                if (instrumentServicesFunctionGroup == null)
                {
                    VerifyFunctionGroupManager();
                    instrumentServicesFunctionGroup = this.functionGroupManager.InstrumentServices;
                }

                return instrumentServicesFunctionGroup;
            }

            set
            {
                CheckConnected();
                if (instrumentServicesFunctionGroup == null)
                {
                    instrumentServicesFunctionGroup = value;
                }
                else
                {
                    NotAllowed();
                }
            }
        }

        /// <summary>
        /// a reference variable to the specimen current meausurement group
        /// </summary>
        public ISpecimenCurrent SpecimenCurrent
        {
            get
            {
                CheckConnected();
                if (specimenCurrentFunctionGroup == null)
                {
                    VerifyFunctionGroupManager();
                    specimenCurrentFunctionGroup = this.functionGroupManager.SpecimenCurrent;
                }

                return specimenCurrentFunctionGroup;
            }

            set
            {
                CheckConnected();
                if (specimenCurrentFunctionGroup == null)
                {
                    specimenCurrentFunctionGroup = value;
                }
                else
                {
                    NotAllowed();
                }
            }
        }

        /// <summary>
        /// a reference variable to the patterning group
        /// </summary>
        public IPatterning Patterning
        {
            get
            {
                CheckConnected();
                if (patterningFunctionGroup == null)
                {
                    VerifyFunctionGroupManager();
                    patterningFunctionGroup = this.functionGroupManager.Patterning;
                }

                return patterningFunctionGroup;
            }

            set
            {
                CheckConnected();
                if (patterningFunctionGroup == null)
                {
                    patterningFunctionGroup = value;
                }
                else
                {
                    NotAllowed();
                }
            }
        }

        /// <summary>
        /// a reference variable to the positioning group
        /// </summary>
        public IPositioning Positioning
        {
            get
            {
                CheckConnected();
                if (positioningFunctionGroup == null)
                {
                    VerifyFunctionGroupManager();
                    positioningFunctionGroup = this.functionGroupManager.Positioning;
                }

                return positioningFunctionGroup;
            }

            set
            {
                CheckConnected();
                if (positioningFunctionGroup == null)
                {
                    positioningFunctionGroup = value;
                }
                else
                {
                    NotAllowed();
                }
            }
        }

        /// <summary>
        /// a reference variable to the retractable devices group
        /// </summary>
        public IRetractableDevices RetractableDevices
        {
            get
            {
                CheckConnected();
                if (retractableDevicesFunctionGroup == null)
                {
                    VerifyFunctionGroupManager();
                    retractableDevicesFunctionGroup = this.functionGroupManager.RetractableDevices;
                }

                return retractableDevicesFunctionGroup;
            }

            set
            {
                CheckConnected();
                if (retractableDevicesFunctionGroup == null)
                {
                    retractableDevicesFunctionGroup = value;
                }
                else
                {
                    NotAllowed();
                }
            }
        }

        /// <summary>
        /// a reference variable to the vacuum group
        /// </summary>
        public IVacuum Vacuum
        {
            get
            {
                CheckConnected();
                if (vacuumFunctionGroup == null)
                {
                    VerifyFunctionGroupManager();
                    vacuumFunctionGroup = this.functionGroupManager.Vacuum;
                }

                return vacuumFunctionGroup;
            }

            set
            {
                CheckConnected();
                if (vacuumFunctionGroup == null)
                {
                    vacuumFunctionGroup = value;
                }
                else
                {
                    NotAllowed();
                }
            }
        }
        #endregion

        /// <summary>
        /// gets the object with which status and session information can be obtained
        /// </summary>
        public IConnection Connection
        {
            // Returns this instance, since it implements IConnection itself.
            get
            {
                CheckConnected();
                return this;
            }
        }

        /// <summary>
        /// gets the object with which status and session information can be obtained
        /// </summary>
        public object SessionInformation
        {
            get
            {
                CheckConnected();
                // Set by ServerConnection.Connect and replaced whenever Connect creates a new
                // ServerConnection.
                return serverConnection.SessionInfo;
            }
        }

        /// <summary>
        /// a reference variable to the specimen exchange group
        /// </summary>		
        public ISpecimenExchange SpecimenExchange
        {
            // Unlike the other groups, this one is cached in an instance field. Each instance
            // fetches its own from its manager, and disposing one instance does not clear
            // another's.
            get
            {
                CheckConnected();
                if (specimenExchangeFunctionGroup == null)
                {
                    VerifyFunctionGroupManager();
                    specimenExchangeFunctionGroup = this.functionGroupManager.SpecimenExchange;
                }

                return specimenExchangeFunctionGroup;
            }

            set
            {
                CheckConnected();
                if (specimenExchangeFunctionGroup == null)
                {
                    specimenExchangeFunctionGroup = value;
                }
                else
                {
                    NotAllowed();
                }
            }
        }

        #endregion
        #region IConnection Members
        /// <summary>
        /// connects to the server
        /// </summary>
        [Tag("SalInterfaceMethod")]
        public void Connect()
        {
            try
            {
                // The configuration is reread from the application config file on every call,
                // replacing any configuration passed to the ISALConfiguration constructor.
                configuration = SALConfiguration.CreateFromAppConfigFile();
                // The previous connection is disconnected before being replaced, so a repeated
                // Connect swaps the shared connection for all instances.
                if (connected)
                {
                    serverConnection.Disconnect();
                }

                serverConnection = new ServerConnection(configuration.ConnectionSettings);
                serverConnection.Connect();
                connected = true;

            }
            catch (ConfigurationErrorsException)
            {
                // Configuration errors pass through unwrapped, so callers can tell a bad config
                // file from a failed connection.
                throw;
            }
            catch (Exception exception)
            {
                var salException = new SALException("Cannot create a microscope implementation", exception);
                ExceptionPolicy.HandleException(salException, "SalInterfaceExceptionPolicy");
                throw salException;
            }               
        }

        /// <summary>
        /// returns the link to the configuration
        /// </summary>
        /// <returns>
        /// the configuration link
        /// </returns>
        public ISALConfiguration GetConfiguration()
        {
            // No connection check. Returns null before the first connection and after Dispose.
            return configuration;
        }
        /// <summary>
        /// gets the current session username and roles
        /// </summary>
        /// <param name="username">
        /// the username of the current session
        /// </param>
        /// <param name="role">
        /// the role of the current session
        /// </param>        
        public void GetCurrentSession(ref string username, ref string role)
        {
            CheckConnected();
            serverConnection.Connection.Session.GetCurrentSession(ref username, ref role);
        }

        /// <summary>
        /// Gets a boolean property that indicates whether the session is active. This can, for example, be used by the client to verify if he does not have to lock the session before executing a command sequence.
        /// True if the session is active, that is; the current thread is recognized by the server as part of the session.
        /// False if the session is not active.
        /// </summary> 
        /// <returns>
        /// true if the session is connected; otherwise, false
        /// </returns>
        public bool IsSessionConnected()
        {
            CheckConnected();
            return serverConnection.Connection.Session.IsConnected();
        }

        /// <summary>
        /// is this an offline microscope implementation?
        /// </summary>
        /// <returns>
        /// true if offline; otherwise, false
        /// </returns>
        public bool IsOffline()
        {
            // Always true, whether or not a connection exists.
            return true;
        }

        /// <summary>
        /// is there a connection with the instrument server?
        /// </summary>
        /// <returns>
        /// true if there is a connection; otherwise, false
        /// </returns>
        public bool IsConnected()
        {
            // Static flag: true once any instance has connected, until an instance is disposed.
            return connected;
        }        

        /// <summary>
        /// locks the session
        /// </summary>
        public void LockSession()
        {
            CheckConnected();
            serverConnection.Connection.Session.LockSession();
        }        

        /// <summary>
        /// locks the session
        /// </summary>
        /// <param name="exceptClients">
        /// the clients that should not be locked
        /// </param>
        public void LockSession(IList<string> exceptClients)
        {
            CheckConnected();
            serverConnection.Connection.Session.LockSession();
        }

        /// <summary>
        /// logs the current session out
        /// </summary>
        public void LogOut()
        {
            CheckConnected();
            serverConnection.Connection.Session.LogOut();
        }

        /// <summary>
        /// logs a new session in.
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
        public void Login(string serveraddress, string username, string password)
        {
            try
            {
                // There is no CheckConnected here, so serverConnection must already exist from
                // Connect. A successful login also marks the shared state as connected.
                serverConnection.Connection.Session.Login(username, password);
                connected = true;
            }
            catch (Exception exception)
            {
                var salException = new SALException("Failed to login", exception);
                ExceptionPolicy.HandleException(salException, "SalInterfaceExceptionPolicy");
                throw salException;
            }
        }

        /// <summary>
        /// sets the lock indentification for a client
        /// </summary>
        public string ClientLockIdentification { get; set; }        

        /// <summary>
        /// sets the application name that is to be associated with this session to assist in identifying this session to other clients
        /// </summary>
        /// <param name="appname">
        /// a client application name to associate with this session. WHen an application name is not provided or is blank, the client identification will be associated with the session
        /// </param>        
        public void SetClientAppName(string appname)
        {
            CheckConnected();
            serverConnection.Connection.Session.SetClientAppName(appname);
        }

        /// <summary>
        /// a value indicating whether the session is locked
        /// </summary>
        public bool IsLocked
        {
            get
            {
                // Reads the session without CheckConnected, so it needs serverConnection to have
                // been created by Connect.
                return serverConnection.Connection.Session.IsLocked;
            }
        }        

        /// <summary>
        /// unlocks a locked session
        /// </summary>
        public void UnlockSession()
        {
            CheckConnected();
            serverConnection.Connection.Session.UnlockSession();
        }

        /// <summary>
        /// starts the session
        /// </summary>
        public void StartSession()
        {
            CheckConnected();
            serverConnection.Connection.Session.StartSession();
        }

        /// <summary>
        /// stops the session
        /// </summary>
        public void StopSession()
        {
            CheckConnected();
            serverConnection.Connection.Session.StopSession();
        }

        /// <summary>
        /// gets a value indicating whether RPC is available
        /// </summary>
        public bool IsRpcAvailable
        {
            // Constant; no connection check.
            get { return true; }
        }
        #endregion

        public void Dispose()
        {
            this.Dispose(true);
            // The managed cleanup has run, so finalization is suppressed. The finalizer reaches
            // only Dispose(false), which touches no managed state.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {            
            if (!this.disposed)
            {                                    
                if ( disposing )
                {
		            // Disconnect happens before the groups are disposed. The fields touched here
		            // are static, so disposing one instance disconnects and clears the groups and
		            // configuration for all instances. Their later calls then fail in
		            // CheckConnected.
		            if(connected) 
                    {
				        serverConnection.Disconnect();
				        connected=false;
			        }
            
                    // dispose managed resources
                    AddDisposableList( autoFunctionsFunctionGroup );
                    AddDisposableList( beamsFunctionGroup );
                    AddDisposableList( gasInjectionFunctionGroup );
                    AddDisposableList( imagingFunctionGroup );
                    AddDisposableList( instrumentFunctionGroup );
                    AddDisposableList( instrumentServicesFunctionGroup );
                    AddDisposableList( patterningFunctionGroup );
                    AddDisposableList( positioningFunctionGroup );
                    AddDisposableList( vacuumFunctionGroup );
                    AddDisposableList( retractableDevicesFunctionGroup );
                    AddDisposableList( specimenCurrentFunctionGroup );
                    AddDisposableList( this.specimenExchangeFunctionGroup );
		
                    foreach( IDisposable disposableObject in this.disposableObjectList ) 
                    {
                        disposableObject.Dispose();    
                    }
		
                    // Cleared so that groups read after a new connection are fetched again from a
                    // manager instead of returning disposed objects.
                    autoFunctionsFunctionGroup = null;
                    beamsFunctionGroup = null;
                    gasInjectionFunctionGroup = null;
                    imagingFunctionGroup = null;
                    instrumentFunctionGroup = null;
                    instrumentServicesFunctionGroup = null;
                    patterningFunctionGroup = null;
                    positioningFunctionGroup = null;	
                    vacuumFunctionGroup = null;            
                    retractableDevicesFunctionGroup = null;
                    specimenCurrentFunctionGroup = null;
                    this.specimenExchangeFunctionGroup = null;
                    configuration = null;

                }
                // Set on both paths, so a second Dispose, or Dispose after finalization, does
                // nothing.
                this.disposed = true; 
            }
        }

        ~MicroscopeImplBase()
        {
            this.Dispose(false);            
        }

        /// <summary>
        /// Adds an object to the disposable list
        /// </summary>
        /// <param name="disposableObject">
        /// The object to add to the list
        /// </param>
        private void AddDisposableList(object disposableObject) 
        {
            // as yields null both for null input and for objects without IDisposable, so both are
            // skipped.
            IDisposable disposable = disposableObject as IDisposable;
            if (disposable != null) 
            {
                this.disposableObjectList.Add(disposable);
            }
        }

        /// <summary>
        /// check to see if there is a server connection
        /// </summary>
        private static void CheckConnected()
        {
            // connected is static, so this passes if any instance is connected.
            if (!connected)
            {
                throw new SALException("Connect to Instrument Server first using 'Connect()' method.");
            }
        }

        /// <summary>
        /// property setting is not allowed
        /// </summary>
        private static void NotAllowed()
        {
            // Called by the group setters once a group is already cached.
            throw new SALException("Property value already being set.");
        }

        /// <summary>
        /// As on Connect, the Tag lets Policy Injection rules that match on this tag apply to the
        /// method. There is no connection check, so offline configuration can be loaded before
        /// connecting.
        /// </summary>
        [Tag("SalInterfaceMethod")]
        public void LoadOfflineConfiguration(string configurationFileName)
        {
            OffLineSalConfigurationSingleton.LoadConfiguration(configurationFileName);
        }


    }
}
    
namespace Rendario.Applications.SAL.Microscope
{
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// a class that implements the SAL interface - see the SAL interface documentation for a detailed description
    /// </summary>
    public class MicroscopeImpl : MicroscopeImplBase
    {
        #region Constructors

        /// <summary>
        /// initializes a new instance of the <see cref="MicroscopeImpl" /> class
        /// </summary>
        public MicroscopeImpl()
        {
        }

        /// <summary>
        /// initializes a new instance of the <see cref="MicroscopeImpl" /> class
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
        public MicroscopeImpl(string serveraddress, string username, string password) : base(serveraddress, username, password)
        {            
        }

        /// <summary>
        /// initializes a new instance of the <see cref="MicroscopeImpl" /> class
        /// </summary>
        /// <param name="config">
        ///  a SAL configuration
        /// </param>
        public MicroscopeImpl(ISALConfiguration config) : base(config)
        {            
        }
        #endregion
    }
}
