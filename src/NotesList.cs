using System.Collections.Generic;

namespace CustomCalendar
{
    //The notes the user keeps for one day, one note a string
    internal class NotesList : List<string>
    {
    }//class
}//namespace
