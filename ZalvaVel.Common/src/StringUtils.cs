/*
 * Strips all carriage returns and line feeds from a string. Null or whitespace-only input yields
 * an empty string.
 */
using System;

namespace ZalvaVel.Common
{
   public static class StringUtils
    {
        public static string RemoveEnter(this string str)
        {
            if (string.IsNullOrWhiteSpace(str))
                return string.Empty;
            str=str.Replace("\r", "");
            str = str.Replace("\n", "");
            return str;
        }
    }
}
