/*
 * Shows the main window and, on Stat_Click, loads a StatPage into FRM_context.
 */
using System.Windows;
using System.Windows.Controls;
using Wpf16_PaperCollection.Pages;

namespace Wpf16_PaperCollection
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Stat_Click(object sender, RoutedEventArgs e)
        {
            // Each click assigns a new StatPage, so the state of the page shown before is
            // discarded.
            FRM_context.Content = new StatPage();
        }
    }
}
