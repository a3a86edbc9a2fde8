namespace Model
{
    /// <summary>
    /// This is the ViewModel which is used to move data between the Backend and Client
    /// </summary>
    public class EditViewModel
    {
        //Don't have to use a field here, but it does make the property's 
        //code more readable 
        private Entry _entry;
        /// <summary>
        /// Entry is null until a caller sets it, so a screen must check before reading its fields.
        /// </summary>
        public Entry Entry 
        {
            get { return _entry; }
            set { _entry = value; }
        }
    }
}
