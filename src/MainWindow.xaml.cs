/*
 * Code-behind that creates the ViewModel, binds the window to it, and passes grid selection
 * changes and copy-button clicks to its methods.
 */
using System.Windows;
using System.Windows.Controls;

namespace TransgenTextureSize
{
    public partial class MainWindow : Window
    {
        ViewModel viewModel;

        public MainWindow()
        {
            InitializeComponent();
            viewModel = new ViewModel();
            // Bindings declared in the XAML resolve against this object.
            DataContext = viewModel;
        }

        private void TextureGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            viewModel.getInstanceData();
        }

        private void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            viewModel.CopyToClipBoard();
        }
    }
}
