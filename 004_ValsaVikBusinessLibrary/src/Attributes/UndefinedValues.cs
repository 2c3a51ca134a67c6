/*
 * Declares an attribute that lists which values of a property count as undefined, grouped in a
 * dictionary keyed by the kind of constant that supplied them. Explicit values passed to either
 * constructor are stored under ConstantType.None. Each flag bit set in the ConstantType argument
 * adds one fixed value under its own key.
 */
namespace ValsaVik.Business.Library.Attributes
{
    using System;
    using System.Collections.Generic;

    #region UndefinedValues attribute

    /// <summary>
    /// Only properties can carry this attribute, and since AllowMultiple is left at its default, at
    /// most one per property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class UndefinedValues : Attribute
    {
        #region Variables

        /// <summary>
        /// Keyed by ConstantType, so each group appears at most once; Dictionary.Add throws if a
        /// key is added twice.
        /// </summary>
        private readonly Dictionary<ConstantType, object[]> values = new Dictionary<ConstantType, object[]>();

        #endregion

        #region Properties

        public Dictionary<ConstantType, object[]> Values { get { return this.values; } }

        public ConstantType ConstantType { get; private set; }

        #endregion

        #region Ctors

        public UndefinedValues(params object[] values)
        {
            // A null params array, as from passing a single null argument, leaves None out; a call
            // with no values still stores an empty array under None.
            if (values != null) 
                this.values.Add(ConstantType.None, values);
        }

        /// <summary>
        /// Chaining to the first constructor stores the explicit values before the flag checks run.
        /// </summary>
        public UndefinedValues(ConstantType constantType, params object[] values) : this(values)
        {
            this.ConstantType = constantType;

            // Each bit is tested on its own; for example NullReference | GuidEmpty (0x11) adds one
            // array holding null and another holding Guid.Empty.
            if ((this.ConstantType & ConstantType.NullReference) == ConstantType.NullReference) 
                this.Values.Add(ConstantType.NullReference, new object[1]);

            // StringEmpty, StringEmptyTrim and StringEmptyTrimEnd all store string.Empty, so only
            // the key tells them apart.
            if ((this.ConstantType & ConstantType.StringEmpty) == ConstantType.StringEmpty) 
                this.Values.Add(ConstantType.StringEmpty, new object[1] { string.Empty });

            if ((this.ConstantType & ConstantType.StringEmptyTrim) == ConstantType.StringEmptyTrim) 
                this.Values.Add(ConstantType.StringEmptyTrim, new object[1] { string.Empty });

            if ((this.ConstantType & ConstantType.StringEmptyTrimEnd) == ConstantType.StringEmptyTrimEnd) 
                this.Values.Add(ConstantType.StringEmptyTrimEnd, new object[1] { string.Empty });

            if ((this.ConstantType & ConstantType.GuidEmpty) == ConstantType.GuidEmpty) 
                this.Values.Add(ConstantType.GuidEmpty, new object[1] { Guid.Empty });

            if ((this.ConstantType & ConstantType.IntEmpty) == ConstantType.IntEmpty) 
                this.Values.Add(ConstantType.IntEmpty, new object[1] { 0 });
        }

        #endregion
    }

    #endregion
}
