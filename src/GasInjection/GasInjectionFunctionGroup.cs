namespace Rendario.Applications.SAL.GasInjection
{
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// the gas injection function group
    /// </summary>
    public interface IGasInjection
    {
    }

    /// <summary>
    /// the gas injection function group of the offline microscope
    /// </summary>
    public class GasInjectionFunctionGroup : FunctionGroupBase, IGasInjection
    {
        /// <summary>
        /// initializes a new instance of the <see cref="GasInjectionFunctionGroup" /> class
        /// </summary>
        /// <param name="configuration">
        /// the SAL configuration
        /// </param>
        /// <param name="sessionInformation">
        /// the session information
        /// </param>
        public GasInjectionFunctionGroup(ISALConfiguration configuration, SessionInformation sessionInformation)
            : base(configuration, sessionInformation)
        {
        }
    }
}
