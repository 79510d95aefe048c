/*
 * Holds one PptUiParameter for each kernel input, thirteen in all, matching PptCalculation's
 * parameters one to one. PptInterface fills it from the kernel and reads each Value back.
 */
namespace Quarovan.PipingDoorlatendheidRekentool.Domain
{
    /// <summary>
    /// The inputs of a calculation as the user interface edits them, in the kernel's units.
    /// </summary>
    public class PptUiModel
    {
        /// <summary>
        /// Nothing is created here, so each property stays null until set;
        /// GetPptUiModelParametersFromKernel sets all of them, and PptInterface.Run needs them all.
        /// </summary>
        public PptUiParameter ParticleUnitWeight { get; set; }
        public PptUiParameter KinematicWaterViscosity { get; set; }
        public PptUiParameter WaterUnitWeight { get; set; }
        public PptUiParameter WhitesConstant { get; set; }
        public PptUiParameter BeddingAngle { get; set; }
        public PptUiParameter Layer1Thickness { get; set; }
        public PptUiParameter Layer2Thickness { get; set; }
        public PptUiParameter Soil1DarcyPermeability { get; set; }
        public PptUiParameter Soil2DarcyPermeability { get; set; }
        public PptUiParameter Soil3DarcyPermeability { get; set; }
        public PptUiParameter ParticleDiameter { get; set; }
        public PptUiParameter ParticleDiameterMeanValue { get; set; }
        public PptUiParameter SeepageLength { get; set; }
    }
}
