using System;

namespace TTT
{
    public static class StringHelper
    {
        /// <summary>
        /// Removes one trailing suffix: "1; 2; " with "; " gives "1; 2". A text without it is
        /// returned unchanged.
        /// </summary>
        public static string TrimEnd(string text, string suffix)
        {
            if (text.EndsWith(suffix, StringComparison.Ordinal))
            {
                return text.Substring(0, text.Length - suffix.Length);
            }
            return text;
        }

        /// <summary>
        /// Returns the fallback when the value is null or empty, e.g. a file dialog that was
        /// cancelled.
        /// </summary>
        public static string isEmpty(string value, string fallback)
        {
            return string.IsNullOrEmpty(value) ? fallback : value;
        }
    }
}
