using System;
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// Use this class to build a List suitable for a dropdownlist.
    /// The Guid identifies the entry in the SQL database, so that
    /// a specific entry can be extracted on User request.
    /// This is perferred to creating two lists i.e. one for the text 
    /// and one for the Guids.
    /// </summary>
    public class ListEntry
    {
        /// <summary>
        /// ID defaults to Guid.Empty until set. It should carry the EntryID of the matching Entry,
        /// so that a dropdown choice can fetch that record.
        /// </summary>
        private Guid _id;
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _text;
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
    }
}
