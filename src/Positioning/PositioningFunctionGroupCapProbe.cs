namespace Rendario.Applications.SAL.Positioning
{
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// the positioning function group
    /// </summary>
    public interface IPositioning
    {
    }

    /// <summary>
    /// the positioning function group of the offline microscope
    /// </summary>
    public class PositioningFunctionGroupCapProbe : FunctionGroupBase, IPositioning
    {
        /// <summary>
        /// initializes a new instance of the <see cref="PositioningFunctionGroupCapProbe" /> class
        /// </summary>
        /// <param name="configuration">
        /// the SAL configuration
        /// </param>
        /// <param name="sessionInformation">
        /// the session information
        /// </param>
        public PositioningFunctionGroupCapProbe(ISALConfiguration configuration, SessionInformation sessionInformation)
            : base(configuration, sessionInformation)
        {
        }
    }
}
