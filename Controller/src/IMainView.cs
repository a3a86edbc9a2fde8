/*
 * The main view contract: the controller reads the new-entry fields, pushes the rows to show, and
 * asks the view to open an entry for editing.
 */
using System.Collections.Generic;
using Model;

namespace Controller {
    public interface IMainView {
        void SetController(MainViewController controller);

        string FieldNote { get; set; }
        string FieldAmount { get; set; }

        void ClearList();
        void DisplayEntries(List<ListEntry> entries);
        void EditEntry(Entry entry);

    }
}
