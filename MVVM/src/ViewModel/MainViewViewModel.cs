/*
 * Keeps the list of entries behind the main window and saves it to the XML file after each change.
 * On construction it loads any saved entries, then sets up the add, edit and delete commands. Each
 * command changes Entries and then rewrites the whole file through the shared XMLDataWorker.
 * NewEntry holds the form's input until it is added.
 */
using MVVM.Helpers;
using MVVM.Model;
using MVVM.View;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace MVVM.ViewModel
{
    public class MainViewViewModel : INotifyPropertyChanged
    {
        public ObservableCollection<Entry> Entries { get; set; }
        public Entry SelectedEntry { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private Entry _newEntry;
        public Entry NewEntry
        {
            get
            {
                return _newEntry;
            }
            set
            {
                // The same reference means nothing changed, so no event is raised.
                if (value == _newEntry) return;
                _newEntry = value;
                // Raising the event lets bound input fields show the fresh empty entry after an
                // add.
                OnPropertyChanged("NewEntry");
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public RelayCommand AddEntryCommand { get; set; }
        public RelayCommand DeleteEntryCommand { get; set; }
        public RelayCommand EditEntryCommand { get; set; }


        private Classes.XMLDataWorker worker = new Classes.XMLDataWorker();

        //konstruktør
        public MainViewViewModel()
        {
            // Entries must exist before LoadXml, which adds to it.
            Entries = new ObservableCollection<Entry>();
            LoadXml();
            NewEntry = new Entry();
            AddEntryCommand = new RelayCommand(AddEntry);
            EditEntryCommand = new RelayCommand(EditEntry);
            DeleteEntryCommand = new RelayCommand(DeleteEntry);
        }

        //edit metoden
        private void EditEntry(object parameter)
        {
            EditView editView = new EditView();
            editView.DataContext = new EditViewViewModel(SelectedEntry, editView);
            // ShowDialog blocks until the edit window closes, so the save below includes its edits
            // to the shared SelectedEntry object.
            editView.ShowDialog();
            SaveToXML();
        }

        //tilføj ny indtastning 
        private void AddEntry(object parameter)
        {
            // Skips adding while Note is null; an empty string still gets through.
            if (NewEntry.Note == null)
                return;

            // Copies only Note and Amount, and gives the copy a new Guid and the current time.
            Entries.Add(new Entry()
            {
                Note = NewEntry.Note,
                Amount = NewEntry.Amount,
                EntryID = Guid.NewGuid(),
                EntryDate = DateTime.Now
            });
            NewEntry = new Entry();
            SaveToXML();
        }

        //slet indtastning fra listen
        private void DeleteEntry(object parameter)
        {
            Entries.Remove(SelectedEntry);
            SaveToXML();
        }

        //gem alle entries i xml filen når de ændres eller slettes
        private void SaveToXML()
        {
            // SetDocument takes a List, so the collection is copied into one.
            List<Entry> entries = new List<Entry>();
            foreach (Entry entry in Entries)
            {
                entries.Add(entry);
            }
            worker.SetDocument(entries, Classes.Constants.Filenames.FileName);
        }

        //hent entries ind fra xml når programmet køres
        private void LoadXml()
        {
            List<Entry> xmlEntries = worker.GetDocument(Classes.Constants.Filenames.FileName);
            if (xmlEntries != null)
            {
                foreach (Entry entry in xmlEntries)
                {
                    Entries.Add(entry);
                }
            }
        }
    }
}
