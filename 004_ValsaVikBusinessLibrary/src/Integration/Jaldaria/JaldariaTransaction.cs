using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    /// <summary>
    /// JaldariaTransaction
    /// </summary>
    [DataContract]
    [DisplayName("Jaldaria transaction")]
    public class JaldariaTransaction
    {
        /// <summary>
        /// Amount
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Order id
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int OrderId { get; set; }

        /// <summary>
        /// Currency code
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public CurrencyCode CurrencyCode { get; set; }

        /// <summary>
        /// Language code
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public LanguageCode LanguageCode { get; set; }

        /// <summary>
        /// Country code
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public CountryCode CountryCode { get; set; }

        /// <summary>
        /// Url
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Url { get; set; }

        /// <summary>
        /// Transaction data
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public System.Collections.Generic.List<KeyValue> Data { get; set; }
    }
}
