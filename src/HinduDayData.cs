namespace CustomCalendar
{
    //The thithis of one day, as read from the month's data file
    internal class HinduDayData
    {
        internal string primaryThithi;
        internal string secondaryThithi;
        // The secondary thithi is shown only when this is 1.
        internal int showSecondaryThithi;
    }//class
}//namespace
