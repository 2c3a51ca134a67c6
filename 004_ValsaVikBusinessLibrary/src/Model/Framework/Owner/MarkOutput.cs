/*
 * Bundles a generic Mark result with its branches, posts and articles into one data contract; any
 * member left null is omitted when serialized.
 */
using ValsaVik.Business.Library.DataAccess;
using ValsaVik.Business.Library.Model.Stock;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public class MarkOutput
    {
        [DataMember(EmitDefaultValue = false)]
        public GenericOutput<Mark> GenericOutput { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<Branch> Branches { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<Post> Posts { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<Article> Articles { get; set; }
    }
}
