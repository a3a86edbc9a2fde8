/*
 * These xUnit tests drive MainView and MainViewController through the view's field properties and
 * the controller's methods. They read the list as its displayed text. Each test runs with a fresh
 * temporary directory as the current directory, so XMLData.xml starts absent and is removed
 * afterwards. Persistence is checked by building a second view and controller in the same
 * directory and comparing its rows. The edit test answers the modal EditView from an
 * Application.Idle handler.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Controller;
using Model;
using View;
using Xunit;

// XMLData.xml is relative to the current directory, which the whole process shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
    public class MainViewTests : IDisposable {
        /// <summary>
        /// This is captured during field initialisation, before the constructor changes the current
        /// directory.
        /// </summary>
        string _oldDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// xUnit creates a new instance per test, so each test gets its own directory name.
        /// </summary>
        string _directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        MainView _view = new MainView();
        MainViewController _controller;

        public MainViewTests() {
            Directory.CreateDirectory(_directory);
            Environment.CurrentDirectory = _directory;
            _controller = new MainViewController(_view);
        }

        /// <summary>
        /// The old directory is restored first, because Windows will not delete a process's current
        /// directory.
        /// </summary>
        public void Dispose() {
            Environment.CurrentDirectory = _oldDirectory;
            Directory.Delete(_directory, true);
        }

        static ListBox List(MainView view) {
            return view.Controls.OfType<ListBox>().Single();
        }

        static string[] Rows(MainView view) {
            ListBox list = List(view);
            return list.Items.Cast<object>().Select(list.GetItemText).ToArray();
        }

        // What a restart in the same directory shows.
        static string[] Reloaded() {
            MainView view = new MainView();
            new MainViewController(view);
            return Rows(view);
        }

        void Add(string note, string amount) {
            _view.FieldNote = note;
            _view.FieldAmount = amount;
            _controller.AddEntry();
        }

        /// <summary>
        /// The cast throws if the row is missing or is not a ListEntry.
        /// </summary>
        Guid IdOf(int row) {
            return ((ListEntry)List(_view).Items[row]).ID;
        }

        [Fact]
        public void StartWithoutFileShowsNothing() {
            Assert.Empty(Rows(_view));
            // Constructing the controller alone must not create the data file.
            Assert.False(File.Exists(Constants.Filenames.FileName));
        }

        [Fact]
        public void AddedEntriesAreListedAndReloaded() {
            Add("Lunch", "12");
            Add("Bus", "7");

            Assert.Equal("", _view.FieldAmount);
            Assert.Equal("", _view.FieldNote);
            string[] rows = Rows(_view);
            Assert.Equal(2, rows.Length);
            // Only the endings are compared because each row starts with more text before the
            // amount and note.
            Assert.EndsWith(" - 12 - Lunch", rows[0]);
            Assert.EndsWith(" - 7 - Bus", rows[1]);
            // An equal array means both content and order survived the save and reload.
            Assert.Equal(rows, Reloaded());
        }

        [Fact]
        public void RemoveLeavesTheOtherEntry() {
            Add("Lunch", "12");
            Add("Bus", "7");

            _controller.RemoveEntry(IdOf(0));

            Assert.EndsWith(" - 7 - Bus", Rows(_view).Single());
            Assert.Equal(Rows(_view), Reloaded());
        }

        [Fact]
        public void UnknownIdChangesNothing() {
            Add("Lunch", "12");
            string[] rows = Rows(_view);

            // A fresh random ID matches no entry, and Guid.Empty is what the Edit button sends
            // with nothing selected.
            _controller.RemoveEntry(Guid.NewGuid());
            _controller.EditEntry(Guid.Empty);

            Assert.Equal(rows, Rows(_view));
            Assert.Equal(rows, Reloaded());
        }

        [Fact]
        public void EditedEntryIsShownAndReloaded() {
            Add("Lunch", "12");
            // Fills in the modal EditView once it is open and presses its Edit button.
            EventHandler fill = null;
            fill = (sender, e) => {
                // Idle also fires before the dialog has opened, so the handler waits until an
                // EditView exists.
                EditView editView = Application.OpenForms.OfType<EditView>().FirstOrDefault();
                if (editView == null)
                    return;
                // Unsubscribing before acting makes the handler run only once, even though Idle
                // keeps firing during the dialog's message loop.
                Application.Idle -= fill;
                Assert.Equal("12", editView.FieldAmount);
                editView.FieldNote = "Dinner";
                editView.FieldAmount = "20";
                // This click must close the dialog with OK for ShowDialog to return and the edit
                // to be applied.
                editView.Controls.OfType<Button>().Single().PerformClick();
            };
            Application.Idle += fill;

            // This call blocks inside ShowDialog until the Idle handler presses Edit.
            _controller.EditEntry(IdOf(0));

            Assert.EndsWith(" - 20 - Dinner", Rows(_view).Single());
            Assert.Equal(Rows(_view), Reloaded());
        }

        [Fact]
        public void BadAmountThrowsAndChangesNothing() {
            Add("Lunch", "12");
            string[] rows = Rows(_view);
            _view.FieldAmount = "abc";
            Assert.Throws<FormatException>(() => _controller.AddEntry());
            // The rejected text is left in the field instead of being cleared.
            Assert.Equal("abc", _view.FieldAmount);
            Assert.Equal(rows, Rows(_view));
            Assert.Equal(rows, Reloaded());

            // This part checks EditViewController without showing the form. An empty amount must
            // throw, leave the entry untouched, and leave DialogResult at None so the dialog would
            // stay open.
            Entry entry = new Entry() { Note = "Lunch", Amount = 12 };
            EditView editView = new EditView();
            EditViewController editController = new EditViewController(editView, entry);
            editView.FieldNote = "Dinner";
            editView.FieldAmount = "";
            Assert.Throws<FormatException>(() => editController.Edit());
            Assert.Equal("Lunch", entry.Note);
            Assert.Equal(12, entry.Amount);
            Assert.Equal(DialogResult.None, editView.DialogResult);
        }
    }
}
