/*
 * Declares an attribute that maps a property to a database column: its name (several names are
 * separated by ';'), whether it is the identity, the prefix put before the columns of a nested
 * entity and the type whose columns that prefix stops at, an alias, whether results may be grouped
 * by it, and a format the column expression is written into.
 */
namespace ValsaVik.Business.Library.Attributes
{
    using System;

    #region DatabaseColumn attribute

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DatabaseColumn : Attribute
    {
        #region Properties

        public string Name { get; set; }

        public bool IsIdentity { get; set; }

        public string Prefix { get; set; }

        public Type BlockPrefix { get; set; }

        public string Alias { get; set; }

        public bool AllowGrouping { get; set; }

        public string Format { get; set; }

        #endregion

        #region Ctors

        public DatabaseColumn()
        {
        }

        public DatabaseColumn(string name)
        {
            this.Name = name;
        }

        #endregion
    }

    #endregion
}
