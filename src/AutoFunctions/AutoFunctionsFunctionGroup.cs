namespace Rendario.Applications.SAL.AutoFunctions
{
    using Rendario.Applications.SAL.Imaging;
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// the auto-functions function group
    /// </summary>
    public interface IAutoFunctions
    {
    }

    /// <summary>
    /// the auto-functions function group of the offline microscope
    /// </summary>
    public class AutoFunctionsFunctionGroup : FunctionGroupBase, IAutoFunctions
    {
        /// <summary>
        /// initializes a new instance of the <see cref="AutoFunctionsFunctionGroup" /> class
        /// </summary>
        /// <param name="configuration">
        /// the SAL configuration
        /// </param>
        /// <param name="sessionInformation">
        /// the session information
        /// </param>
        /// <param name="imaging">
        /// the imaging group that the auto-functions work on
        /// </param>
        public AutoFunctionsFunctionGroup(ISALConfiguration configuration, SessionInformation sessionInformation, IImaging imaging)
            : base(configuration, sessionInformation)
        {
            this.Imaging = imaging;
        }

        /// <summary>
        /// gets the imaging group that the auto-functions work on
        /// </summary>
        public IImaging Imaging { get; private set; }
    }
}
