/*
 * Formats a boxed DateTime as the abbreviated weekday name followed by the general short date-time
 * pattern, both in the current culture.
 */
namespace iGridDemo
{
    using System;

    public class CustomDateFormatProvider : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type service)
        {
            if (service == typeof(ICustomFormatter))
            {
                return this;
            }
            return null;
        }

        public string Format(string format, object arg, IFormatProvider provider)
        {
            // The format string is ignored, and a non-DateTime argument throws here.
            DateTime time = (DateTime) arg;
            return (string.Format("{0:ddd}", time) + " " + time.ToString("g"));
        }
    }
}
