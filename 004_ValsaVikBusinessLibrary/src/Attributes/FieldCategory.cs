/*
 * Declares an attribute that describes an enum member: its name, a description (which may be a
 * format string), the permission group it belongs to, the type of value it stands for and a key.
 */
namespace ValsaVik.Business.Library.Attributes
{
    using System;

    #region FieldCategory attribute

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class FieldCategory : Attribute
    {
        #region Properties

        public string Name { get; set; }

        public string Description { get; set; }

        public FieldCategoryType FieldCategoryType { get; set; }

        public Type Type { get; set; }

        public string Key { get; set; }

        #endregion
    }

    #endregion
}
