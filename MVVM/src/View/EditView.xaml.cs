using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;

namespace MVVM.View
{
    /// <summary>
    /// Interaction logic for EditView.xaml
    /// </summary>
    public partial class EditView : Window
    {
        /// <summary>
        /// The window expects its DataContext to be an EditViewViewModel set by the caller.
        /// </summary>
        public EditView()
        {
            InitializeComponent();
        }
    }
}
