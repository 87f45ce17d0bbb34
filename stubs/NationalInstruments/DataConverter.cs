// Stand-in for the National Instruments Measurement Studio DataConverter (a commercial UI library
// that can't be had here). Written from the TORMENEX callers: a DateTime is kept on a graph axis as
// the number of seconds since 0001-01-01 00:00:00, and turned back the same way.
using System;

namespace NationalInstruments
{
    public static class DataConverter
    {
        public static object Convert(object value, Type conversionType)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            if (conversionType == typeof(DateTime))
            {
                if (value is DateTime)
                    return value;
                return ToDateTime(System.Convert.ToDouble(value));
            }
            if (value is DateTime dt)
                return System.Convert.ChangeType(ToDouble(dt), conversionType);
            return System.Convert.ChangeType(value, conversionType);
        }

        internal static double ToDouble(DateTime value)
        {
            return value.Ticks / (double)TimeSpan.TicksPerSecond;
        }

        internal static DateTime ToDateTime(double seconds)
        {
            double ticks = Math.Round(seconds * TimeSpan.TicksPerSecond);
            if (double.IsNaN(ticks) || ticks <= DateTime.MinValue.Ticks)
                return DateTime.MinValue;
            if (ticks >= DateTime.MaxValue.Ticks)
                return DateTime.MaxValue;
            return new DateTime((long)ticks);
        }
    }
}
