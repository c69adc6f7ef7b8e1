namespace Rendario.Applications.SAL.Beams
{
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// the specimen current measurement function group
    /// </summary>
    public interface ISpecimenCurrent
    {
    }

    /// <summary>
    /// the specimen current measurement function group of the offline microscope
    /// </summary>
    public class SpecimenCurrentFunctionGroup : FunctionGroupBase, ISpecimenCurrent
    {
        /// <summary>
        /// initializes a new instance of the <see cref="SpecimenCurrentFunctionGroup" /> class
        /// </summary>
        /// <param name="configuration">
        /// the SAL configuration
        /// </param>
        /// <param name="sessionInformation">
        /// the session information
        /// </param>
        public SpecimenCurrentFunctionGroup(ISALConfiguration configuration, SessionInformation sessionInformation)
            : base(configuration, sessionInformation)
        {
        }
    }
}
