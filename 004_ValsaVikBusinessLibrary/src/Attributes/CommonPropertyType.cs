/*
 * Serializable enum of common property kinds; Culture is its only member.
 */
namespace ValsaVik.Business.Library.Attributes
{
    using System.Runtime.Serialization;

    #region CommonPropertyType

    [DataContract]
    public enum CommonPropertyType
    {
        [EnumMember]
        Culture = 0
    }

    #endregion
}
