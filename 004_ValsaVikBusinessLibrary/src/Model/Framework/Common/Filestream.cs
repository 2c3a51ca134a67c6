/*
 * A stored file, such as an image of an article, branch or post, reached by its url.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Common
{
    [DataContract]
    [DisplayName("Filestream")]
    public class Filestream : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Filestream url")]
        public string Url { get; set; }
    }
}
