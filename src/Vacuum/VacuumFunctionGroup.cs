namespace Rendario.Applications.SAL.Vacuum
{
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// the vacuum function group
    /// </summary>
    public interface IVacuum
    {
    }

    /// <summary>
    /// the vacuum function group of the offline microscope
    /// </summary>
    public class VacuumFunctionGroup : FunctionGroupBase, IVacuum
    {
        /// <summary>
        /// initializes a new instance of the <see cref="VacuumFunctionGroup" /> class
        /// </summary>
        /// <param name="configuration">
        /// the SAL configuration
        /// </param>
        /// <param name="sessionInformation">
        /// the session information
        /// </param>
        public VacuumFunctionGroup(ISALConfiguration configuration, SessionInformation sessionInformation)
            : base(configuration, sessionInformation)
        {
        }
    }
}
