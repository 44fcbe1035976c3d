/*
 * Extension that splits identifier-style strings into words by inserting spaces at case and letter
 * boundaries, optionally lower-casing the result.
 */
using System;
using System.Text.RegularExpressions;
using static System.String;

namespace LANBERO.UI.Common.Extensions
{
    public static class StringExtensions
    {
        public static string SplitByUpperCase(this string s, bool toLowercase = false)
        {
            // Null, whitespace-only and the literal "Blank" all return an empty string.
            if (IsNullOrWhiteSpace(s) || s == "Blank") return Empty;
            // The three boundaries are an uppercase run before a capitalised word, a non-uppercase
            // character before a capital, and a letter before a non-letter, so "HTTPServerError"
            // becomes "HTTP Server Error" and "Item2Name" becomes "Item 2 Name".
            var r = new Regex(@"
                (?<=[A-Z])(?=[A-Z][a-z]) |
                 (?<=[^A-Z])(?=[A-Z]) |
                 (?<=[A-Za-z])(?=[^A-Za-z])", RegexOptions.IgnorePatternWhitespace);
            if (toLowercase)
                return r.Replace(s, " ").ToLower();

            return r.Replace(s, " ");
        }
    }
}
