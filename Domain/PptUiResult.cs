using System.Collections.Generic;
using Quarovan.PipingPermeabilityTool.PptKernel.Domain;

namespace Quarovan.PipingDoorlatendheidRekentool.Domain
{
    /// <summary>
    /// The result of a calculation, with the model it was computed from.
    /// </summary>
    public class PptUiResult
    {
        /// <summary>
        /// Gets or sets the equivalent Darcy permeability k [m/s].
        /// </summary>
        public PptUiParameter EquivalentDarcyPermeability { get; set; }

        /// <summary>
        /// Gets or sets the critical head drop Hc [m].
        /// </summary>
        public PptUiParameter CriticalHeaddrop { get; set; }

        /// <summary>
        /// Gets or sets the model the result was computed from.
        /// </summary>
        public PptUiModel InputModel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the inputs were valid and the results computed.
        /// </summary>
        public bool ValidRun { get; set; }

        /// <summary>
        /// Gets or sets the messages of the calculation.
        /// </summary>
        public IEnumerable<PptLogMessage> LogMessages { get; set; }
    }
}
