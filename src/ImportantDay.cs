using System;

namespace CustomCalendar
{
    //One personal important day; public, with a parameterless constructor, for XmlSerializer and the grid
    public class ImportantDay
    {
        public DateTime eventDate { get; set; }
        public string eventName { get; set; }
    }//class
}//namespace
