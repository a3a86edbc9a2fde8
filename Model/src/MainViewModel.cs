using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// This is the ViewModel which is used to move data between the Backend and Client
    /// </summary>
    public class MainViewModel
    {
        /// <summary>
        /// Both lists are null until assigned, so callers should check before iterating. Nothing
        /// here keeps them in step with each other.
        /// </summary>
        private List<Entry> _entries;
        public List<Entry> Entries
        {
            get { return _entries; }
            set { _entries = value; }
        }

        private List<ListEntry> _listEntries;
        public List<ListEntry> ListEntries
        {
            get { return _listEntries; }
            set { _listEntries = value; }
        }
    }
}
