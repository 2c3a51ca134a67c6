/*
 * Base contract for every Jaldaria entity. It supplies the shared id field and the error and
 * result fields.
 */
using ValsaVik.Business.Library.Attributes;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    [DataContract]
    [DisplayName("Jaldaria generic entity")]
    public class JaldariaGenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("id")]
        [UndefinedValues(ConstantType.StringEmpty)]
        public string Id { get; set; }
        /// <summary>
        /// Error and Result are the only references here that pass a second argument, true, to
        /// ExternalReference.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("error", true)]
        public string Error { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("result", true)]
        public string Result { get; set; }
    }
}
