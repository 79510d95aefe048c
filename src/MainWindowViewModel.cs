using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Quarovan.PipingDoorlatendheidRekentool.app.Commands;
using Quarovan.PipingDoorlatendheidRekentool.app.Properties;
using Quarovan.PipingDoorlatendheidRekentool.app.View;
using Quarovan.PipingDoorlatendheidRekentool.Domain;
using Quarovan.PipingPermeabilityTool.PptKernel.Domain;

namespace Quarovan.PipingDoorlatendheidRekentool.app
{
    /// <summary>
    /// This ViewModel is used to setup the MVVM design pattern aka passing data from the UI to the calculation domain.
    /// </summary>
    public class MainWindowViewModel
    {
        /// <summary>
        /// Gets or sets the log messages.
        /// </summary>
        public ObservableCollection<ViewLogMessage> LogMessages { get; set; }

        /// <summary>
        /// Gets or sets the user input model.
        /// </summary>
        public PptUiModel UiModel { get; set; }

        /// <summary>
        /// Gets or sets the results.
        /// </summary>
        public ObservableCollection<ViewResult> ResultList { get; set; }

        #region Methods

        /// <summary>
        /// Gets the run model.
        /// </summary>
        /// <value>The run model.</value>
        public ICommand RunModel { get; }

        /// <summary>
        /// Gets the clean log messages.
        /// </summary>
        /// <value>The clean log messages.</value>
        public ICommand CleanLogMessages { get; }

        /// <summary>
        /// Gets the copy to clip board log messages.
        /// </summary>
        /// <value>The copy to clip board log messages.</value>
        public ICommand CopyToClipBoardLogMessages { get; }

        /// <summary>
        /// Gets the clean results view.
        /// </summary>
        /// <value>The clean results view.</value>
        public ICommand CleanResultsView { get; }

        /// <summary>
        /// Gets the copy to clip board results view.
        /// </summary>
        /// <value>The copy to clip board results view.</value>
        public ICommand CopyToClipBoardResultsView { get; }

        #endregion

        /// <summary>
        /// Gets or sets the mean particle diameter expressed in micrometer.
        /// </summary>
        public PptUiParameter ParticleDiameterMeanValueInMicroMeter { get; set; }

        /// <summary>
        /// Gets or sets the particle diameter expressed in micrometer.
        /// </summary>
        public PptUiParameter ParticleDiameterInMicroMeter { get; set; }

        /// <summary>
        /// Initialises a new instance of the <see cref="MainWindowViewModel"/> class.
        /// </summary>
        public MainWindowViewModel()
        {
            // initalize ui model
            UiModel = PptInterface.GetPptUiModelParametersFromKernel();

            // The kernel works in metres, so the two grain-size parameters are replaced by copies
            // scaled to micrometres for display and editing; the kernel model's own parameters
            // stay in metres.
            SetParametersToMicrometer();

            // Log messages
            LogMessages = new ObservableCollection<ViewLogMessage>();
            // Must come after LogMessages is created, because LogNewMessage inserts into that
            // collection.
            LogNewMessage(new PptLogMessage(PptLogSeverity.Info, Resources.MainWindowViewModel_MainWindowViewModel_Tool_is_gestart));

            // Calculation results
            ResultList = new ObservableCollection<ViewResult>();

            // Calculation Commands
            RunModel = new RelayCommand(cmd => OnRunModel());

            // Events for log messages and results cleaning
            CleanLogMessages = new RelayCommand(cmd => OnCleanList(LogMessages));
            // Clearing resets numbering, because new entries are numbered from the list's current
            // count.
            CleanResultsView = new RelayCommand(cmd => OnCleanList(ResultList));

            // clipboard actions
            CopyToClipBoardLogMessages = new RelayCommand(cmd => OnCopyToClipBoardList(LogMessages,GetLogHeader()));
            // The header is built fresh on each copy and always goes on the first line, above the
            // newest-first rows.
            CopyToClipBoardResultsView = new RelayCommand(cmd => OnCopyToClipBoardList(ResultList,GetResultHeader()));
        }

        /// <summary>
        /// Gets the result header.
        /// </summary>
        /// <returns></returns>
        private string GetResultHeader()
        {
            // Column order must match the value order in ViewResult.ToString; a column added here
            // needs its value added there in the same position.
            IList<string> headerValues = new List<string>()
            {
                @"#",
                "Resultaat",
                "k [m/s]",
                "Hc [m]",
                "γsub,p",
                "νw",
                "γw",
                "η",
                "θ",
                "D1",
                "D2",
                "k1",
                "k2",
                "k3",
                "d70",
                "d70m",
                "L",
            };

            return string.Join(";", headerValues);
        }

        /// <summary>
        /// Gets the log header.
        /// </summary>
        /// <returns></returns>
        private string GetLogHeader()
        {
            IList<string> headerValues = new List<string>()
            {
                @"#",
                "Type",
                "Melding",
                "Tijd"
            };

            return string.Join(";", headerValues);
        }

