using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string tag) => Console.WriteLine($"{tag} {message}");
    }

    public static class StringHelper
    {
        /// <summary>
        /// This returns fewer characters when text is shorter than length. Null text throws.
        /// </summary>
        public static string Left(string text, int length) => text.Substring(0, Math.Min(length, text.Length));

        /// <summary>
        /// A length beyond the text gives the whole text.
        /// </summary>
        public static string Right(string text, int length) => text.Substring(Math.Max(0, text.Length - length));

        /// <summary>The text between the first start and the end that follows it, or "" when either is missing.</summary>
        public static string GetBetween(string text, string start, string end)
        {
            var From = text.IndexOf(start);
            if (From < 0) return "";
            From += start.Length;
            // The search for end starts after start, so GetBetween("a[b]c", "[", "]") gives "b".
            var To = text.IndexOf(end, From);
            return To < 0 ? "" : text.Substring(From, To - From);
        }
    }
}

namespace Obsalin.Shared { }
