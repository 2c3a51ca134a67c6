/*
 * Serializable record actions and sort directions, each member tagged in one attribute list with
 * EnumMember and a lowercase FieldCategory name.
 */
namespace ValsaVik.Business.Library.Model
{
    using System.Runtime.Serialization;
    using ValsaVik.Business.Library.Attributes;

    #region EntityActionType

    [DataContract]
    public enum EntityActionType
    {
        [EnumMember, FieldCategory(Name = "none")]
        None = 0,

        [EnumMember, FieldCategory(Name = "create")]
        Create = 1,

        [EnumMember, FieldCategory(Name = "update")]
        Update = 2,

        [EnumMember, FieldCategory(Name = "delete")]
        Delete = 3,

        /// <summary>
        /// Save is its own value 4, not Create combined with Update, since the enum is not marked
        /// with Flags.
        /// </summary>
        [EnumMember, FieldCategory(Name = "save")]
        Save = 4
    }

    #endregion

    #region SortType

    /// <summary>
    /// Ascending is 0, so an unset SortType equals Ascending.
    /// </summary>
    [DataContract]
    public enum SortType
    {
        [EnumMember, FieldCategory(Name = "ascending")]
        Ascending = 0,

        [EnumMember, FieldCategory(Name = "descending")]
        Descending = 1
    }

    #endregion
}
