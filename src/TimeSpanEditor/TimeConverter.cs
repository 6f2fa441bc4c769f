/*
 * Converts TimeSpan values to 12-hour clock text for WPF bindings and parses such text back;
 * unhandled input returns Binding.DoNothing, leaving the bound value unchanged.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace TimeSpanEditor
{
    public class TimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A TimeSpan of 14:30 becomes ticks past midnight, formatted as 2:30 PM.
            if (value is TimeSpan) return new DateTime(((TimeSpan)value).Ticks).ToString("h:mm tt", CultureInfo.InvariantCulture);
            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                string[] time;
                int input;

                // Splitting on space and colon turns "2:30 PM" into ["2","30","PM"].
                time = value.ToString().Split(' ', ':');

                if (time.Length >= 2 && int.TryParse(time[0], out input) && int.TryParse(time[1], out input))
                {
                    // PM below 12 adds 12 (2 PM gives 14); AM at 12 or above subtracts 12 (12 AM
                    // gives 0).
                    if (time.Length > 2 && time[2].ToUpper() == "PM" && int.Parse(time[0]) < 12)
                        return new TimeSpan(int.Parse(time[0]) + 12, int.Parse(time[1]), 0);
                    if (time.Length > 2 && time[2].ToUpper() == "AM" && int.Parse(time[0]) >= 12)
                        return new TimeSpan(int.Parse(time[0]) - 12, int.Parse(time[1]), 0);

                    return new TimeSpan(int.Parse(time[0]), int.Parse(time[1]), 0);
                }
            }

            return Binding.DoNothing;
        }
    }
}
