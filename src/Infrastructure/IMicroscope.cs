namespace Rendario.Applications.SAL.Infrastructure
{
    using Rendario.Applications.SAL.AutoFunctions;
    using Rendario.Applications.SAL.Beams;
    using Rendario.Applications.SAL.GasInjection;
    using Rendario.Applications.SAL.Imaging;
    using Rendario.Applications.SAL.Instrument;
    using Rendario.Applications.SAL.InstrumentServices;
    using Rendario.Applications.SAL.Patterning;
    using Rendario.Applications.SAL.Positioning;
    using Rendario.Applications.SAL.RetractableDevices;
    using Rendario.Applications.SAL.SpecimenExchange;
    using Rendario.Applications.SAL.Vacuum;

    /// <summary>
    /// the microscope: its function groups and its connection
    /// </summary>
    public interface IMicroscope
    {
        /// <summary>
        /// the auto-functions group
        /// </summary>
        IAutoFunctions AutoFunctions { get; set; }

        /// <summary>
        /// the beams group
        /// </summary>
        IBeams Beams { get; set; }

        /// <summary>
        /// the gas injection group
        /// </summary>
        IGasInjection GasInjection { get; set; }

        /// <summary>
        /// the imaging group
        /// </summary>
        IImaging Imaging { get; set; }

        /// <summary>
        /// the instrument group
        /// </summary>
        IInstrument Instrument { get; set; }

        /// <summary>
        /// the instrument services group
        /// </summary>
        IInstrumentServices InstrumentServices { get; set; }

        /// <summary>
        /// the specimen current measurement group
        /// </summary>
        ISpecimenCurrent SpecimenCurrent { get; set; }

        /// <summary>
        /// the patterning group
        /// </summary>
        IPatterning Patterning { get; set; }

        /// <summary>
        /// the positioning group
        /// </summary>
        IPositioning Positioning { get; set; }

        /// <summary>
        /// the retractable devices group
        /// </summary>
        IRetractableDevices RetractableDevices { get; set; }

        /// <summary>
        /// the vacuum group
        /// </summary>
        IVacuum Vacuum { get; set; }

        /// <summary>
        /// the specimen exchange group
        /// </summary>
        ISpecimenExchange SpecimenExchange { get; set; }

        /// <summary>
        /// gets the object with which status and session information can be obtained
        /// </summary>
        IConnection Connection { get; }

        /// <summary>
        /// gets the session information
        /// </summary>
        object SessionInformation { get; }
    }
}
