/*
 * Contract for the Jaldaria user_login call. It sends the email under "mail" and the password
 * under "pass", on top of the inherited base fields.
 */
using ValsaVik.Business.Library.Attributes;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    [DataContract]
    [DisplayName("Jaldaria login")]
    [ExternalMapping("user_login/", "", "{0}={1}&")]
    public class JaldariaLogin : JaldariaGenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("mail")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Email { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("pass")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Password { get; set; }
    }
}
