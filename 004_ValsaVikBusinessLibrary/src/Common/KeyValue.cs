/*
 * A key with its text value; arrays of them hold an entity's names per culture, descriptions and
 * settings. Find picks the entry with a given key out of such an array.
 */
using System;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Common
{
    [DataContract]
    public class KeyValue
    {
        #region Properties

        [DataMember(EmitDefaultValue = false)]
        public string Key { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Value { get; set; }

        #endregion

        #region Constructors

        public KeyValue()
        {
        }

        public KeyValue(string key, string value)
        {
            Key = key;
            Value = value;
        }

        #endregion

        #region Functions

        /// <summary>
        /// The first entry whose key equals the given one, or null when there is none or no array.
        /// </summary>
        public static KeyValue Find(KeyValue[] values, string key)
        {
            return values == null ? null : Array.Find(values, item => item != null && item.Key == key);
        }

        #endregion
    }
}
