/*
 * Links one branch to a branch group for the Owner.Branch Bond stored procedure, and derives
 * natural keys from that pair and the group's split.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using OrderingApp.Library.Common;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    [DisplayName("Branch bond")]
    [DatabaseMapping(StoredProcedure = "[Owner.Branch].[Bond.Action]")]
    public class BranchBond : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch bond branch")]
        [UndefinedValues(ConstantType.NullReference)]
        public Branch Branch { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch bond group")]
        [UndefinedValues(ConstantType.NullReference)]
        public BranchGroup BranchGroup { get; set; }

        /// <summary>
        /// Builds the keys from the branch's id code, joined to the group's code and, when a split
        /// is present, also to the split's code. With no branch or no group the list is empty.
        /// Example: codes B1, G1 and S1 give B1G1 and B1S1.
        /// </summary>
        public override List<string> GetNaturalKeys()
        {
            List<string> keys = new List<string>();

            if (HasValue(Branch))
            {
                string key = Branch.GetIdCode();

                if (HasValue(BranchGroup))
                {
                    keys.Add(key + BranchGroup.GetIdCode());

                    if (HasValue(BranchGroup.BranchSplit))
                    {
                        keys.Add(key + BranchGroup.BranchSplit.GetIdCode());
                    }
                }
            }

            return keys;
        }
    }
}
