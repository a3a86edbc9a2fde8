/*
 * One saved record; XmlSerializer writes each public property as an element.
 */
using System;

namespace MVVM.Model
{
    public class Entry
    {
        public Guid EntryID { get; set; }
        public DateTime EntryDate { get; set; }
        public string Note { get; set; }
        public double Amount { get; set; }
    }
}
