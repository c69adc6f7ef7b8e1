namespace Rendario.Applications.SAL.Imaging
{
    using Rendario.Applications.SAL.Beams;
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// the imaging function group
    /// </summary>
    public interface IImaging
    {
    }

    /// <summary>
    /// the imaging function group of the offline microscope
    /// </summary>
    public class ImagingFunctionGroup : FunctionGroupBase, IImaging
    {
        /// <summary>
        /// initializes a new instance of the <see cref="ImagingFunctionGroup" /> class
        /// </summary>
        /// <param name="configuration">
        /// the SAL configuration
        /// </param>
        /// <param name="sessionInformation">
        /// the session information
        /// </param>
        /// <param name="beams">
        /// the beams group that the imaging works with
        /// </param>
        public ImagingFunctionGroup(ISALConfiguration configuration, SessionInformation sessionInformation, IBeams beams)
            : base(configuration, sessionInformation)
        {
            this.Beams = beams;
        }

        /// <summary>
        /// gets the beams group that the imaging works with
        /// </summary>
        public IBeams Beams { get; private set; }
    }
}
