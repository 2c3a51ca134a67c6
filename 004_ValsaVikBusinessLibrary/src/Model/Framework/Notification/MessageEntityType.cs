/*
 * Kind of record a notification message points to, each member pairing a readable name with a Key
 * naming the identifier field of that record.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Notification
{
    [DataContract]
    public enum MessageEntityType
    {
        /// <summary>
        /// No Key is given here, unlike the other members.
        /// </summary>
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "branch", Key = "branchId")]
        Branch = 1,
        [EnumMember, FieldCategory(Name = "post", Key = "postId")]
        Post = 2,
        [EnumMember, FieldCategory(Name = "article", Key = "productId")]
        Article = 3,
        [EnumMember, FieldCategory(Name = "document", Key = "documentId")]
        Document = 4,
    }
}
