/*
 * Holds one record with an identifier, date, note and amount, each kept in a private field behind
 * a get/set property that does no checking.
 */
using System;

namespace Model
{
    public class Entry
    {
        private Guid _guid;
        public Guid EntryID
        {
            get { return _guid; }
            set { _guid = value; }
        }

        private DateTime _entryDate;
        public DateTime EntryDate
        {
            get { return _entryDate; }
            set { _entryDate = value; }
        }

        private string _note;
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        /// <summary>
        /// As a double, a decimal amount may not be stored exactly.
        /// </summary>
        private double _amount;
        public double Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
    }
}
