using System;
using Quarovan.PipingDoorlatendheidRekentool.Domain;

namespace Quarovan.PipingDoorlatendheidRekentool.app.View
{
    /// <summary>
    /// This is used to represent on screen in the UI <see cref="MainWindow"/> the results of the calculation.
    /// </summary>
    public class ViewResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewResult"/> class.
        /// </summary>
        /// <param name="result">The result.</param>
        public ViewResult(PptUiResult result)
        {
            // Every value is copied once at construction, so later edits to the input model do not
            // change results already listed.
            EquivalentDarcyPermeability = result.EquivalentDarcyPermeability.Value;
            ParticleWeight = result.InputModel.ParticleUnitWeight.Value;
            // Stored unrounded; only the CriticalHeaddrop getter rounds it.
            _criticalHeaddrop = result.CriticalHeaddrop.Value;
            WaterUnitWeight = result.InputModel.WaterUnitWeight.Value;
            WhitesConstant = result.InputModel.WhitesConstant.Value;
            BeddingAngle = result.InputModel.BeddingAngle.Value;
            Soil1DarcyPermeability = result.InputModel.Soil1DarcyPermeability.Value;
            Soil2DarcyPermeability = result.InputModel.Soil2DarcyPermeability.Value;
            Soil3DarcyPermeability = result.InputModel.Soil3DarcyPermeability.Value;
            ParticleDiameter = result.InputModel.ParticleDiameter.Value;
            ParticleDiameterMeanValue = result.InputModel.ParticleDiameterMeanValue.Value;
            SeepageLength = result.InputModel.SeepageLength.Value;
            Layer1Thickness = result.InputModel.Layer1Thickness.Value;
            Layer2Thickness = result.InputModel.Layer2Thickness.Value;
            KinematicWaterViscosity = result.InputModel.KinematicWaterViscosity.Value;
            ValidRun = result.ValidRun;
        }

        /// <summary>
        /// Gets the equivalent darcy permeability.
        /// </summary>
        public double EquivalentDarcyPermeability { get; }
        /// <summary>
        /// Gets the equivalent darcy permeability in scientific notation. If the value is not a number, returns an empty string. 
        /// </summary>
        public string EquivalentDarcyPermeabilitySN => !double.IsNaN(EquivalentDarcyPermeability) ? EquivalentDarcyPermeability.ToString("e3") : string.Empty;

        private readonly double _criticalHeaddrop;
        /// <summary>
        /// Gets the critical headdrop.
        /// </summary>
        public double CriticalHeaddrop => Math.Round(_criticalHeaddrop, 3);

        /// <summary>
        /// Gets the particle weight.
        /// </summary>
        public double ParticleWeight { get; }
        /// <summary>
        /// Gets the water unit weight.
        /// </summary>
        public double WaterUnitWeight { get; }
        /// <summary>
        /// Gets the whites constant.
        /// </summary>
        public double WhitesConstant { get; }
        /// <summary>
        /// Gets the bedding angle.
        /// </summary>
        public double BeddingAngle { get; }
        /// <summary>
        /// Gets the soil1 darcy permeability.
        /// </summary>
        public double Soil1DarcyPermeability { get; }
        /// <summary>
        /// Gets the soil2 darcy permeability.
        /// </summary>
        public double Soil2DarcyPermeability { get; }
        /// <summary>
        /// Gets the soil3 darcy permeability.
        /// </summary>
        public double Soil3DarcyPermeability { get; }
        /// <summary>
        /// Gets the particle diameter.
        /// </summary>
        public double ParticleDiameter { get; }

        /// <summary>
        /// Gets the particle diameter in micrometers.
        /// </summary>
        public double ParticleDiameterInMicroMeter => ParticleDiameter * 1e6;
        /// <summary>
        /// Gets the particle diameter mean value.
        /// </summary>
        public double ParticleDiameterMeanValue { get; }

        /// <summary>
        /// Gets the particle diameter mean value in micrometers.
        /// </summary>
        public double MeanParticleDiameterInMicroMeter => ParticleDiameterMeanValue * 1e6;
        /// <summary>
        /// Gets the seepage length.
        /// </summary>
        public double SeepageLength { get; }
        /// <summary>
        /// Gets the layer1 thickness.
        /// </summary>
        public double Layer1Thickness { get; }
        /// <summary>
        /// Gets the layer2 thickness.
        /// </summary>
        public double Layer2Thickness { get; }
        /// <summary>
        /// Gets the kinematic water viscosity.
        /// </summary>
        public double KinematicWaterViscosity { get; }

        /// <summary>
        /// Gets or sets the result number.
        /// </summary>
        public int ResultNumber { get; set; }

        /// <summary>
        /// Gets the valid run.
        /// </summary>
        public bool ValidRun { get; }
        /// <summary>
        /// Gets the type of the valid run result dutch.
        /// </summary>
        private string ValidRunResultDutch => ValidRun ? Properties.Resources.ValidRunCheckToStringConverter_Convert_Geslaagd : Properties.Resources.ValidRunCheckToStringConverter_Convert_Mislukt;

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Order must match the columns in MainWindowViewModel.GetResultHeader.
            var list = new object[]
            {
                ResultNumber,
                ValidRunResultDutch,
                EquivalentDarcyPermeability,
                CriticalHeaddrop,
                ParticleWeight,
                KinematicWaterViscosity,
                WaterUnitWeight,
                WhitesConstant,
                BeddingAngle,
                Layer1Thickness,
                Layer2Thickness,
                Soil1DarcyPermeability,
                Soil2DarcyPermeability,
                Soil3DarcyPermeability,
                ParticleDiameterInMicroMeter,
                MeanParticleDiameterInMicroMeter,
                SeepageLength,
            };

            // Numbers are formatted with the current culture, so with a comma as decimal separator
            // they still do not clash with the ';' separator.
            return string.Join(separator: ";", values: list);
        }
    }
}
