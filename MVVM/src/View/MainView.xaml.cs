/*
 * Main window; a new MainViewViewModel becomes its data context, so its bindings reach that view
 * model.
 */
using MVVM.Model;
using MVVM.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace MVVM
{
    /// <summary>
    /// Interaction logic for MainView.xaml
    /// </summary>
    public partial class MainView : Window
    {
        public MainView()
        {
            InitializeComponent();

            this.DataContext = new MainViewViewModel();
        }
    }
}
