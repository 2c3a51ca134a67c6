using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Integration;
using System;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    /// <summary>
    /// JaldariaSocialLogin
    /// </summary>
	[ExternalMapping("social_login/", "", "{0}={1}&")]
    [DataContract]
    [DisplayName("Jaldaria social login")]
    public class JaldariaSocialLogin : JaldariaGenericEntity
    {
		/// <summary>
		/// Social type
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("network")]
		[UndefinedValues(JaldariaSocialType.Undefined)]
		public JaldariaSocialType JaldariaSocialType { get; set; }

		/// <summary>
		/// Name
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("name")]
		[UndefinedValues(ConstantType.GuidEmpty)]		
		public String Name { get; set; }

		/// <summary>
		/// User id
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("user_id")]
		public String UserId { get; set; }

		/// <summary>
		/// Business token
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("b_token")]
		public String BusinessToken { get; set; }
    }
}
