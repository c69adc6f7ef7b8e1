using System;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Applications.SAL.Beams;
using Rendario.Applications.SAL.AutoFunctions;
using Rendario.Applications.SAL.GasInjection;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;


namespace Rendario.Applications.SAL.Microscope
{
    /// <summary>
    /// This class controls access to all function groups in the microscope interface.
    /// </summary>
    /// <remarks>The first time a function group is accessed, an 
    /// instance is created.  Subsequently, the existing instance is 
    /// accessed by calling a property.</remarks>
    class FunctionGroupManager
    {
        /// <summary>
        /// Passed to IFunctionGroup.Initialize and, for Patterning, to the constructor, so groups
        /// can reach the rest of the microscope interface.
        /// </summary>
        private IMicroscope microscopeParent;
        private Rendario.Applications.SAL.AutoFunctions.IAutoFunctions autoFunctionsFunctionGroup;
        private Rendario.Applications.SAL.Beams.IBeams beamsFunctionGroup;
        private Rendario.Applications.SAL.GasInjection.IGasInjection gasInjectionFunctionGroup;
        private Rendario.Applications.SAL.Imaging.IImaging imagingFunctionGroup;
        private Rendario.Applications.SAL.Instrument.IInstrument instrumentFunctionGroup;
        private Rendario.Applications.SAL.Patterning.IPatterning patterningFunctionGroup;
        private Rendario.Applications.SAL.Positioning.IPositioning positioningFunctionGroup;
        private Rendario.Applications.SAL.Vacuum.IVacuum vacuumFunctionGroup;
        private Rendario.Applications.SAL.InstrumentServices.IInstrumentServices instrumentServicesFunctionGroup;

        private Rendario.Applications.SAL.SpecimenExchange.ISpecimenExchange specimenExchangeFunctionGroup;
        private Rendario.Applications.SAL.RetractableDevices.IRetractableDevices retractableDevicesFunctionGroup;
        private ISpecimenCurrent specimenCurrentFunctionGroup;

        /// <summary>
        /// Every function group is built from this configuration and the server connection's
        /// SessionInfo, so both must be set before any property is read.
        /// </summary>
        private Infrastructure.ISALConfiguration configuration;
        private ServerConnection serverConnection;

        /// <summary>
        /// One lock per cached field. A lock guards both the null check and the assignment of its
        /// field, so each group is created at most once per manager.
        /// </summary>
        private object autoFunctionsFunctionGroupLock = new object();
        private object beamsFunctionGroupLock = new object();
        private object gasInjectionFunctionGroupLock = new object();
        private object imagingFunctionGroupLock = new object();
        private object instrumentFunctionGroupLock = new object();
        private object patterningFunctionGroupLock = new object();
        private object positioningFunctionGroupLock = new object();
        private object vacuumFunctionGroupLock = new object();
        private object instrumentServicesFunctionGroupLock = new object();
        private object specimenExchangeFunctionGroupLock = new object();
        private object retractableDevicesFunctionGroupLock = new object();
        private object specimenCurrentFunctionGroupLock = new object();


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="configuration">The SAL configuration data.</param>
        /// <param name="serverConnection">The connection to the server.</param>
        /// <param name="microscope">The microscope interface.</param>
        public FunctionGroupManager(Infrastructure.ISALConfiguration configuration,
            ServerConnection serverConnection, IMicroscope microscope)
        {
            // No arguments are checked here. A null serverConnection surfaces only on first
            // property access, as a SALFunctionGroupException for that group.
            this.configuration = configuration;
            this.serverConnection = serverConnection;
            microscopeParent = microscope;
        }

        //Set the parent microscope for a specific function group.
        private void InitializeFunctionGroup(object functiongroup)
        {
            //Initialize the function group.
            if (functiongroup is IFunctionGroup group)
                group.Initialize(microscopeParent);
        }

        /// <summary>
        /// Get the Specimen Current Function Group
        /// </summary>
        /// <remarks>The first time this method is called an instance of the Specimen Current
        /// function group object is created.  Subsequent calls return the existing instance.</remarks>
        public ISpecimenCurrent SpecimenCurrent
        {
            get
            {
                // The read also happens under the lock, so a caller never sees the field while
                // another thread is still creating the instance.
                lock (specimenCurrentFunctionGroupLock)
                {
                    if (specimenCurrentFunctionGroup == null)
                    {
                        ISpecimenCurrent newSpecimenCurrent = null;

                        try
                        {
                            // Creating through PolicyInjection returns an ISpecimenCurrent that
                            // wraps SpecimenCurrentFunctionGroup with the configured call
                            // handlers. The arguments are passed to that class's constructor.
                            newSpecimenCurrent = PolicyInjection.Create<Rendario.Applications.SAL.Beams.SpecimenCurrentFunctionGroup, ISpecimenCurrent>(configuration, serverConnection.SessionInfo);

                            // Initialize runs inside the try. If it fails, the half-built instance
                            // is dropped and the error is reported under this group's name.
                            this.InitializeFunctionGroup(newSpecimenCurrent);

                        }
                        catch (Exception e)
                        {
                            // The field is not assigned on failure, so it stays null and the next
                            // access tries the creation again rather than caching the error.
                            throw new SALFunctionGroupException("Cannot create function group 'Specimen Current'", e);
                        }

                        // The field is set only after creation and initialization both succeed, so
                        // a non-null field always holds a fully built instance.
                        specimenCurrentFunctionGroup = newSpecimenCurrent;
                    }

                    return this.specimenCurrentFunctionGroup;
                }
            }
        }

