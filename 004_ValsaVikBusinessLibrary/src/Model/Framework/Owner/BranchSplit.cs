/*
 * A split of branch groups; its type tells whether its groups are cities or services.
 */
using System;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    [DisplayName("Branch split")]
    public class BranchSplit : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch split id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public new Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch split type")]
        public SplitBranchType? SplitBranchType { get; set; }
    }
}
