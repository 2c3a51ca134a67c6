using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    /// <summary>
    /// Contains the conditions for filtering contractor bonds contained in contractor groups.
    /// </summary>
    [DataContract]
    public class ContractorBondPredicate : GenericPredicate
    {
        /// <summary>
        /// Gets or sets the list of contractor bonds, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<ContractorBond>> ContractorBonds { get; set; }
        /// <summary>
        /// Gets or sets the conditions for filtering contractors to which contractor bonds belong, or
        /// null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ContractorPredicate ContractorPredicate { get; set; }
        /// <summary>
        /// Gets or sets the conditions for filtering contractor groups to which contractor bonds belong, or
        /// null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ContractorGroupPredicate ContractorGroupPredicate { get; set; }
    }

    /// <summary>
    /// The contractor <em>bond</em> belongs to a contractor <em>group</em> and represents the
    /// connection of the contractor with the contractor group. The contractor bond is identified
    /// by a contractor and a contractor group.
    /// </summary>
    [DataContract]
    [DisplayName("Contractor bond")]
    [DatabaseMapping(StoredProcedure = "[Owner.Contractor].[Bond.Action]")]
    public class ContractorBond : GenericEntity
    {
        /// <summary>
        /// Gets or sets the contractor, or null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Contractor bond contractor")]
        [UndefinedValues(ConstantType.NullReference)]
        public Contractor Contractor { get; set; }
        /// <summary>
        /// Gets or sets the contractor group, or null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Contractor bond group")]
        [UndefinedValues(ConstantType.NullReference)]
        public ContractorGroup ContractorGroup { get; set; }

        /// <summary>
        /// Gets a list of natural keys whereby the calculated uniqueness of the
        /// contractor bond is managed.
        /// </summary>
        /// <returns>The <b>List</b> of natural keys whereby the calculated
        /// uniqueness of the contractor bond is managed.</returns>
        public override List<string> GetNaturalKeys()
        {
            List<string> naturalKeys = new List<string>();

            if (GenericEntity.HasValue(this.Contractor))
            {
                string code = this.Contractor.GetIdCode();

                if (GenericEntity.HasValue(this.ContractorGroup))
                {
                    naturalKeys.Add(code + this.ContractorGroup.GetIdCode());

                    if (GenericEntity.HasValue(this.ContractorGroup.ContractorSplit))
                    {
                        naturalKeys.Add(code + this.ContractorGroup.ContractorSplit.GetIdCode());
                    }
                }
            }

            return naturalKeys;
        }
    }
}
