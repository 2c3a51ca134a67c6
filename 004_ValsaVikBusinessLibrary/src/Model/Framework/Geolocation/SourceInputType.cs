/*
 * Identifies which of two imported geolocation data sets, locations or blocks, a record came from;
 * zero means the source was not set.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Geolocation
{
    [DataContract]
    public enum SourceInputType
    {
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "MaxMind locations")]
        MaxMindLocations = 1,
        [EnumMember, FieldCategory(Name = "MaxMind blocks")]
        MaxMindBlocks = 2
    }
}
