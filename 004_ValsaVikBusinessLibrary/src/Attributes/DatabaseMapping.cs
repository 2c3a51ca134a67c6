/*
 * Declares an attribute that maps a class to the stored procedure and the table it is kept in, and
 * whether it is left out of indexing.
 */
namespace ValsaVik.Business.Library.Attributes
{
    using System;

    #region DatabaseMapping attribute

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DatabaseMapping : Attribute
    {
        #region Properties

        public string StoredProcedure { get; set; }

        public string Table { get; set; }

        public bool DisableIndexing { get; set; }

        #endregion
    }

    #endregion
}
