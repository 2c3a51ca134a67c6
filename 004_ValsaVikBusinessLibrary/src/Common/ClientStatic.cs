/*
 * Helpers shared by the model: the values of an enum, and a short hexadecimal hash of a text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValsaVik.Business.Library.Common
{
    public static class ClientStatic
    {
        /// <summary>
        /// Every value of the enum E, in order of value; null when E is not an enum.
        /// </summary>
        public static List<E> GetEnumValues<E>()
        {
            if (!typeof(E).IsEnum)
                return null;

            return Enum.GetValues(typeof(E)).Cast<E>().ToList();
        }

        /// <summary>
        /// Eight hexadecimal digits of a hash of the text that stays the same between runs.
        /// </summary>
        public static string HexHashCode(string value)
        {
            int hash = 0;
            unchecked
            {
                foreach (char c in value)
                    hash = hash * 31 + c;
            }
            return hash.ToString("X8");
        }
    }
}
