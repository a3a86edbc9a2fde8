/*
 * Fills an edit view with an entry's amount and note. Edit then writes the view's values back onto
 * that same entry object and tells the view.
 */
using System;
using Model;

namespace Controller {
    public class EditViewController {
        IEditView _view;
        EditViewModel _model = new EditViewModel();

        public EditViewController(IEditView view, Entry entry) {
            _view = view;
            _view.SetController(this);
            _model.Entry = entry;
            _view.FieldAmount = _model.Entry.Amount.ToString();
            _view.FieldNote = _model.Entry.Note;
        }

        public void Edit() {
            _model.Entry.Amount = Convert.ToDouble(_view.FieldAmount);
            _model.Entry.Note = _view.FieldNote;
            _view.Edit();
        }

        public Entry GetEntry() {
            return _model.Entry;
        }


    }
}
