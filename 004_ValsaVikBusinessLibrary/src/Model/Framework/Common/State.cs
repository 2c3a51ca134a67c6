/*
 * The state of an entity: whether it is active.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Common
{
    [DataContract]
    [DisplayName("State")]
    public class State
    {
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("State is active")]
        public bool? IsActive { get; set; }
    }
}
