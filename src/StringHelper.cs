/*
 * Small string cuts used by the dialog: the left or right end, and the text between two marks.
 */
using System;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string Left(string s, int n)
        {
            return s.Length <= n ? s : s.Substring(0, n);
        }

        public static string Right(string s, int n)
        {
            return s.Length <= n ? s : s.Substring(s.Length - n);
        }

        public static string GetBetween(string source, string start, string end)
        {
            int i = source.IndexOf(start, StringComparison.Ordinal);
            if (i < 0) return "";
            i += start.Length;
            int j = source.IndexOf(end, i, StringComparison.Ordinal);
            return j < 0 ? "" : source.Substring(i, j - i);
        }
    }
}
