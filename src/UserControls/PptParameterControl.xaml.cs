using System.Windows;
using System.Windows.Controls;
using Quarovan.PipingDoorlatendheidRekentool.Domain;

namespace Quarovan.PipingDoorlatendheidRekentool.app.UserControls
{
    /// <inheritdoc />
    /// <summary>
    /// <para>Parameter user controller. </para>
    /// </summary>
    public partial class PptParameterControl : UserControl
    {
        /// <summary>
        /// The parameter property
        /// </summary>
        public static readonly DependencyProperty PptUiParameterProperty =
            DependencyProperty.Register("PptUiParameter", typeof(PptUiParameter), typeof(PptParameterControl), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the PPT user interface parameter.
        /// </summary>
        public PptUiParameter PptUiParameter
        {
            // The registered name "PptUiParameter" must stay equal to this property name for XAML
            // bindings to resolve.
            get => (PptUiParameter) GetValue(PptUiParameterProperty);
            set => SetValue(PptUiParameterProperty, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PptParameterControl"/> class.
        /// </summary>
        public PptParameterControl()
        {
            InitializeComponent();
        }
    }
}
