/*
 * Builds the festival list for the shown month, filtered by a festival type, as lines made of day
 * number, a tab and the festival name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace CustomCalendar
{
    public class MonthFestivalListConverter : IMultiValueConverter
    {
        private CustomCalendarDP dp = CustomCalendarDP.getInstance();
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            // Expects the type string first and the shown date second; any other count gives null.
            if (value.Length != 2)
            {
                return null;
            }//validations are impotant :-)
            
            try
            {
                string festivalType = (string)value[0];
                List<string> monthFestivals = new List<string>();
                
                DateTime activeDate = (DateTime)value[1];
                CustomMonthlyData monthData = dp.getMonthData(activeDate.Year, activeDate.Month);
                // Days 1 to 31 are asked for in every month, whatever its length.
                for (int day = 1; day <= 31; day++)
                {
                    List<Festival> dayFestivals = monthData.getFestival(day);
                    foreach (Festival festival in dayFestivals)
                    {
                        // Type matching ignores case and festivals with an empty name are left
                        // out; a festival named X on day 5 becomes "5\tX".
                        if (!String.IsNullOrEmpty(festival.name) && 0 == String.Compare(festival.type, festivalType, true))
                        {
                            monthFestivals.Add(day + "\t" + festival.name);
                        }
                    }
                }
                return monthFestivals;
            }
            catch (Exception e)
            {
                Logger.getInstance().writeLog(e);
            }
            // Any exception, including a failed cast of either value, gives null rather than a
            // partial list.
            return null;


        }//Convert       
        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
