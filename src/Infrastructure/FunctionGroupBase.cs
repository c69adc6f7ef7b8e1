namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// the base of the function groups: keeps the configuration, the session and the parent microscope
    /// </summary>
    public abstract class FunctionGroupBase : IFunctionGroup
    {
        /// <summary>
        /// initializes a new instance of the <see cref="FunctionGroupBase" /> class
        /// </summary>
        /// <param name="configuration">
        /// the SAL configuration
        /// </param>
        /// <param name="sessionInformation">
        /// the session information
        /// </param>
        protected FunctionGroupBase(ISALConfiguration configuration, SessionInformation sessionInformation)
        {
            this.Configuration = configuration;
            this.SessionInformation = sessionInformation;
        }

        /// <summary>
        /// gets the SAL configuration
        /// </summary>
        public ISALConfiguration Configuration { get; private set; }

        /// <summary>
        /// gets the session information
        /// </summary>
        public SessionInformation SessionInformation { get; private set; }

        /// <summary>
        /// gets the parent microscope, or null before Initialize
        /// </summary>
        public IMicroscope Microscope { get; private set; }

        /// <summary>
        /// hands the group its parent microscope
        /// </summary>
        /// <param name="microscope">
        /// the parent microscope
        /// </param>
        public void Initialize(IMicroscope microscope)
        {
            this.Microscope = microscope;
        }
    }
}
