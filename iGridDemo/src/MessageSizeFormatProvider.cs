namespace iGridDemo
{
    using System;

    /// <summary>
    /// Formats a byte count (a boxed int or long) as KB, MB or GB text; used for message sizes
    /// (Outlook View) and folder and drive sizes (Folder Size Manager).
    /// </summary>
    public class MessageSizeFormatProvider : IFormatProvider, ICustomFormatter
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
            long num = Convert.ToInt64(arg);
            // Above one billion the value is shown in GB, e.g. 2500000000 gives "2.5 GB".
            if (num > 1000000000L)
            {
                return ((((double)num) / 1000000000.0).ToString("G3") + " GB");
            }
            // Above one million the value is shown in MB, e.g. 2500000 gives "2.5 MB"; otherwise
            // integer division drops the remainder, so 999 gives "0 KB".
            if (num > 0xf4240)
            {
                return ((((double)num) / 1000000.0).ToString("G3") + " MB");
            }
            return ((num / 1000).ToString("G3") + " KB");
        }
    }
}
