using System;

namespace CysaRio.Framework.Extensions
{
    public static class DateExtensions
    {
        /// <summary>
        /// the time of a program's time zone; no program carries a time zone, so the instant is kept as it is.
        /// </summary>
        public static DateTimeOffset ToProgramTime(this DateTimeOffset value, int programId)
        {
            return value;
        }
    }
}
