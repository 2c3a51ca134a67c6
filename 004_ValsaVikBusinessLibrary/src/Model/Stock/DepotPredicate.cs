/*
 * Defines a depot entity and the predicate that describes depot searches, both as data contracts
 * whose members are left out of serialized output when null or default. Depot maps its scalar
 * properties to columns through DatabaseColumn attributes and names a stored procedure in
 * DatabaseMapping, while its Branch link has no column mapping of its own. GetNaturalKeys builds
 * string keys from the branch's GetIdCode result combined with the depot code or the default flag,
 * so no key exists until Branch is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    public class DepotPredicate : GenericPredicate
    {
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Codes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Names { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Descriptions { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<Common.Flags<DepotActionType>> DepotActionType { get; set; }

        /// <summary>
        /// Nullable, unlike Depot.IsDefault, so a predicate can leave this flag unset, and a null
        /// value is then omitted when serialized.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Nullable<Boolean> IsDefault { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Depot>> Depots { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Model.Framework.Owner.BranchPredicate BranchPredicate { get; set; }
    }

    [DataContract]
    [DisplayName("Depot")]
    [DatabaseMapping(StoredProcedure = "[Stock].[Depot.Action]")]
    public class Depot : GenericEntity
    {
        #region Properties
        /// <summary>
        /// Reads and writes the id field inherited through GenericEntity rather than an
        /// auto-property; Code and Version follow the same pattern with their own inherited fields.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DepotId", IsIdentity = true)]
        [DisplayName("Depot id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public Nullable<System.Guid> Id
        {
            get { return id; }

            set { id = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Depot branch")]
        [UndefinedValues(ConstantType.NullReference)]
        public Model.Framework.Owner.Branch Branch { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DepotCode")]
        [DisplayName("Depot code")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Code
        {
            get { return code; }

            set { code = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DepotName")]
        [DisplayName("Depot name")]
        [UndefinedValues(ConstantType.StringEmptyTrim)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DepotDescription")]
        [DisplayName("Depot description")]
        public string Description { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DepotActionType")]
        [DisplayName("Depot action type")]
        [UndefinedValues(ConstantType.NullReference)]
        public Common.Flags<DepotActionType> DepotActionType { get; set; }

        /// <summary>
        /// A plain Boolean, so with EmitDefaultValue set to false a depot whose IsDefault is false
        /// carries no such member in serialized output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DepotIsDefault")]
        [DisplayName("Depot is default")]
        public Boolean IsDefault { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DepotSettings")]
        [DisplayName("Depot settings")]
        public Common.KeyValue[] Settings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "DepotVersion")]
        public byte[] Version
        {
            get { return version; }
            set { version = value; }
        }
        #endregion

        #region Functions
        public override List<string> GetNaturalKeys()
        {
            var naturalKeys = new List<string>();

            // Without a branch no key is produced, even if Code is set, because every key begins
            // with the branch key.
            if (HasValue(Branch))
            {
                String branchKey = Branch.GetIdCode();
                // Code is uppercased, so for branch key "B1" the codes "main" and "Main" both give
                // "B1MAIN".
                if (!String.IsNullOrEmpty(Code))
                    naturalKeys.Add(branchKey + Code.ToUpper());
                // A default depot adds the bare branch key as a second entry; a default depot
                // coded "main" under "B1" yields ["B1MAIN", "B1"].
                if (IsDefault)
                    naturalKeys.Add(branchKey);
            }
            return naturalKeys;
        }
        #endregion
    }
}
