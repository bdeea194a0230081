/*
 * Lets a CData stand in for a string in common calls. Each extension forwards to the same-named
 * string method on the wrapped Value and returns that method's result, so the CData itself is
 * never changed and Replace, Trim, Remove and the others hand back new strings. Each one
 * dereferences element.Value, so a null CData, or a CData whose Value is null, throws
 * NullReferenceException instead of returning a default.
 */
using System;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Comm.Library.XML
{
    public static class CDataExtensions
    {
        public static string[] Split(this CData element, params char[] separator)
        {
            return element.Value.Split(separator);
        }

        public static int IndexOf(this CData element, char value)
        {
            return element.Value.IndexOf(value);
        }

        /// <summary>
        /// Forwards to the culture-sensitive string overload, as LastIndexOf(string), StartsWith
        /// and CompareTo below also do; the char overloads compare ordinally.
        /// </summary>
        public static int IndexOf(this CData element, string value)
        {
            return element.Value.IndexOf(value);
        }

        public static int LastIndexOf(this CData element, string value)
        {
            return element.Value.LastIndexOf(value);
        }

        public static int LastIndexOf(this CData element, char value)
        {
            return element.Value.LastIndexOf(value);
        }

        public static string Substring(this CData element, int startIndex, int length)
        {
            return element.Value.Substring(startIndex, length);
        }

        public static bool StartsWith(this CData element, string value)
        {
            return element.Value.StartsWith(value);
        }

        /// <summary>
        /// Lowercases with the current culture's rules.
        /// </summary>
        public static string ToLower(this CData element)
        {
            return element.Value.ToLower();
        }

        public static string Replace(this CData element, char oldChar, char newChar)
        {
            return element.Value.Replace(oldChar, newChar);
        }

        public static string Replace(this CData element, string oldValue, string newValue)
        {
            return element.Value.Replace(oldValue, newValue);
        }

        /// <summary>
        /// Gives the same count as the CData.Length property, e.g. 3 for a Value of "abc".
        /// </summary>
        public static int GetLength(this CData element)
        {
            return element.Value.Length;
        }

        public static bool Contains(this CData element, string value)
        {
            return element.Value.Contains(value);
        }
        
        public static string Trim(this CData element)
        {
            return element.Value.Trim();
        }

        public static string Remove(this CData element, int startIndex)
        {
            return element.Value.Remove(startIndex);
        }

        public static string TrimEnd(this CData element, params char[] trimChars)
        {
            return element.Value.TrimEnd(trimChars);
        }

        public static int CompareTo(this CData element, string value)
        {
            return element.Value.CompareTo(value);
        }
    }
}
