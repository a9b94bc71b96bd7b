using System.Windows;

namespace CustomCalendar
{
    public partial class App : Application
    {
    }//class
}//namespace
