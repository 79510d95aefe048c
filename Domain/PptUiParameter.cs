namespace Quarovan.PipingDoorlatendheidRekentool.Domain
{
    /// <summary>
    /// A parameter as the user interface shows and edits it: its symbol, unit, value and valid range.
    /// </summary>
    public class PptUiParameter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PptUiParameter"/> class.
        /// </summary>
        public PptUiParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PptUiParameter"/> class as a copy of another.
        /// </summary>
        /// <param name="parameter">The parameter to copy.</param>
        public PptUiParameter(PptUiParameter parameter)
        {
            Name = parameter.Name;
            Unit = parameter.Unit;
            Value = parameter.Value;
            MinValue = parameter.MinValue;
            MaxValue = parameter.MaxValue;
        }

        /// <summary>
        /// Gets or sets the symbol.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// Gets or sets the value; NaN when empty.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets or sets the smallest valid value.
        /// </summary>
        public double MinValue { get; set; }

        /// <summary>
        /// Gets or sets the largest valid value.
        /// </summary>
        public double MaxValue { get; set; }
    }
}
