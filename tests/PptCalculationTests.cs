/*
 * Runs CheckCase through PptInterface with one input changed in each test, checking the error
 * path, the k3 warning, and the geometry factor's limit where D equals L.
 */
using System;
using Quarovan.PipingDoorlatendheidRekentool.Domain;
using Quarovan.PipingPermeabilityTool.PptKernel.Domain;
using Xunit;

namespace Quarovan.PipingDoorlatendheidRekentool.Tests
{
    /// <summary>
    /// The kernel's rule, run as the program runs it; the check case itself is run through the view model.
    /// </summary>
    public class PptCalculationTests
    {
        /// <summary>
        /// Starts from the kernel's defaults each time, so a change made by one test never reaches
        /// another.
        /// </summary>
        private static PptUiResult RunCheckCaseWith(Action<PptUiModel> change)
        {
            var model = PptInterface.GetPptUiModelParametersFromKernel();
            CheckCase.Fill(model);
            change(model);
            return PptInterface.Run(model);
        }

        [Theory]
        [InlineData(double.NaN)]
        [InlineData(101.0)]
        public void InvalidInput_FailsTheRunWithAnErrorNamingTheParameter(double layer1Thickness)
        {
            // NaN hits the no-number check, and 101 lies above D1's maximum of 100. Every other
            // input is valid and an error stops the run before the closing Info message, so
            // exactly one message is logged.
            var result = RunCheckCaseWith(model => model.Layer1Thickness.Value = layer1Thickness);

            Assert.False(result.ValidRun);
            Assert.True(double.IsNaN(result.EquivalentDarcyPermeability.Value));
            Assert.True(double.IsNaN(result.CriticalHeaddrop.Value));
            var error = Assert.Single(result.LogMessages);
            Assert.Equal(PptLogSeverity.Error, error.Severity);
            Assert.Contains("D1", error.Message);
        }

        [Fact]
        public void Soil3NotLessThanK_WarnsAndTheRunStaysValid()
        {
            // k3 = 1E-03 lies inside its range of 1E-09 to 1E-02 but is not below k = 3.0E-04, so
            // the kernel warns without failing.
            var result = RunCheckCaseWith(model => model.Soil3DarcyPermeability.Value = 1E-03);

            Assert.True(result.ValidRun);
            Assert.Contains(result.LogMessages, message => message.Severity == PptLogSeverity.Warning);
        }

        [Fact]
        public void AquiferAsThickAsSeepageLength_TakesTheGeometryFactorsLimit()
        {
            // D = 10 + 40 = L: Fgeometry = 0.91 · e^0.1, k = 3.4E-04 m/s.
            var result = RunCheckCaseWith(model => model.Layer2Thickness.Value = 40);

            // With D = L the ratio is 1, and the kernel uses 0.91 · e^0.1 instead of the formula's
            // infinite exponent.
            Assert.Equal(2.470, result.CriticalHeaddrop.Value, 3);
        }
    }
}
