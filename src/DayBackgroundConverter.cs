/*
 * Turns a calendar cell's date into a half-transparent image brush taken from the month data, or a
 * transparent brush when the day has no usable image.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using System.Globalization;
namespace CustomCalendar
{
    public class DayBackgroundConverter : IValueConverter
    {
        private CustomCalendarDP dp = CustomCalendarDP.getInstance();
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A binding value that is not a DateTime throws here and ends in the transparent
                // fallback.
                DateTime activeDate = (DateTime)value;
                string imageUri = dp.getImageUri(activeDate.Year, activeDate.Month, activeDate.Day);
                // The path is checked and loaded as relative, so it resolves against the process's
                // current directory; a missing file gives the transparent brush.
                if (!string.IsNullOrEmpty(imageUri) && File.Exists(imageUri))
                {
                    ImageBrush image = new ImageBrush();
                    image.ImageSource = new BitmapImage(new Uri(imageUri, UriKind.Relative));
                    image.Opacity = 0.5;
                    string stretch = dp.getImageStretch(activeDate.Year, activeDate.Month, activeDate.Day);
                    // Only a stretch value equal to None, ignoring case, keeps the image at its
                    // own size; null, empty or any other text gives Uniform.
                    if (string.Equals("None", stretch, StringComparison.CurrentCultureIgnoreCase))
                    {
                        image.Stretch = Stretch.None;
                    }
                    else
                    {
                        image.Stretch = Stretch.Uniform;
                    }
                    return image;
                }
            }
            catch (Exception e)
            {
                Logger.getInstance().writeLog(e);
            }
            return Brushes.Transparent;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }//Convert back
    }
}
