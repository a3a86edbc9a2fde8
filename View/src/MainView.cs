/*
 * The main window has note and amount boxes with an Add button, and an entry list with Delete and
 * Edit buttons. Each button forwards to the MainViewController stored by SetController. The field
 * properties and DisplayEntries let that controller read the inputs and refill the list. Editing
 * opens a modal EditView with its own EditViewController, and the result goes back to the main
 * controller only if that dialog ends with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Controller;
using Model;

namespace View {
    public class MainView : Form, IMainView {
        MainViewController _controller;
        TextBox _note = new TextBox();
        TextBox _amount = new TextBox();
        ListBox _list = new ListBox();

        public MainView() {
            Text = "MainView";
            Width = 525;
            Height = 350;
            _note.SetBounds(5, 5, 200, 20);
            _amount.SetBounds(210, 5, 100, 20);
            _list.SetBounds(5, 35, 500, 230);
            // The list shows each item's Text property instead of its ToString. GetItemText in the
            // tests also follows this setting.
            _list.DisplayMember = "Text";
            Controls.Add(_note);
            Controls.Add(_amount);
            Controls.Add(_list);
            AddButton("Add", 315, 5, Add);
            AddButton("Delete", 5, 270, Delete);
            AddButton("Edit", 85, 270, Edit);
        }

        /// <summary>
        /// Every button gets the same 75×23 size at the given position, with the handler wired to
        /// Click.
        /// </summary>
        void AddButton(string text, int x, int y, EventHandler click) {
            Button button = new Button() { Text = text };
            button.SetBounds(x, y, 75, 23);
            button.Click += click;
            Controls.Add(button);
        }

        public void SetController(MainViewController controller) {
            _controller = controller;
        }

        public string FieldNote {
            get { return _note.Text; }
            set { _note.Text = value; }
        }

        public string FieldAmount {
            get { return _amount.Text; }
            set { _amount.Text = value; }
        }

        public void ClearList() {
            _list.Items.Clear();
        }

        /// <summary>
        /// The list is rebuilt from scratch each time, so items are never appended on top of an
        /// older set.
        /// </summary>
        public void DisplayEntries(List<ListEntry> entries) {
            ClearList();
            _list.Items.AddRange(entries.ToArray());
        }

        /// <summary>
        /// The entry is handed to a new EditViewController. Only an OK result passes GetEntry() on,
        /// so closing the dialog any other way changes nothing. ShowDialog does not dispose the
        /// form, hence the using block.
        /// </summary>
        public void EditEntry(Entry entry) {
            using (EditView view = new EditView()) {
                EditViewController controller = new EditViewController(view, entry);
                if (view.ShowDialog(this) == DialogResult.OK)
                    _controller.EditEntry(controller.GetEntry());
            }
        }

        /// <summary>
        /// Returns Guid.Empty when nothing is selected, so Delete or Edit with no selection still
        /// calls the controller, just with that ID.
        /// </summary>
        Guid SelectedID() {
            ListEntry l = _list.SelectedItem as ListEntry;
            return l == null ? Guid.Empty : l.ID;
        }

        /// <summary>
        /// A bad amount shows a message here, while Delete and Edit catch nothing.
        /// </summary>
        void Add(object sender, EventArgs e) {
            try {
                _controller.AddEntry();
            } catch (FormatException ex) {
                MessageBox.Show(ex.Message);
            }
        }

        void Delete(object sender, EventArgs e) {
            _controller.RemoveEntry(SelectedID());
        }

        void Edit(object sender, EventArgs e) {
            _controller.EditEntry(SelectedID());
        }
    }
}
