/*
 * Request/response contract for the Jaldaria combine_cards call. It inherits Id, Error and Result,
 * and adds the user, card and phone fields. Each property is tied to an external field name
 * through ExternalReference.
 */
using ValsaVik.Business.Library.Attributes;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    [DataContract]
    [DisplayName("Jaldaria Cards Combine")]
    [ExternalMapping("combine_cards/", "", "{0}={1}&")]
    public class JaldariaCombineCards : JaldariaGenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("userid")]
        [UndefinedValues(ConstantType.StringEmpty)]
        public string UserId { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("uid")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Uid { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("card")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Card { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("phone")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Phone { get; set; }
        /// <summary>
        /// Maps to "Uid" with a capital U, while the Uid property above maps to lowercase "uid".
        /// The two external names differ only by case.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("Uid")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string CombinedUid { get; set; }
    }
}
