namespace iGridDemo
{
    using System;

    /// <summary>
    /// Formats an int byte count as KB or MB text; the cast throws if arg is not a boxed int.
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
            int num = (int)arg;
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
