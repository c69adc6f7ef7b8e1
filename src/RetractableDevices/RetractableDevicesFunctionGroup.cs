namespace Rendario.Applications.SAL.RetractableDevices
{
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// the retractable devices function group
    /// </summary>
    public interface IRetractableDevices
    {
    }

    /// <summary>
    /// the retractable devices function group of the offline microscope
    /// </summary>
    public class RetractableDevicesFunctionGroup : FunctionGroupBase, IRetractableDevices
    {
        /// <summary>
        /// initializes a new instance of the <see cref="RetractableDevicesFunctionGroup" /> class
        /// </summary>
        /// <param name="configuration">
        /// the SAL configuration
        /// </param>
        /// <param name="sessionInformation">
        /// the session information
        /// </param>
        public RetractableDevicesFunctionGroup(ISALConfiguration configuration, SessionInformation sessionInformation)
            : base(configuration, sessionInformation)
        {
        }
    }
}
