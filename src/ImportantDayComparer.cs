using System.Collections.Generic;

namespace CustomCalendar
{
    //Orders personal important days by date
    internal class ImportantDayComparer : IComparer<ImportantDay>
    {
        public int Compare(ImportantDay x, ImportantDay y)
        {
            // Earlier dates sort first; equal dates compare as equal.
            return x.eventDate.CompareTo(y.eventDate);
        }//Compare
    }//class
}//namespace
