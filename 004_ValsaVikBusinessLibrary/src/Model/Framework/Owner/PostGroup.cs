/*
 * A group of posts within a post split, with its settings.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    /// <summary>
    /// Every member below is left out of the serialized form while it is null, since
    /// EmitDefaultValue is off.
    /// </summary>
    [DataContract]
    [DisplayName("Post group")]
    public class PostGroup : GenericEntity
    {
        /// <summary>
        /// The owning split, serialized as a nested object with its own members rather than as an
        /// id alone.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Post group split")]
        public PostSplit PostSplit { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Post group settings")]
        public KeyValue[] Settings { get; set; }
    }
}
