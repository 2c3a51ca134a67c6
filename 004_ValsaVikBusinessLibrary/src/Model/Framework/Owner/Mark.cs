/*
 * A mark a person puts on a branch, a post or an article.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    [DisplayName("Mark")]
    public class Mark : GenericEntity
    {
    }
}
