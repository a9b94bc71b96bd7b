/*
 * Produces the list of thithi names shown in a day cell, reading that day's HinduDayData through
 * the shared month cache.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Data;

namespace CustomCalendar
{
    //Retrieves the thithi data for a given Gregorian Year, Month, Day
    public class HinduDataConverter : IMultiValueConverter
    {
        private CustomCalendarDP dp = CustomCalendarDP.getInstance();
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            
            // Created before the try so the binding always gets a collection, empty when there is
            // no data or reading fails.
            ObservableCollection<String> thithiColl = new ObservableCollection<String>();
            try
            {
                // Only the first bound value is read.
                DateTime dayInCalendar = (DateTime)values[0];
                HinduDayData thithi = dp.getHinduData(dayInCalendar.Year, dayInCalendar.Month, dayInCalendar.Day);
                if (null != thithi)
                {
                    thithiColl.Add(thithi.primaryThithi);
                    // The secondary thithi is added only when the flag is exactly 1; 0, 2 or any
                    // other value shows just the primary one.
                    if (1 == thithi.showSecondaryThithi)
                    {
                        thithiColl.Add(thithi.secondaryThithi);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.getInstance().writeLog(e);
            }
            return thithiColl;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }//Convert back
    }//Converter class
}