        /// <summary>
        /// Get the Auto Functions Function Group
        /// </summary>
        /// <remarks>The first time this method is called an instance of the Auto Functions
        /// function group object is created.  Subsequent calls return the existing instance.</remarks>
        public Rendario.Applications.SAL.AutoFunctions.IAutoFunctions AutoFunctions
        {
            get
            {
                lock (autoFunctionsFunctionGroupLock)
                {
                    if (autoFunctionsFunctionGroup == null)
                    {
                        IAutoFunctions newAutoFunctions = null;

                        try
                        {
                            //get the Imaging function group instance which is a dependency
                            Imaging.IImaging imaging = Imaging;
                            // AutoFunctions receives the shared Imaging instance, so both groups
                            // operate on the same imaging object.
                            newAutoFunctions = PolicyInjection.Create<Rendario.Applications.SAL.AutoFunctions.AutoFunctionsFunctionGroup, Rendario.Applications.SAL.AutoFunctions.IAutoFunctions>(configuration, serverConnection.SessionInfo, imaging);
                        }
                        catch (Exception e)
                        {
                            throw new SALFunctionGroupException("Cannot create function group 'AutoFunctions'", e);
                        }

                        // Set only after creation succeeds. After an exception the field stays
                        // null and the next access tries again.
                        autoFunctionsFunctionGroup = newAutoFunctions;
                    }

                    return this.autoFunctionsFunctionGroup;
                }
            }
        }

       
        /// <summary>
        /// Get the Beams Function Group
        /// </summary>
        /// <remarks>The first time this method is called an instance of the Beams
        /// function group object is created.  Subsequent calls return the existing instance.</remarks>
        public Rendario.Applications.SAL.Beams.IBeams Beams
        {
            get
            {
                lock (beamsFunctionGroupLock)
                {
                    if (beamsFunctionGroup == null)
                    {
                        IBeams newBeams = null;

                        try
                        {
                            newBeams = PolicyInjection.Create<Rendario.Applications.SAL.Beams.BeamsFunctionGroup, Rendario.Applications.SAL.Beams.IBeams>(configuration, serverConnection.SessionInfo);

                            // Beams is initialized with the parent microscope before it is cached
                            // or handed to Imaging or Patterning. This ensures dependents never
                            // receive a Beams instance whose Initialize has not run.
                            this.InitializeFunctionGroup(newBeams);
                        }
                        catch (Exception e)
                        {
                            // Because Imaging, AutoFunctions and Patterning all read this
                            // property, a Beams failure also appears as the inner exception of
                            // their creation errors.
                            throw new SALFunctionGroupException("Cannot create function group 'Beams'", e);
                        }

                        beamsFunctionGroup = newBeams;
                    }

                    return this.beamsFunctionGroup;
                }
            }
        }

        /// <summary>
        /// Get the Gas Injection Function Group
        /// </summary>
        /// <remarks>The first time this method is called an instance of the Gas Injection
        /// function group object is created.  Subsequent calls return the existing instance.</remarks>
        public Rendario.Applications.SAL.GasInjection.IGasInjection GasInjection
        {
            get
            {
                lock (gasInjectionFunctionGroupLock)
                {
                    if (gasInjectionFunctionGroup == null)
                    {
                        IGasInjection newGasInjection = null;

                        try
                        {
                            // GasInjection has no dependency on other groups, so it takes only its
                            // own lock. Patterning may call it while holding the Patterning lock.
                            newGasInjection = PolicyInjection.Create<Rendario.Applications.SAL.GasInjection.GasInjectionFunctionGroup, Rendario.Applications.SAL.GasInjection.IGasInjection>(configuration, serverConnection.SessionInfo);
                        }
                        catch (Exception e)
                        {
                            throw new SALFunctionGroupException("Cannot create function group 'GasInjection'", e);
                        }

                        gasInjectionFunctionGroup = newGasInjection;
                    }

                    return this.gasInjectionFunctionGroup;
                }
            }
        }
  
