/*
 * Serializable choice between realtime and cached data; Cache is 0, so the default value is Cache.
 */
namespace ValsaVik.Business.Library.Integration.Termene
{
    using System.Runtime.Serialization;
    using ValsaVik.Business.Library.Attributes;

    #region Termene

    #region data type

    [DataContract]
    public enum TermeneDataType
    {
        [EnumMember]
        [FieldCategory(Name = "realtime")]
        Realtime = 1,

        [EnumMember]
        [FieldCategory(Name = "cache")]
        Cache = 0
    }

    #endregion

    #endregion
}
