using System.Windows;

namespace Quarovan.PipingDoorlatendheidRekentool.app
{
    /// <inheritdoc cref="Window" />
    /// <summary>
    /// <para>Interaction logic for MainWindow.xaml </para>
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MainWindow"/> class.
        /// </summary>
        public MainWindow()
        {
            // Builds the window from MainWindow.xaml, which also creates the MainWindowViewModel
            // as DataContext.
            InitializeComponent();
        }
    }
}
