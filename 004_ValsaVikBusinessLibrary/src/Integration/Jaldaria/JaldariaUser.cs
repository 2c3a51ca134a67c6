using ValsaVik.Business.Library.Attributes;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    /// <summary>
    /// Contract for the Jaldaria user_data call, which carries a user's profile fields, credentials
    /// and discount card.
    /// </summary>
    [DataContract]
    [DisplayName("Jaldaria user")]
    [ExternalMapping("user_data/", "", "{0}={1}&")]
    public class JaldariaUser : JaldariaGenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("name")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Name { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("city")]
        [UndefinedValues(ConstantType.IntEmpty)]
        public int City { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("phone")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Phone { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("mail")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Email { get; set; }
        /// <summary>
        /// DiscountCard has no UndefinedValues attribute, unlike the other members of this class.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("DiscountCard")]
        public string DiscountCard { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("pass")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Password { get; set; }
        /// <summary>
        /// Uses the capitalised external name "Uid", the same one as
        /// JaldariaCombineCards.CombinedUid.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("Uid")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Uid { get; set; }
    }
}