        #region Measure units and displayed symbols

        /// <summary>
        /// Sets the parameters to micrometer.
        /// </summary>
        private void SetParametersToMicrometer()
        {
            // Each call returns a new parameter, so the view binds to these copies and not to
            // UiModel's parameters.
            ParticleDiameterInMicroMeter = SetParamToMicroMeter(UiModel.ParticleDiameter);
            ParticleDiameterMeanValueInMicroMeter = SetParamToMicroMeter(UiModel.ParticleDiameterMeanValue);
        }

        /// <summary>
        /// <para>Sets the parameters to meter.</para>
        /// <para>The kernel accepts only meter. So if we change the unit in micrometer, we have to convert the value before run.</para>
        /// </summary>
        private void SetParametersToMeter()
        {
            var originalValue = ParticleDiameterInMicroMeter.Value;
            // NaN marks an empty or invalid entry and is passed through unchanged; otherwise
            // micrometres become metres, e.g. 210 µm becomes 0.00021 m.
            UiModel.ParticleDiameter.Value = double.IsNaN(originalValue) ? double.NaN : originalValue / 1e6;

            originalValue = ParticleDiameterMeanValueInMicroMeter.Value;
            UiModel.ParticleDiameterMeanValue.Value = double.IsNaN(originalValue) ? double.NaN : originalValue / 1e6;
        }

        /// <summary>
        /// Sets the parameter to micro meter. Particle diameter (d70) and the absolute permeability of soil
        /// </summary>
        /// <param name="modelParameter">The parameter to be modified.</param>
        private PptUiParameter SetParamToMicroMeter(PptUiParameter modelParameter)
        {
            var newParameter = new PptUiParameter(modelParameter);

            // Bounds scale by the same factor as the value, so a range of 0.00006 to 0.0005 m
            // becomes 60 to 500 µm.
            const int factor = 1000000;
            newParameter.Unit = "µm";
            newParameter.MaxValue = factor * newParameter.MaxValue;
            newParameter.MinValue = factor * newParameter.MinValue;
            if (!double.IsNaN(newParameter.Value))
            {
                newParameter.Value = factor * newParameter.Value;
            }
            return newParameter;
        }

        #endregion

        #region View log messages

        /// <summary>
        /// Logs the new message.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        private void LogNewMessage(PptLogMessage logMessage)
        {
            // Newest first at index 0; the number is the count before insertion plus one, so
            // numbers rise from the bottom up and restart at 1 after a clear.
            LogMessages.Insert(0, new ViewLogMessage(logMessage, LogMessages.Count + 1));
        }

        #endregion

        #region View results

        /// <summary>
        /// Adds the result.
        /// </summary>
        /// <param name="result">The result.</param>
        private void AddResult(PptUiResult result)
        {
            // Inserted at the top, so the list reads newest first, like the log.
            ResultList.Insert(0, CreateViewResultFromPptUiResult(result));
        }

        /// <summary>
        /// Creates the view result from PPT user interface result.
        /// </summary>
        /// <param name="uiResult">The user interface result.</param>
        /// <returns></returns>
        private ViewResult CreateViewResultFromPptUiResult(PptUiResult uiResult)
        {
            return new ViewResult(uiResult)
            {
                ResultNumber = ResultList.Count + 1
            };
        }

        #endregion  

        #region Commands

        /// <summary>Called the run model.</summary>
        private void OnRunModel()
        {
            // Must run before the kernel call so the kernel receives metres taken from the
            // micrometre values the user edited.
            SetParametersToMeter();
            var uiResult = PptInterface.Run(UiModel);
            // Kernel messages are logged before the result is added, and each one lands on top of
            // the previous, so the last kernel message appears highest.
            uiResult.LogMessages.ToList().ForEach(LogNewMessage);
            AddResult(uiResult);
        }

        /// <summary>Cleans the list view.</summary>
        private void OnCleanList<T>(IList<T> list)
        {
            list.Clear();
        }   

        /// <summary>Handle the actions to do when the copy to clip board button is clicked.</summary>
        /// <param name="list">The binded list to copy content.</param>
        /// <param name="header">The header of the list to be added.</param>
        private void OnCopyToClipBoardList<T>(IList<T> list, string header = null)
        {
            // Clear first so the clipboard is left empty rather than stale if building the text
            // fails.
            System.Windows.Clipboard.Clear();
            // An empty list gives an empty string, so only the header line and a trailing newline
            // are copied.
            var textToCopy = string.Join(Environment.NewLine, list.Select(el => el.ToString()));
            if (header != null)
            {
                textToCopy = string.Join(Environment.NewLine, header, textToCopy);
            }
            System.Windows.Clipboard.SetText(textToCopy); 
        }

        #endregion
    }
}
