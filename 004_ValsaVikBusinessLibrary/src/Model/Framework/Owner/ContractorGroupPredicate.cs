using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    /// <summary>
    /// Contains the conditions for filtering collections of contractor groups.
    /// </summary>
    [DataContract]
    public class ContractorGroupPredicate : GenericPredicate
    {
        /// <summary>
        /// Gets or sets the codes, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Codes { get; set; }
        /// <summary>
        /// Gets or sets the names, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Names { get; set; }
        /// <summary>
        /// Gets or sets the descriptions, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Descriptions { get; set; }
        /// <summary>
        /// Gets or sets the value that indicates whether the contractor
        /// group is default, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Nullable<bool> IsDefault { get; set; }
        /// <summary>
        /// Gets or sets the list of contractor groups, or null if not
        /// restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<ContractorGroup>> ContractorGroups { get; set; }
        /// <summary>
        /// Gets or sets the conditions for filtering contractor splits, or null if
        /// not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ContractorSplitPredicate ContractorSplitPredicate { get; set; }
        /// <summary>
        /// Gets or sets the conditions for filtering contractors to which contractor groups belong, or
        /// null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ContractorPredicate ContractorPredicate { get; set; }
        /// <summary>
        /// Gets or sets the value that indicates whether the contractor split
        /// conditions are based on intersection of contractor group conditions
        /// (otherwise union), or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool ContractorSplitIntersect { get; set; }
        /// <summary>
        /// Gets or sets the value that indicates whether contractors that belong to
        /// contractor groups will be loaded, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool LoadContractors { get; set; }
    }

    /// <summary>
    /// Provides functionality for managing a contractor group.
    /// </summary>
    /// <remarks>The attributes of this class require unique identification of a contractor 
    /// group each time I want to count it among so many other contractor groups;
    /// what appear to be superfluous attributes are actually defined so that
    /// business applications can grammatically handle the contractor group
    /// effortlessly; the <b>IsDefault</b> attribute defines the default contractor
    /// group in a business application management control (a contractor group must
    /// be unique by contractor split).</remarks>
    [DataContract]
    [DisplayName("Contractor group")]
    [DatabaseMapping(StoredProcedure = "[Owner.Contractor].[Group.Action]", Table = "Owner.Contractor.Group")]
    public class ContractorGroup : GenericEntity
    {
        /// <summary>
        /// Gets or sets the unique identifier of the contractor group, or null if
        /// the object identifier is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupId", IsIdentity = true)]
        [DisplayName("Contractor group id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public Nullable<Guid> Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Gets or sets the contractor split, or null if the object is not
        /// specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Contractor group split")]
        [UndefinedValues(ConstantType.NullReference)]
        public ContractorSplit ContractorSplit { get; set; }
        /// <summary>
        /// Gets or sets the numeric or alphanumeric contractor group code, or null
        /// if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupCode")]
        [DisplayName("Contractor group code")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }
        /// <summary>
        /// Gets or sets the contractor group name, or null if the object is not
        /// specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupName")]
        [DisplayName("Contractor group name")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the key-value pairs for the names and language codes of
        /// contractor groups, or null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupNames")]
        [DisplayName("Contractor group names")]
        public KeyValue[] Names { get; set; }
        /// <summary>
        /// Gets or sets the contractor group description, or null if the object is
        /// not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupDescription")]
        [DisplayName("Contractor group description")]
        public string Description { get; set; }
        /// <summary>
        /// Gets or sets the key-value pairs for the descriptions and language codes
        /// of contractor groups, or null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupDescriptions")]
        [DisplayName("Contractor group descriptions")]
        public KeyValue[] Descriptions { get; set; }
        /// <summary>
        /// Gets or sets the value that indicates whether this is the default contractor
        /// group in the context of <em>a contractor collection</em> (see remarks),
        /// or null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupIsDefault")]
        [DisplayName("Contractor group is default")]
        public bool IsDefault { get; set; }
        /// <summary>
        /// Gets or sets the contractor group settings, or null if the object is not
        /// specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupSettings")]
        [DisplayName("Contractor group settings")]
        public KeyValue[] Settings { get; set; }
        /// <summary>
        /// Gets or sets the record version, or null if record version is not
        /// specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupVersion")]
        public byte[] Version 
        {
            get { return this.version; }
            set { this.version = value; }
        }
        /// <summary>
        /// Gets or sets the contractors that belong to the contractor group, or
        /// null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Contractor group contractors")]
        public List<Contractor> Contractors { get; set; }

       /// <summary>
        /// Gets a list of natural keys whereby the calculated uniqueness of the
        /// contractor group is managed.
        /// </summary>
        /// <returns>The <b>List</b> of natural keys whereby the calculated
        /// uniqueness of the contractor group is managed.</returns>
        public override List<string> GetNaturalKeys()
        {
            List<string> naturalKeys = new List<string>();

            if (GenericEntity.HasValue(this.ContractorSplit))
            {
                string code = this.ContractorSplit.GetIdCode();

                if (!string.IsNullOrEmpty(this.Code))
                {
                    naturalKeys.Add(code + this.Code.ToUpper());
                }

                if (this.IsDefault)
                {
                    naturalKeys.Add(code);
                }
            }

            return naturalKeys;
        }
    }
}
