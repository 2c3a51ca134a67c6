using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    /// <summary>
    /// Contains the conditions for filtering collections of contractor splits.
    /// </summary>
    [DataContract]
    public class ContractorSplitPredicate : GenericPredicate
    {
        /// <summary>
        /// Gets or sets the codes, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Codes { get; set; }
        /// <summary>
        /// Gets or sets the contractor split type, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<SplitContractorType>> SplitContractorTypes { get; set; }
        /// <summary>
        /// Gets or sets the names, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Names { get; set; }
        /// <summary>
        /// Gets or sets the value that indicates whether the contractor split is
        /// system, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Nullable<bool> IsSystem { get; set; }
        /// <summary>
        /// Gets or sets the value that indicates whether the contractor split is
        /// exclusive, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Nullable<bool> IsExclusive { get; set; }
        /// <summary>
        /// Gets or sets the list of contractor splits, or null if not
        /// restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<ContractorSplit>> ContractorSplits { get; set; }
        /// <summary>
        /// Gets or sets the conditions for filtering organisations to which contractor splits belong, or
        /// null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public OrganisationPredicate OrganisationPredicate { get; set; }
    }

    /// <summary>
    /// Provides functionality for managing a contractor split.
    /// </summary>
    /// <remarks>
    /// The attributes of this class require unique identification of a contractor 
    /// split each time I want to count it among so many other contractor splits; <em>
    /// IsSystem</em> identifies contractor splits that belong to the application,
    /// and are used for the functioning of the application and of custom rights
    /// assigned to contractors; what appear to be superfluous attributes are actually
    /// defined so that business applications can grammatically handle the contractor
    /// split effortlessly.
    /// </remarks>
    [DataContract]
    [DisplayName("Contractor split")]
    [DatabaseMapping(StoredProcedure = "[Owner.Contractor].[Split.Action]", Table = "Owner.Contractor.Split")]
    public class ContractorSplit : GenericEntity
    {
        /// <summary>
        /// Gets or sets the unique identifier of the contractor split, or null if
        /// the object identifier is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitId", IsIdentity = true)]
        [DisplayName("Contractor split id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public Nullable<Guid> Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Gets or sets the organisation, or null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Contractor split organisation")]
        [UndefinedValues(ConstantType.NullReference)]
        public Organisation Organisation { get; set; }
        /// <summary>
        /// Gets or sets the numeric or alphanumeric contractor split code, or null
        /// if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitCode")]
        [DisplayName("Contractor split code")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }
        /// <summary>
        /// Gets or sets the contractor split type, or null if the object is not
        /// specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitContractorType")]
        [DisplayName("Contractor split type")]
        public Nullable<SplitContractorType> SplitContractorType { get; set; }
        /// <summary>
        /// Gets or sets the contractor split name, or null if the object is not
        /// specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitName")]
        [DisplayName("Contractor split name")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the key-value pairs for the names and language codes of
        /// contractor splits, or null if the object is not specified.
        /// </summary>

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitNames")]
        [DisplayName("Contractor split names")]
        public KeyValue[] Names { get; set; }
        /// <summary>
        /// Gets or sets the value that indicates whether the contractor split
        /// system is, or null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitIsSystem")]
        [DisplayName("Contractor split is system")]
        public bool IsSystem { get; set; }
        /// <summary>
        /// Gets or sets the value that indicates whether the contractor split
        /// exclusive is, or null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitIsExclusive")]
        [DisplayName("Contractor split is exclusive")]
        public bool IsExclusive { get; set; }
        /// <summary>
        /// Gets or sets the contractor split settings, or null if the object is
        /// not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitSettings")]
        [DisplayName("Contractor split settings")]
        public KeyValue[] Settings { get; set; }
        /// <summary>
        /// Gets or sets the record version, or null if record version is not
        /// specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitVersion")]
        public byte[] Version 
        {
            get { return this.version; }
            set { this.version = value; }
        }

        /// <summary>
        /// Gets a list of natural keys whereby the calculated uniqueness of the
        /// contractor split is managed.
        /// </summary>
        /// <returns>The <b>List</b> of natural keys whereby the calculated
        /// uniqueness of the contractor split is managed.</returns>
        public override List<string> GetNaturalKeys()
        {
            List<string> naturalKeys = new List<string>();

            if (GenericEntity.HasValue(this.Organisation))
            {
                string code = this.Organisation.GetIdCode();

                if (!string.IsNullOrEmpty(this.Code))
                {
                    naturalKeys.Add(code + this.Code.ToUpper());
                }

                if (this.SplitContractorType != null)
                {
                    naturalKeys.Add(code + this.SplitContractorType.ToString().ToUpper());
                }
            }

            return naturalKeys;
        }
    }
}
