/*
 * Carries a payment_data/ request made of a lang value and a KeyValue array, with each mapped
 * member written as {0}={1}&.
 */
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    /// <summary>
    /// JaldariaLanguageType.Undefined is listed as an undefined value for lang. KeyValues has no
    /// ExternalReference, so it has no external name of its own.
    /// </summary>
    [ExternalMapping("payment_data/", "", "{0}={1}&")]
    [DataContract]
    [DisplayName("Jaldaria payment")]
    public class JaldariaPayment : JaldariaGenericEntity
    {
		/// <summary>
		/// Language type
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("lang")]
		[UndefinedValues(new object[] { JaldariaLanguageType.Undefined })]
		public JaldariaLanguageType JaldariaLanguageType { get; set; }

		/// <summary>
		/// Key values
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public KeyValue[] KeyValues { get; set; }
    }
}
