/*
 * A split of post groups; its type tells where the posts of its groups are shown.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    [DisplayName("Post split")]
    public class PostSplit : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Post split type")]
        public SplitPostType? SplitPostType { get; set; }
    }
}
