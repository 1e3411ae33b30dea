/*
 * Extension helpers that convert values without throwing on null or unparseable input.
 */
using System;

namespace Calsarex.Framework
{
    public static class Extensions
    {
        public static string ToStr(this object value)
        {
            return value == null ? "" : value.ToString();
        }
        public static bool IsNotEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }
        public static DateTime ToDateTime(this string value)
        {
            DateTime date;
            // Null or unparseable text, such as "abc", returns DateTime.MinValue, which callers
            // must treat as no date.
            return DateTime.TryParse(value, out date) ? date : DateTime.MinValue;
        }
    }
}
