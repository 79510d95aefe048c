using System;
using System.Collections.Generic;
using System.Linq;

namespace Quarovan.PipingPermeabilityTool.PptKernel.Domain
{
    /// <summary>
    /// <para>Computes the equivalent Darcy permeability k of an aquifer of two layers and, with Sellmeijer's
    /// rule (2011), the critical head drop Hc over the dike.</para>
    /// <para>The parameters start at the kernel's defaults; set their values, then call <see cref="Run"/> once.</para>
    /// </summary>
    public class PptCalculation
    {
        /// <summary>
        /// The gravitational acceleration [m/s²].
        /// </summary>
        private const double Gravity = 9.81;

        // The inputs with their symbols, units, defaults (NaN: none) and valid ranges. Layer 1 lies on top
        // of layer 2; soil 3 lies under layer 2 and should close the aquifer off.
        public PptParameter ParticleUnitWeight { get; } = new PptParameter("γsub,p", "kN/m³", 16.5, 15, 18);
        public PptParameter KinematicWaterViscosity { get; } = new PptParameter("νw", "m²/s", 1.33E-06, 1.0E-06, 1.5E-06);
        public PptParameter WaterUnitWeight { get; } = new PptParameter("γw", "kN/m³", 9.81, 9.7, 10.3);
        public PptParameter WhitesConstant { get; } = new PptParameter("η", "-", 0.25, 0.2, 0.3);
        public PptParameter BeddingAngle { get; } = new PptParameter("θ", "°", 37, 30, 45);
        public PptParameter Layer1Thickness { get; } = new PptParameter("D1", "m", double.NaN, 0.1, 100);
        public PptParameter Layer2Thickness { get; } = new PptParameter("D2", "m", double.NaN, 0, 100);
        public PptParameter Soil1DarcyPermeability { get; } = new PptParameter("k1", "m/s", double.NaN, 1E-07, 1E-02);
        public PptParameter Soil2DarcyPermeability { get; } = new PptParameter("k2", "m/s", double.NaN, 1E-07, 1E-02);
        public PptParameter Soil3DarcyPermeability { get; } = new PptParameter("k3", "m/s", double.NaN, 1E-09, 1E-02);
        public PptParameter ParticleDiameter { get; } = new PptParameter("d70", "m", double.NaN, 6E-05, 5E-04);
        public PptParameter ParticleDiameterMeanValue { get; } = new PptParameter("d70m", "m", 2.08E-04, 6E-05, 5E-04);
        public PptParameter SeepageLength { get; } = new PptParameter("L", "m", double.NaN, 1, 1000);

        /// <summary>
        /// Gets the equivalent Darcy permeability k [m/s]; NaN unless the run is valid.
        /// </summary>
        public double EquivalentDarcyPermeability { get; private set; } = double.NaN;

        /// <summary>
        /// Gets the critical head drop Hc [m]; NaN unless the run is valid.
        /// </summary>
        public double CriticalHeaddrop { get; private set; } = double.NaN;

        /// <summary>
        /// Gets a value indicating whether every input was valid, so that the results were computed.
        /// </summary>
        public bool ValidRun { get; private set; }

        /// <summary>
        /// Gets the messages of the run, in the order they were made.
        /// </summary>
        public IList<PptLogMessage> LogMessages { get; } = new List<PptLogMessage>();

        /// <summary>
        /// Validates the inputs and, when none gave an error, computes k and Hc.
        /// </summary>
        public void Run()
        {
            var parameters = new[]
            {
                ParticleUnitWeight, KinematicWaterViscosity, WaterUnitWeight, WhitesConstant, BeddingAngle,
                Layer1Thickness, Layer2Thickness, Soil1DarcyPermeability, Soil2DarcyPermeability,
                Soil3DarcyPermeability, ParticleDiameter, ParticleDiameterMeanValue, SeepageLength
            };
            foreach (var parameter in parameters)
            {
                Validate(parameter);
            }

            ValidRun = LogMessages.All(message => message.Severity != PptLogSeverity.Error);
            if (!ValidRun)
            {
                return;
            }

            // D = D1 + D2; the layers are crossed by horizontal flow, so k is weighted by thickness.
            var aquiferThickness = Layer1Thickness.Value + Layer2Thickness.Value;
            EquivalentDarcyPermeability = (Soil1DarcyPermeability.Value * Layer1Thickness.Value
                                           + Soil2DarcyPermeability.Value * Layer2Thickness.Value) / aquiferThickness;

            var seepageLength = SeepageLength.Value;
            var resistanceFactor = WhitesConstant.Value * ParticleUnitWeight.Value / WaterUnitWeight.Value
                                   * Math.Tan(BeddingAngle.Value * Math.PI / 180);
            var intrinsicPermeability = KinematicWaterViscosity.Value / Gravity * EquivalentDarcyPermeability;
            var scaleFactor = ParticleDiameterMeanValue.Value / Math.Pow(intrinsicPermeability * seepageLength, 1.0 / 3)
                              * Math.Pow(ParticleDiameter.Value / ParticleDiameterMeanValue.Value, 0.4);
            // Where D = L the exponent is infinite; the factor then takes its limit 0.91 · e^0.1.
            var ratio = aquiferThickness / seepageLength;
            var geometryFactor = aquiferThickness == seepageLength
                ? 0.91 * Math.Exp(0.1)
                : 0.91 * Math.Pow(ratio, 0.28 / (Math.Pow(ratio, 2.8) - 1) + 0.04);
            CriticalHeaddrop = seepageLength * resistanceFactor * scaleFactor * geometryFactor;

            if (Soil3DarcyPermeability.Value >= EquivalentDarcyPermeability)
            {
                LogMessages.Add(new PptLogMessage(PptLogSeverity.Warning,
                    $"De doorlatendheid k3 = {Soil3DarcyPermeability.Value} m/s van de onderlaag is niet kleiner dan k = {EquivalentDarcyPermeability} m/s: de onderlaag sluit het watervoerend pakket niet af, zoals de rekenregel aanneemt."));
            }

            LogMessages.Add(new PptLogMessage(PptLogSeverity.Info, "De berekening is uitgevoerd."));
        }

        /// <summary>
        /// Logs an error when the parameter has no number, or one outside its range.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void Validate(PptParameter parameter)
        {
            if (double.IsNaN(parameter.Value))
            {
                LogMessages.Add(new PptLogMessage(PptLogSeverity.Error,
                    $"Parameter {parameter.Name} heeft geen geldige waarde: vul een getal in."));
            }
            else if (parameter.Value < parameter.MinValue || parameter.Value > parameter.MaxValue)
            {
                LogMessages.Add(new PptLogMessage(PptLogSeverity.Error,
                    $"Parameter {parameter.Name} = {parameter.Value} {parameter.Unit} ligt buiten het bereik {parameter.MinValue} tot {parameter.MaxValue} {parameter.Unit}."));
            }
        }
    }
}
