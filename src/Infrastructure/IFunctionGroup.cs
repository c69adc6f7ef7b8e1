namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// a function group that can reach the rest of the microscope
    /// </summary>
    public interface IFunctionGroup
    {
        /// <summary>
        /// hands the group its parent microscope
        /// </summary>
        /// <param name="microscope">
        /// the parent microscope
        /// </param>
        void Initialize(IMicroscope microscope);
    }
}
