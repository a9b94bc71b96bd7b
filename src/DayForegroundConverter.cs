/*
 * Picks the colour of a day number from two bound dates: the day in the cell and the month the
 * calendar shows.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Globalization;

namespace CustomCalendar
{
    //Converts dependent Values - (CalendarActiveDate, DayActiveDate)
    public class DayForegroundConverter : IMultiValueConverter
    {
        object IMultiValueConverter.Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                DateTime dayInCalendar = (DateTime)value[0];
                DateTime monthInCalendar = (DateTime)value[1];
                
                // Only the Month values are compared, so a Sunday of the shown month is Red, a
                // Sunday from a neighbouring month shown in the grid is LightPink, and a weekday
                // from it is LightGray.
                if (DayOfWeek.Sunday == dayInCalendar.DayOfWeek&&dayInCalendar.Month==monthInCalendar.Month)
                {
                    return Brushes.Red;
                }
                else if (DayOfWeek.Sunday == dayInCalendar.DayOfWeek&&dayInCalendar.Month!=monthInCalendar.Month)
                {
                    return Brushes.LightPink;
                }
                else if (dayInCalendar.Month != monthInCalendar.Month)
                {
                    return Brushes.LightGray;
                }
            }
            catch (Exception e)
            {
                Logger.getInstance().writeLog(e);
            }
            // Weekdays of the shown month, and any failure such as fewer than two values or a
            // value that is not a DateTime, give Black.
            return Brushes.Black;
        }//Convert
        object[] IMultiValueConverter.ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            return null;
        }//Convert back
    }//Converter class
}
