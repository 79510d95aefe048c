namespace Quarovan.PipingPermeabilityTool.PptKernel.Domain
{
    /// <summary>
    /// An input of the calculation: its symbol, unit, value and the range the value must lie in.
    /// </summary>
    public class PptParameter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PptParameter"/> class.
        /// </summary>
        /// <param name="name">The symbol.</param>
        /// <param name="unit">The unit.</param>
        /// <param name="value">The default value; NaN when there is none.</param>
        /// <param name="minValue">The smallest valid value.</param>
        /// <param name="maxValue">The largest valid value.</param>
        public PptParameter(string name, string unit, double value, double minValue, double maxValue)
        {
            Name = name;
            Unit = unit;
            Value = value;
            MinValue = minValue;
            MaxValue = maxValue;
        }

        /// <summary>
        /// Gets the symbol.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the unit.
        /// </summary>
        public string Unit { get; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the smallest valid value.
        /// </summary>
        public double MinValue { get; }

        /// <summary>
        /// Gets the largest valid value.
        /// </summary>
        public double MaxValue { get; }
    }
}
