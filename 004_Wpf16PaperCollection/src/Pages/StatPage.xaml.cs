/*
 * Creates a StatPage and gives it a fresh StatViewModel as DataContext, the source its data
 * bindings resolve against.
 */
using System.Windows;
using System.Windows.Controls;
using Wpf16_PaperCollection.ViewModels;

namespace Wpf16_PaperCollection.Pages
{
    /// <summary>
    /// Interaction logic for StatPage.xaml
    /// </summary>
    public partial class StatPage : Page
    {
        public StatPage()
        {
            InitializeComponent();
            this.DataContext = new StatViewModel();
        }
    }
}
