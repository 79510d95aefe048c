/*
 * Translates between the user interface's parameter model and the kernel calculation.
 * GetPptUiModelParametersFromKernel reads a fresh PptCalculation's thirteen parameters into a new
 * PptUiModel. Run copies the edited values back into another fresh calculation, runs it, and wraps
 * its outputs in a PptUiResult. Only values travel back; names, units and ranges always come from
 * the kernel.
 */
using Quarovan.PipingPermeabilityTool.PptKernel.Domain;

namespace Quarovan.PipingDoorlatendheidRekentool.Domain
{
    /// <summary>
    /// Joins the user interface's model to the kernel's calculation.
    /// </summary>
    public static class PptInterface
    {
        /// <summary>
        /// Gets a new model with the kernel's defaults, units and ranges.
        /// </summary>
        public static PptUiModel GetPptUiModelParametersFromKernel()
        {
            // The calculation is built only to read its parameters' defaults and ranges; it is
            // never run.
            var calculation = new PptCalculation();
            // Each UI parameter is a separate object, so edits in the interface do not reach the
            // kernel until Run copies them.
            return new PptUiModel
            {
                ParticleUnitWeight = CreateUiParameter(calculation.ParticleUnitWeight),
                KinematicWaterViscosity = CreateUiParameter(calculation.KinematicWaterViscosity),
                WaterUnitWeight = CreateUiParameter(calculation.WaterUnitWeight),
                WhitesConstant = CreateUiParameter(calculation.WhitesConstant),
                BeddingAngle = CreateUiParameter(calculation.BeddingAngle),
                Layer1Thickness = CreateUiParameter(calculation.Layer1Thickness),
                Layer2Thickness = CreateUiParameter(calculation.Layer2Thickness),
                Soil1DarcyPermeability = CreateUiParameter(calculation.Soil1DarcyPermeability),
                Soil2DarcyPermeability = CreateUiParameter(calculation.Soil2DarcyPermeability),
                Soil3DarcyPermeability = CreateUiParameter(calculation.Soil3DarcyPermeability),
                ParticleDiameter = CreateUiParameter(calculation.ParticleDiameter),
                ParticleDiameterMeanValue = CreateUiParameter(calculation.ParticleDiameterMeanValue),
                SeepageLength = CreateUiParameter(calculation.SeepageLength)
            };
        }

        /// <summary>
        /// Hands the model's values to the kernel and returns its result.
        /// </summary>
        /// <param name="model">The model, in the kernel's units.</param>
        public static PptUiResult Run(PptUiModel model)
        {
            // A new calculation for each run starts with an empty message list and NaN results, so
            // nothing from an earlier run carries over.
            var calculation = new PptCalculation();
            // Only Value is copied, and validation uses the kernel's own ranges, so changing
            // MinValue or MaxValue in the model has no effect. Every model property must be
            // non-null here.
            calculation.ParticleUnitWeight.Value = model.ParticleUnitWeight.Value;
            calculation.KinematicWaterViscosity.Value = model.KinematicWaterViscosity.Value;
            calculation.WaterUnitWeight.Value = model.WaterUnitWeight.Value;
            calculation.WhitesConstant.Value = model.WhitesConstant.Value;
            calculation.BeddingAngle.Value = model.BeddingAngle.Value;
            calculation.Layer1Thickness.Value = model.Layer1Thickness.Value;
            calculation.Layer2Thickness.Value = model.Layer2Thickness.Value;
            calculation.Soil1DarcyPermeability.Value = model.Soil1DarcyPermeability.Value;
            calculation.Soil2DarcyPermeability.Value = model.Soil2DarcyPermeability.Value;
            calculation.Soil3DarcyPermeability.Value = model.Soil3DarcyPermeability.Value;
            calculation.ParticleDiameter.Value = model.ParticleDiameter.Value;
            calculation.ParticleDiameterMeanValue.Value = model.ParticleDiameterMeanValue.Value;
            calculation.SeepageLength.Value = model.SeepageLength.Value;
            // When any input is NaN or out of range, Run returns early and k and Hc stay NaN;
            // ValidRun tells the caller which case occurred.
            calculation.Run();

            // The result parameters carry only Value, with no name, unit or range. InputModel is
            // the same model object, so later edits to it show in this result too.
            return new PptUiResult
            {
                EquivalentDarcyPermeability = new PptUiParameter { Value = calculation.EquivalentDarcyPermeability },
                CriticalHeaddrop = new PptUiParameter { Value = calculation.CriticalHeaddrop },
                InputModel = model,
                ValidRun = calculation.ValidRun,
                LogMessages = calculation.LogMessages
            };
        }

        /// <summary>
        /// Creates the user interface's copy of a kernel parameter.
        /// </summary>
        /// <param name="parameter">The kernel parameter.</param>
        private static PptUiParameter CreateUiParameter(PptParameter parameter)
        {
            // Value may be NaN, for example for D1, which has no default.
            return new PptUiParameter
            {
                Name = parameter.Name,
                Unit = parameter.Unit,
                Value = parameter.Value,
                MinValue = parameter.MinValue,
                MaxValue = parameter.MaxValue
            };
        }
    }
}
