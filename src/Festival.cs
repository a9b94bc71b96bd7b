namespace CustomCalendar
{
    //A festival of one day; its type, e.g. "Festival" or "Holiday", picks the list it shows in
    internal class Festival
    {
        internal string name;
        internal string type;
    }//class
}//namespace
