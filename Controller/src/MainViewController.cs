/*
 * Keeps the entries in memory, mirrors them as display rows, and writes them to the XML file after
 * every change. The constructor loads saved entries and builds one row per entry. AddEntry,
 * RemoveEntry and the Entry overload of EditEntry each update the model, save the whole list, then
 * redisplay the rows. The Guid overload only hands the matching entry to the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;

namespace Controller {
	public class MainViewController {

		IMainView _view;
	    MainViewModel _model = new MainViewModel();
	    XMLDataWorker dataWorker = new XMLDataWorker();

		public MainViewController(IMainView view) {
			_view = view;
		    view.SetController(this);

		    // GetDocument returns null when the file does not exist, so a first run starts with an
		    // empty list.
		    _model.Entries = dataWorker.GetDocument(Constants.Filenames.FileName);
		    if (_model.Entries == null)
		        _model.Entries = new List<Entry>();

		    if (_model.ListEntries == null)
		        _model.ListEntries = new List<ListEntry>();

            // Filling list with ListEntry items
		    foreach (Entry e in _model.Entries) {
                // Row text joins date, amount and note with " - ". The ID lets a selected row lead
                // back to its entry.
                _model.ListEntries.Add(new ListEntry()
                {
                    ID = e.EntryID,
                    Text = e.EntryDate + " - " + e.Amount.ToString() + " - " + e.Note
                });
		    }

		    _view.DisplayEntries(_model.ListEntries);
		}

        public void EditEntry(Guid entryID) {
            // An unknown ID matches nothing, and the view is simply not asked to edit.
            Entry e = _model.Entries.Where(p => p.EntryID == entryID).FirstOrDefault();
            if (e != null) {
                _view.EditEntry(e);
            }
            
        }

        public void EditEntry(Entry entry) {
            Entry entryToSave = _model.Entries.Where(p => p.EntryID == entry.EntryID).FirstOrDefault();
            entryToSave = entry;

            // Every row is rebuilt from the entries, so changed amounts or notes appear in the
            // list.
            _model.ListEntries = new List<ListEntry>();

            // Filling list with ListEntry items
            foreach (Entry e in _model.Entries) {
                _model.ListEntries.Add(new ListEntry()
                {
                    ID = e.EntryID,
                    Text = e.EntryDate + " - " + e.Amount.ToString() + " - " + e.Note
                });
            }
            SaveEntries();
            _view.DisplayEntries(_model.ListEntries);
        }

	    public void AddEntry() {
            Entry e = new Entry() {
                Amount = Convert.ToDouble(_view.FieldAmount), 
                Note = _view.FieldNote, 
                EntryDate = DateTime.Now,
                EntryID = Guid.NewGuid()
            };

            ListEntry l = new ListEntry()
            {
                ID = e.EntryID,
                Text = e.EntryDate + " - " + e.Amount.ToString() + " - " + e.Note
            };
	        _model.Entries.Add(e);
	        _model.ListEntries.Add(l);

	        SaveEntries();
	        _view.DisplayEntries(_model.ListEntries);

	        // The input fields are cleared only after the add and save have succeeded.
	        _view.FieldAmount = "";
	        _view.FieldNote = "";
	    }

	    public void RemoveEntry(Guid entryID) {
	        Entry e = _model.Entries.Where(p => p.EntryID == entryID).FirstOrDefault();
	        ListEntry l = _model.ListEntries.Where(p => p.ID == entryID).FirstOrDefault();

	        // With no match, both lookups give null and Remove changes nothing, but the file is
	        // still rewritten.
	        _model.Entries.Remove(e);
	        _model.ListEntries.Remove(l);

	        SaveEntries();
	        _view.DisplayEntries(_model.ListEntries);
	    }

        private void SaveEntries() {
            // SetDocument opens the file with FileMode.Create, so each save overwrites it with the
            // full current list.
            dataWorker.SetDocument(_model.Entries, Constants.Filenames.FileName);
        }

	}
}
