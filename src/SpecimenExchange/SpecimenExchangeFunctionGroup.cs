namespace Rendario.Applications.SAL.SpecimenExchange
{
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// the specimen exchange function group
    /// </summary>
    public interface ISpecimenExchange
    {
    }

    /// <summary>
    /// the specimen exchange function group of the offline microscope
    /// </summary>
    public class SpecimenExchangeFunctionGroup : FunctionGroupBase, ISpecimenExchange
    {
        /// <summary>
        /// initializes a new instance of the <see cref="SpecimenExchangeFunctionGroup" /> class
        /// </summary>
        /// <param name="configuration">
        /// the SAL configuration
        /// </param>
        /// <param name="sessionInformation">
        /// the session information
        /// </param>
        public SpecimenExchangeFunctionGroup(ISALConfiguration configuration, SessionInformation sessionInformation)
            : base(configuration, sessionInformation)
        {
        }
    }
}