        /// <summary>
        /// Get the Imaging Function Group
        /// </summary>
        /// <remarks>The first time this method is called an instance of the Imaging
        /// function group object is created.  Subsequent calls return the existing instance.</remarks>
        public Rendario.Applications.SAL.Imaging.IImaging Imaging
        {
            get
            {
                lock (imagingFunctionGroupLock)
                {
                    if (imagingFunctionGroup == null)
                    {
                        Imaging.IImaging newImaging = null;

                        try
                        {
                            //get the Beams function group instance which is a dependency
                            Beams.IBeams beams = this.Beams;
                            
                            // The same Beams instance cached by this manager is passed in, so
                            // Imaging and other callers share one Beams object.
                            newImaging = PolicyInjection.Create<Rendario.Applications.SAL.Imaging.ImagingFunctionGroup, Rendario.Applications.SAL.Imaging.IImaging>(
                                configuration, serverConnection.SessionInfo, beams);
                        }
                        catch (Exception e)
                        {
                            throw new SALFunctionGroupException("Cannot create function group 'Imaging'", e);
                        }

                        // Set only after creation succeeds. After an exception the field stays
                        // null and the next access tries again.
                        imagingFunctionGroup = newImaging; 
                    }

                    return this.imagingFunctionGroup;
                }
            }
        }

        /// <summary>
        /// Get the instrument function group.
        /// </summary>
        public Rendario.Applications.SAL.Instrument.IInstrument Instrument
        {
            get
            {
                lock (instrumentFunctionGroupLock)
                {
                    if (instrumentFunctionGroup == null)
                    {
                        Instrument.IInstrument newInstrument = null;

                        try
                        {
                            newInstrument = PolicyInjection.Create<Rendario.Applications.SAL.Instrument.InstrumentFunctionGroup, Rendario.Applications.SAL.Instrument.IInstrument>(configuration, serverConnection.SessionInfo);
                        }
                        catch (Exception e)
                        {
                            throw new SALFunctionGroupException("Cannot create function group 'Instrument'", e);
                        }

                        instrumentFunctionGroup = newInstrument;
                    }
                    
                    return this.instrumentFunctionGroup;
                }
            }
        }

        /// <summary>
        /// Get the Patterning Function Group
        /// </summary>
        /// <remarks>The first time this method is called an instance of the Patterning
        /// function group object is created.  Subsequent calls return the existing instance.</remarks>
        public Rendario.Applications.SAL.Patterning.IPatterning Patterning
        {
            get
            {
                lock (patterningFunctionGroupLock)
                {
                    if (patterningFunctionGroup == null)
                    {
                        Patterning.IPatterning newPatterning = null;

                        try
                        {
                            //get the Gas Injection function group instance which is a dependency
                            GasInjection.IGasInjection gasInjection = this.GasInjection;
                            
                            //get the Beams function group instance which is a dependency
                            Beams.IBeams beams = this.Beams;

                            // Patterning receives the parent microscope rather than the two
                            // instances read above.
                            newPatterning = PolicyInjection.Create<Rendario.Applications.SAL.Patterning.PatterningFunctionGroup, Rendario.Applications.SAL.Patterning.IPatterning>(configuration, serverConnection.SessionInfo, microscopeParent);
                        }
                        catch (Exception e)
                        {
                            throw new SALFunctionGroupException("Cannot create function group 'Patterning'", e);
                        }

                        // Set only after creation succeeds. After an exception the field stays
                        // null and the next access tries again.
                        patterningFunctionGroup = newPatterning;
                    }

                    return this.patterningFunctionGroup;
                }
            }
        }

        /// <summary>
        /// Get the Positioning Function Group
        /// </summary>
        /// <remarks>The first time this method is called an instance of the Positioning
        /// function group object is created.  Subsequent calls return the existing instance.</remarks>
        public Rendario.Applications.SAL.Positioning.IPositioning Positioning
        {
            get
            {
                lock (positioningFunctionGroupLock)
                {
                    if (positioningFunctionGroup == null)
                    {
                        Positioning.IPositioning newPositioning = null;

                        try
                        {
                            // The concrete type created here is PositioningFunctionGroupCapProbe,
                            // exposed through IPositioning.
                            newPositioning = PolicyInjection.Create<Rendario.Applications.SAL.Positioning.PositioningFunctionGroupCapProbe, Rendario.Applications.SAL.Positioning.IPositioning>(configuration, serverConnection.SessionInfo);
                        }
                        catch (Exception e)
                        {
                            throw new SALFunctionGroupException("Cannot create function group 'Positioning'", e);
                        }

                        positioningFunctionGroup = newPositioning;
                    }

                    return this.positioningFunctionGroup;
                }
            }
        }

