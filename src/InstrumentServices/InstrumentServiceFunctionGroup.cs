namespace Rendario.Applications.SAL.InstrumentServices
{
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// the instrument services function group
    /// </summary>
    public interface IInstrumentServices
    {
    }

    /// <summary>
    /// the instrument services function group of the offline microscope
    /// </summary>
    public class InstrumentServiceFunctionGroup : FunctionGroupBase, IInstrumentServices
    {
        /// <summary>
        /// initializes a new instance of the <see cref="InstrumentServiceFunctionGroup" /> class
        /// </summary>
        /// <param name="configuration">
        /// the SAL configuration
        /// </param>
        /// <param name="sessionInformation">
        /// the session information
        /// </param>
        public InstrumentServiceFunctionGroup(ISALConfiguration configuration, SessionInformation sessionInformation)
            : base(configuration, sessionInformation)
        {
        }
    }
}
