using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    /// <summary>
    /// Contains the conditions for filtering units of ownership branches.
    /// </summary>
    [DataContract]
    public class BranchUnitPredicate : GenericPredicate
    {
        /// <summary>
        /// Gets or sets the unit device types, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<UnitDeviceType>> UnitDeviceTypes { get; set; }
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
        /// Gets or sets the value that indicates whether the default is, or null if not
        /// restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Nullable<bool> IsDefault { get; set; }
        /// <summary>
        /// Gets or sets the lock dates, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> LockedOn { get; set; }
        /// <summary>
        /// Gets or sets the list of units belonging to an branch, or null if not
        /// restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<BranchUnit>> BranchUnits { get; set; }
        /// <summary>
        /// Gets or sets the conditions for filtering branches to which units belong, or
        /// null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public BranchPredicate BranchPredicate { get; set; }
    }

    /// <summary>
    /// Provides functionality for managing an branch unit, which store units, with
    /// restaurant faucets and other functions. The unit is identified by an ownership
    /// branch and a unit code.
    /// </summary>
    /// <remarks>The attributes of this class require unique identification of a
    /// unit each time I want to count it among so many other units; what appear to
    /// be superfluous attributes are actually defined so that business applications
    /// can grammatically handle the unit effortlessly; the <b>IsDefault</b>
    /// attribute defines the default unit in a business application control (the
    /// default unit must be unique by unit device type and ownership branch).</remarks>
    [DataContract]
    [DisplayName("Branch unit")]
    [DatabaseMapping(StoredProcedure = "[Owner.Branch].[Unit.Action]", Table = "Owner.Branch.Unit")]
    public class BranchUnit : GenericEntity
    {
        /// <summary>
        /// Gets or sets the unique identifier of the branch unit, or null if the
        /// object identifier is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "UnitId", IsIdentity = true)]
        [DisplayName("Branch unit id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public Nullable<Guid> Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Gets or sets the ownership branch, or null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch unit branch")]
        [UndefinedValues(ConstantType.NullReference)]
        public Branch Branch { get; set; }
        /// <summary>
        /// Gets or sets the type of the branch unit device, or null if the object is
        /// not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "UnitDeviceType")]
        [DisplayName("Unit device type")]
        [UndefinedValues(UnitDeviceType.Undefined)]
        public UnitDeviceType UnitDeviceType { get; set; }
        /// <summary>
        /// Gets or sets the numeric or alphanumeric branch unit code, or null if the
        /// object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "UnitCode")]
        [DisplayName("Branch unit code")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }
        /// <summary>
        /// Gets or sets the branch unit name, or null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "UnitName")]
        [DisplayName("Branch unit name")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the branch unit description, or null if the object is not
        /// specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "UnitDescription")]
        [DisplayName("Branch unit description")]
        public string Description { get; set; }
        /// <summary>
        /// Gets or sets the value that indicates whether this is the ownership branch
        /// default by unit device type, or null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "UnitIsDefault")]
        [DisplayName("Branch unit is default")]
        public bool IsDefault { get; set; }
        /// <summary>
        /// Gets or sets the lock date, or null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "UnitLockedOn")]
        [DisplayName("Unit locked on")]
        public Nullable<DateTimeOffset> LockedOn { get; set; }
        /// <summary>
        /// Gets or sets the branch unit settings, or null if the object is not
        /// specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "UnitSettings")]
        [DisplayName("Branch unit settings")]
        public KeyValue[] Settings { get; set; }
        /// <summary>
        /// Gets or sets the record version, or null if record version is not
        /// specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "UnitVersion")]
        public byte[] Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        /// <summary>
        /// Gets a list of natural keys whereby the calculated uniqueness of the
        /// branch unit is managed.
        /// </summary>
        /// <returns>The <b>List</b> of natural keys whereby the calculated
        /// uniqueness of the branch unit is managed.</returns>
        public override List<string> GetNaturalKeys()
        {
            List<string> naturalKeys = new List<string>();

            if (GenericEntity.HasValue(this.Branch) && this.UnitDeviceType != UnitDeviceType.Undefined)
            {
                string code = this.Branch.GetIdCode() + this.UnitDeviceType.ToString().ToUpper();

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
