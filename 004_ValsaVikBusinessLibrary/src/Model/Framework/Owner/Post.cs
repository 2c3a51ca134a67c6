/*
 * A post, such as a news item or a slide of the home page, with its titles per culture, its image
 * and the post groups it belongs to.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Common;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    [DisplayName("Post")]
    public class Post : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Post titles")]
        public KeyValue[] Titles { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Post deleted on")]
        public DateTimeOffset? DeletedOn
        {
            get { return deletedOn; }
            set { deletedOn = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Post groups")]
        public List<PostGroup> PostGroups { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Post filestream")]
        public Filestream Filestream { get; set; }
    }
}
