/*
 * Drives MainWindowViewModel through its commands and checks its lists: start-up logging, results
 * and log messages with the newest first, and the clean commands emptying them. CheckCase gives k
 * = (1E-04·10 + 4E-04·20) / 30 = 3.0E-04 m/s.
 */
using Quarovan.PipingDoorlatendheidRekentool.app;
using Quarovan.PipingPermeabilityTool.PptKernel.Domain;
using Xunit;

namespace Quarovan.PipingDoorlatendheidRekentool.Tests
{
    public class MainWindowViewModelTests
    {
        [Fact]
        public void Start_LogsThatTheToolStartedAndShowsMeanGrainSizeInMicrometres()
        {
            var viewModel = new MainWindowViewModel();

            Assert.Equal("Tool is gestart", Assert.Single(viewModel.LogMessages).Message);
            // 208 µm is the kernel's default d70m of 2.08E-04 m.
            Assert.Equal(208, viewModel.ParticleDiameterMeanValueInMicroMeter.Value, 9);
        }

        [Fact]
        public void RunModel_AddsEachResultOnTopAndLogsTheKernelMessages()
        {
            var viewModel = new MainWindowViewModel();
            CheckCase.Fill(viewModel.UiModel);
            // The result is expected to carry this 200 µm as d70 = 2E-04 m.
            viewModel.ParticleDiameterInMicroMeter.Value = 200;

            viewModel.RunModel.Execute(null);

            var result = Assert.Single(viewModel.ResultList);
            Assert.True(result.ValidRun);
            Assert.Equal(3.0E-04, result.EquivalentDarcyPermeability, 12);
            Assert.Equal(2.755, result.CriticalHeaddrop, 3);
            Assert.Equal(2E-04, result.ParticleDiameter, 12);
            Assert.Equal(PptLogSeverity.Info, viewModel.LogMessages[0].Severity);

            // With D1 empty the kernel logs one error and computes nothing, yet a second result is
            // still expected, placed first with number 2.
            viewModel.UiModel.Layer1Thickness.Value = double.NaN;
            viewModel.RunModel.Execute(null);

            Assert.Equal(2, viewModel.ResultList.Count);
            Assert.Equal(2, viewModel.ResultList[0].ResultNumber);
            Assert.False(viewModel.ResultList[0].ValidRun);
            Assert.Equal(PptLogSeverity.Error, viewModel.LogMessages[0].Severity);
            Assert.Contains("D1", viewModel.LogMessages[0].Message);
        }

        [Fact]
        public void CleanCommands_EmptyTheirLists()
        {
            var viewModel = new MainWindowViewModel();
            // This run on the defaults fails, since D1, D2, k1, k2, k3, d70 and L have none, and
            // it leaves entries for the clean commands to remove.
            viewModel.RunModel.Execute(null);

            viewModel.CleanResultsView.Execute(null);
            viewModel.CleanLogMessages.Execute(null);

            Assert.Empty(viewModel.ResultList);
            Assert.Empty(viewModel.LogMessages);
        }
    }
}
