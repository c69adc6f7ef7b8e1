namespace Rendario.Applications.SAL.Beams
{
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// the beams function group
    /// </summary>
    public interface IBeams
    {
    }

    /// <summary>
    /// the beams function group of the offline microscope
    /// </summary>
    public class BeamsFunctionGroup : FunctionGroupBase, IBeams
    {
        /// <summary>
        /// initializes a new instance of the <see cref="BeamsFunctionGroup" /> class
        /// </summary>
        /// <param name="configuration">
        /// the SAL configuration
        /// </param>
        /// <param name="sessionInformation">
        /// the session information
        /// </param>
        public BeamsFunctionGroup(ISALConfiguration configuration, SessionInformation sessionInformation)
            : base(configuration, sessionInformation)
        {
        }
    }
}
