/*
 * Backs the edit window: it exposes the entry being edited and a command that closes the window it
 * was given.
 */
using MVVM.Helpers;
using MVVM.Model;
using MVVM.View;
using System.Windows;

namespace MVVM.ViewModel
{
    public class EditViewViewModel
    {
        private EditView View { get; set; }
        public Entry Entry { get; set; }
        public RelayCommand EditEntryCommand { get; set; }

        public EditViewViewModel(Entry toEdit, EditView view)
        {
            Entry = toEdit;
            this.View = view;
            EditEntryCommand = new RelayCommand(EditEntry);
        }

        private void EditEntry(object parameter)
        {
            // Closing ends the caller's ShowDialog call, which then saves.
            this.View.Close();
        }
    }
}
