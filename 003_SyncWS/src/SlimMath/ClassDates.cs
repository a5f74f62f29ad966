using System;
using System.Globalization;

namespace SlimMath
{
    public class ClassDates
    {
        /// <summary>
        /// The date as SQL takes it in a literal or a parameter, e.g. "2026-12-14".
        /// </summary>
        public string ConvertDateToSqlDate(DateTime MyDate)
        {
            return MyDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
