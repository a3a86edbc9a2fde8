/*
 * The fields and edit hook that EditViewController reads and sets on its view.
 */
namespace Controller {
    public interface IEditView {
        void SetController(EditViewController controller);


        string FieldNote { get; set; }
        string FieldAmount { get; set; }

        void Edit();
    }
}
