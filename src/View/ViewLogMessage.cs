using System;
using Quarovan.PipingPermeabilityTool.PptKernel.Domain;

namespace Quarovan.PipingDoorlatendheidRekentool.app.View
{
    /// <summary>
    /// This is used to represent on screen in the UI <see cref="MainWindow" /> the messages logged during the calculation.
    /// </summary>
    public class ViewLogMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewLogMessage"/> class.
        /// </summary>
        /// <param name="logMessage">The logMessage.</param>
        /// <param name="count">The message number.</param>
        public ViewLogMessage(PptLogMessage logMessage, int count)
        {
            // Count is fixed here and keeps its value when newer messages are inserted above it.
            Message = logMessage.Message;
            Severity = logMessage.Severity;
            Count = count;
            TimeStamp = logMessage.TimeStamp;
        }

        /// <summary>
        /// Gets the count.
        /// </summary>
        public int Count { get; }
        /// <summary>
        /// Gets the severity.
        /// </summary>
        public PptLogSeverity Severity { get; }
        /// <summary>
        /// Gets the message.
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// Gets the time stamp.
        /// </summary>
        public DateTime TimeStamp { get; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Order must match the columns in MainWindowViewModel.GetLogHeader; Severity prints as
            // its enum name, not the translated text.
            var list = new object[]
            {
                Count,
                Severity,
                Message,
                TimeStamp
            };

            return string.Join(";", list);
        }
    }
}
