/*
 * A dialog for editing one entry's note and amount. The Edit button hands control to the
 * EditViewController attached through SetController. If that controller throws a FormatException,
 * its message is shown and the form stays open. Edit sets DialogResult to OK, which ends a modal
 * ShowDialog call with that result.
 */
using System;
using System.Windows.Forms;
using Controller;

namespace View {
    public class EditView : Form, IEditView {
        EditViewController _controller;
        TextBox _note = new TextBox();
        TextBox _amount = new TextBox();

        public EditView() {
            Text = "EditView";
            Width = 300;
            Height = 200;
            _note.SetBounds(5, 5, 270, 20);
            _amount.SetBounds(5, 35, 270, 20);
            Button edit = new Button() { Text = "Edit" };
            edit.SetBounds(5, 65, 75, 23);
            edit.Click += EditClick;
            Controls.Add(_note);
            Controls.Add(_amount);
            Controls.Add(edit);
        }

        /// <summary>
        /// EditClick calls this controller without a null check, so it must be set before the Edit
        /// button is clicked.
        /// </summary>
        public void SetController(EditViewController controller) {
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

        public void Edit() {
            // A modal form closes once its DialogResult is set.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only a FormatException is caught. DialogResult is left unset in that case, so the dialog
        /// stays open for correction. Any other exception propagates.
        /// </summary>
        void EditClick(object sender, EventArgs e) {
            try {
                _controller.Edit();
            } catch (FormatException ex) {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
