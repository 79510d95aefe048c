using System;

namespace Quarovan.PipingPermeabilityTool.PptKernel.Domain
{
    /// <summary>
    /// A message logged by the program or the calculation.
    /// </summary>
    public class PptLogMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PptLogMessage"/> class, stamped with the moment it is made.
        /// </summary>
        /// <param name="severity">The severity.</param>
        /// <param name="message">The message.</param>
        public PptLogMessage(PptLogSeverity severity, string message)
        {
            Severity = severity;
            Message = message;
            TimeStamp = DateTime.Now;
        }

        /// <summary>
        /// Gets the severity.
        /// </summary>
        public PptLogSeverity Severity { get; }

        /// <summary>
        /// Gets the message.
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// Gets the moment the message was made.
        /// </summary>
        public DateTime TimeStamp { get; }
    }
}
