namespace Rendario.Applications.SAL.Patterning
{
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// the patterning function group
    /// </summary>
    public interface IPatterning
    {
    }

    /// <summary>
    /// the patterning function group of the offline microscope
    /// </summary>
    public class PatterningFunctionGroup : FunctionGroupBase, IPatterning
    {
        /// <summary>
        /// initializes a new instance of the <see cref="PatterningFunctionGroup" /> class
        /// </summary>
        /// <param name="configuration">
        /// the SAL configuration
        /// </param>
        /// <param name="sessionInformation">
        /// the session information
        /// </param>
        /// <param name="microscope">
        /// the parent microscope
        /// </param>
        public PatterningFunctionGroup(ISALConfiguration configuration, SessionInformation sessionInformation, IMicroscope microscope)
            : base(configuration, sessionInformation)
        {
            this.Initialize(microscope);
        }
    }
}
