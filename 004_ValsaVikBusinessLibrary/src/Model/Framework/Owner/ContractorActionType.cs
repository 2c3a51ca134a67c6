/*
 * Whether a contractor is an individual or a legal entity, with zero meaning not yet classified.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum ContractorActionType
    {
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "individual")]
        Individual = 1,
        [EnumMember, FieldCategory(Name = "legal")]
        Legal = 2
    }
}
