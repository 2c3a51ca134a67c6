/*
 * A group of branches within a branch split, for example a city, with its names, settings and
 * place in the order of groups.
 */
using System;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Common;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    [DisplayName("Branch group")]
    public class BranchGroup : GenericEntity
    {
        /// <summary>
        /// Same pattern as the other entities: hides any inherited Id with a nullable Guid stored
        /// in the inherited id field.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch group id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public new Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// The split this group sits in; the split's type tells whether its groups are cities or
        /// services.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch group split")]
        public BranchSplit BranchSplit { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch group code")]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch group names")]
        public KeyValue[] Names { get; set; }

        /// <summary>
        /// Settings use the same key/value form as Names, so KeyValue.Find reads one by key.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch group settings")]
        public KeyValue[] Settings { get; set; }

        /// <summary>
        /// Nullable position among the groups: null is left out of serialized output, but 0 is
        /// still written, since only the default null is skipped.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch group index")]
        public int? Index { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch group filestream")]
        public Filestream Filestream { get; set; }
    }
}
