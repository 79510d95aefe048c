using Quarovan.PipingDoorlatendheidRekentool.Domain;

namespace Quarovan.PipingDoorlatendheidRekentool.Tests
{
    /// <summary>
    /// The check case of shared/DESIGN.md: with the kernel's defaults it gives k = 3.0E-04 m/s and Hc ≈ 2.755 m.
    /// </summary>
    internal static class CheckCase
    {
        internal static void Fill(PptUiModel model)
        {
            model.Layer1Thickness.Value = 10;
            model.Layer2Thickness.Value = 20;
            model.Soil1DarcyPermeability.Value = 1E-04;
            model.Soil2DarcyPermeability.Value = 4E-04;
            model.Soil3DarcyPermeability.Value = 1E-06;
            model.ParticleDiameter.Value = 2E-04;
            model.SeepageLength.Value = 50;
        }
    }
}
