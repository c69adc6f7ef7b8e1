namespace Rendario.Applications.SAL.Instrument
{
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// the instrument function group
    /// </summary>
    public interface IInstrument
    {
    }

    /// <summary>
    /// the instrument function group of the offline microscope
    /// </summary>
    public class InstrumentFunctionGroup : FunctionGroupBase, IInstrument
    {
        /// <summary>
        /// initializes a new instance of the <see cref="InstrumentFunctionGroup" /> class
        /// </summary>
        /// <param name="configuration">
        /// the SAL configuration
        /// </param>
        /// <param name="sessionInformation">
        /// the session information
        /// </param>
        public InstrumentFunctionGroup(ISALConfiguration configuration, SessionInformation sessionInformation)
            : base(configuration, sessionInformation)
        {
        }
    }
}
