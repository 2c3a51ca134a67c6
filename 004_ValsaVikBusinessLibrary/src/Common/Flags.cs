/*
 * Holds one value of a flags enum E and exposes it both as an int (Number) and as a 128-character
 * binary string (Line), both derived from Enumerator whenever it is non-default. Every mutating
 * method builds a new integer and passes it to SetEnumerator, so after any change Enumerator is
 * the one value the other views follow. Membership tests and GetValues read Number, so they see
 * the stored number whenever Enumerator is default.
 */
using ValsaVik.Business.Library.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace ValsaVik.Business.Library.Common
{
    [DataContract()]
    [DisplayName("Flags")]
    public class Flags<E>
    {
        public Flags()
        {
            // Only when Enumerator is default does this rebuild it, preferring Number and falling
            // back to Line when Number is not positive.
            if (Enumerator.Equals(default(E)))
            {
                if (Number > 0)
                {
                    SetEnumerator(Number);
                }
                else
                {
                    if (!String.IsNullOrEmpty(Line))
                    {
                        SetEnumerator(Line);
                    }
                }
            }
        }

        /// <summary>
        /// Backing values for the setters; the getters overwrite them from Enumerator whenever
        /// Enumerator is non-default.
        /// </summary>
        private int number;
        private String line;

        public Flags(E enumerator)
        {
            Enumerator = enumerator;
        }

        public Flags(IEnumerable<E> enumerators)
        {
            SetValues(enumerators);
        }

        public Flags(int enumerator)
        {
            SetEnumerator(enumerator);
        }

        public Flags(String enumerator)
        {
            SetEnumerator(enumerator);
        }

        [DataMember(EmitDefaultValue = false)]
        public Boolean IsExact { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public E Enumerator { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Number
        {
            get
            {
                // A default (zero) Enumerator leaves the stored number untouched, so a value
                // assigned through the setter is what gets returned.
                if (!Enumerator.Equals(default(E)))
                {
                    number = Convert.ToInt32(Enumerator);
                }
                return number;
            }
            set
            {
                number = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public String Line
        {
            get
            {
                if (!Enumerator.Equals(default(E)))
                {
                    // For example, Enumerator 5 becomes "101", which is then padded to 125 zeros
                    // followed by "101".
                    line = Convert.ToString(Convert.ToInt32(Enumerator), 2);
                }
                // A null or empty line is returned unpadded.
                if (!String.IsNullOrEmpty(line) && (line.Length != 128))
                {
                    line = line.PadLeft(128, '0');
                }
                return line;
            }
            set
            {
                line = value;
            }
        }

        public Boolean HasValue(E enumerator)
        {
            int eValue = Convert.ToInt32(enumerator);
            // Every bit of the value must be set: with Number 5, value 4 gives 4 == 4 and is true,
            // while value 6 gives 4 != 6 and is false. A zero-valued member is always reported
            // present.
            return (Number & eValue) == eValue;
        }

        public Boolean HasValues(IEnumerable<E> enumerators)
        {
            // True as soon as any one value is present; an empty sequence gives false.
            Boolean hasValue = false;
            foreach (E enumerator in enumerators)
            {
                hasValue = HasValue(enumerator);
                if (hasValue)
                {
                    break;
                }
            }
            return hasValue;
        }

        public List<E> GetValues()
        {
            List<E> values = new List<E>();
            // Composite members and a zero member are listed too whenever all their bits are set.
            List<E> enumerators = ClientStatic.GetEnumValues<E>();
            if (enumerators != null)
            {
                foreach (E enumerator in enumerators)
                {
                    if (HasValue(enumerator))
                    {
                        values.Add(enumerator);
                    }
                }
            }
            return values;
        }

        public void SetValues(IEnumerable<E> enumerators)
        {
            int nValue = 0;
            foreach (E enumerator in enumerators)
            {
                // OR-ing means duplicates or overlapping values change nothing.
                nValue = nValue | Convert.ToInt32(enumerator);
            }
            SetEnumerator(nValue);
        }

        public void AddValues(IEnumerable<E> enumerators)
        {
            int nValue = Number;
            foreach (E enumerator in enumerators)
            {
                if (!HasValue(enumerator))
                {
                    nValue = nValue | Convert.ToInt32(enumerator);
                }
            }
            SetEnumerator(nValue);
        }

        public void AddValue(E enumerator)
        {
            AddValues(new List<E>() { enumerator });
        }

        public void RemoveValues(IEnumerable<E> enumerators)
        {
            int nValue = Number;
            foreach (E enumerator in enumerators)
            {
                if (HasValue(enumerator))
                {
                    // HasValue has just confirmed that all of these bits are set; AND NOT clears
                    // them and keeps them clear when a value repeats or shares bits.
                    nValue = nValue & ~Convert.ToInt32(enumerator);
                }
            }
            SetEnumerator(nValue);
        }

        public void RemoveValue(E enumerator)
        {
            RemoveValues(new List<E>() { enumerator });
        }

        public static Flags<E> SetAllValues()
        {
            // ORs every defined member into one value.
            return new Flags<E>(ClientStatic.GetEnumValues<E>());
        }

        private void SetEnumerator(int enumerator)
        {
            // Enum.ToObject also accepts combinations that have no named member.
            Enumerator = (E)Enum.ToObject(typeof(E), enumerator);
            number = enumerator;
            line = null;
        }

        private void SetEnumerator(String enumerator)
        {
            // An empty string, or one with any character other than 0 or 1, leaves Enumerator
            // unchanged.
            if (Regex.IsMatch(enumerator, "^[01]+$"))
            {
                Enumerator = (E)Enum.ToObject(typeof(E), Convert.ToInt32(enumerator, 2));
            }
        }
    }
}