        /// <summary>
        /// Get the Vacuum Function Group
        /// </summary>
        /// <remarks>The first time this method is called an instance of the Vacuum
        /// function group object is created.  Subsequent calls return the existing instance.</remarks>
        public Rendario.Applications.SAL.Vacuum.IVacuum Vacuum
        {
            get
            {
                // Vacuum has no dependency on other groups, so only its own lock is taken.
                lock (vacuumFunctionGroupLock)
                {
                    if (vacuumFunctionGroup == null)
                    {
                        Vacuum.IVacuum newVacuum = null;

                        try
                        {
                            newVacuum = PolicyInjection.Create<Rendario.Applications.SAL.Vacuum.VacuumFunctionGroup, Vacuum.IVacuum>(configuration, serverConnection.SessionInfo);
                        }
                        catch (Exception e)
                        {
                            throw new SALFunctionGroupException("Cannot create function group 'Vacuum'", e);
                        }

                        vacuumFunctionGroup = newVacuum;
                    }

                    return this.vacuumFunctionGroup;
                }
            }
        }

        /// <summary>
        /// Get the Instrument Services Function Group
        /// </summary>
        /// <remarks>The first time this method is called an instance of the InstrumentServices
        /// function group object is created.  Subsequent calls return the existing instance.</remarks>
        public Rendario.Applications.SAL.InstrumentServices.IInstrumentServices InstrumentServices
        {
            get
            {
                lock (instrumentServicesFunctionGroupLock)
                {
                    // The same pattern applies here: creation runs under the lock, the error is
                    // wrapped with the group's name, and the field is assigned only on success.
                    if (instrumentServicesFunctionGroup == null)
                    {
                        InstrumentServices.IInstrumentServices newInstrumentServices = null;

                        try
                        {
                            newInstrumentServices = PolicyInjection.Create<Rendario.Applications.SAL.InstrumentServices.InstrumentServiceFunctionGroup, InstrumentServices.IInstrumentServices>(configuration, serverConnection.SessionInfo);
                        }
                        catch (Exception e)
                        {
                            throw new SALFunctionGroupException("Cannot create function group 'InstrumentServices'", e);
                        }

                        instrumentServicesFunctionGroup = newInstrumentServices;
                    }

                    return this.instrumentServicesFunctionGroup;
                }
            }
        }

        /// <summary>
        /// Created on first access and reused afterwards, the same as the other groups. Failures
        /// are wrapped in SALFunctionGroupException as 'SpecimenExchange'.
        /// </summary>
        public Rendario.Applications.SAL.SpecimenExchange.ISpecimenExchange SpecimenExchange
        {
            get
            {
                lock (specimenExchangeFunctionGroupLock)
                {
                    if (specimenExchangeFunctionGroup == null)
                    {
                        SpecimenExchange.ISpecimenExchange newSpecimenExchange = null;

                        try
                        {
                            newSpecimenExchange =
                                PolicyInjection.Create<Rendario.Applications.SAL.SpecimenExchange.SpecimenExchangeFunctionGroup, Rendario.Applications.SAL.SpecimenExchange.ISpecimenExchange>(configuration, serverConnection.SessionInfo);
                        }
                        catch (Exception e)
                        {
                            throw new SALFunctionGroupException("Cannot create function group 'SpecimenExchange'", e);
                        }

                        specimenExchangeFunctionGroup = newSpecimenExchange;
                    }

                    return this.specimenExchangeFunctionGroup;
                }
            }
        }

        /// <summary>
        /// Created on first access and reused afterwards, the same as the other groups. Failures
        /// are wrapped in SALFunctionGroupException as 'RetractableDevices'.
        /// </summary>
        public Rendario.Applications.SAL.RetractableDevices.IRetractableDevices RetractableDevices
        {
            get
            {
                lock (retractableDevicesFunctionGroupLock)
                {
                    if (retractableDevicesFunctionGroup == null)
                    {
                        RetractableDevices.IRetractableDevices newRetractableDevices = null;

                        try
                        {
                            newRetractableDevices = PolicyInjection.Create<Rendario.Applications.SAL.RetractableDevices.RetractableDevicesFunctionGroup, Rendario.Applications.SAL.RetractableDevices.IRetractableDevices>(configuration, serverConnection.SessionInfo);
                        }
                        catch (Exception e)
                        {
                            throw new SALFunctionGroupException("Cannot create function group 'RetractableDevices'", e);
                        }

                        retractableDevicesFunctionGroup = newRetractableDevices;
                    }

                    return this.retractableDevicesFunctionGroup;
                }
            }
        }
    }

}
