/*
 * Contract for the Jaldaria user_address call. It holds one address, linked to a user by UserId,
 * as string fields for city, street, house, apartment, access, floor and code, plus a "del" field.
 */
using ValsaVik.Business.Library.Attributes;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    [DataContract]
    [DisplayName("Jaldaria user address")]
    [ExternalMapping("user_address/", "", "{0}={1}&")]
    public class JaldariaUserAddress : JaldariaGenericEntity
    {
        /// <summary>
        /// Maps to "user_id" with an underscore, while JaldariaCombineCards uses "userid". It is
        /// the only member of this class with an UndefinedValues attribute.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("user_id")]
        [UndefinedValues(ConstantType.StringEmpty)]
        public string UserId { get; set; }
        /// <summary>
        /// A string here, while JaldariaUser.City is an int, so the two classes cannot share a
        /// value without a conversion.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("city")]
        public string City { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("phone")]
        public string Phone { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("name")]
        public string Name { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("street")]
        public string Street { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("house")]
        public string House { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("apartment")]
        public string Apartment { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("access")]
        public string Access { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("floor")]
        public string Floor { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("code")]
        public string Code { get; set; }
        /// <summary>
        /// The external name is "del", not the property name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("del")]
        public string Delete { get; set; }
    }
}
