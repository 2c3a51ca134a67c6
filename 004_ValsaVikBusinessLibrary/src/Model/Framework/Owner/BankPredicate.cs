using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    /// <summary>
    /// Contains the conditions for filtering bank of organisations.
    /// </summary>
    [DataContract]
    public class BankPredicate : GenericPredicate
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
        /// Gets or sets the list of banks belonging to an organisation, or null if
        /// not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Bank>> Banks { get; set; }
        /// <summary>
        /// Gets or sets the conditions for filtering organisations to which banks belong, or
        /// null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public OrganisationPredicate OrganisationPredicate { get; set; }
    }

    /// <summary>
    /// Provides functionality for managing a bank of organisations, which represent banks.
    /// The bank is identified by a organisation and a bank code.
    /// </summary>
    [DataContract]
    [DisplayName("Bank")]
    [DatabaseMapping(StoredProcedure = "[Owner].[Bank.Action]")]
    public class Bank : GenericEntity
    {
        /// <summary>
        /// Gets or sets the unique identifier of the bank, or null if the object
        /// identifier is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BankId", IsIdentity = true)]
        [DisplayName("Bank id")]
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
        [DisplayName("Bank organisation")]
        [UndefinedValues(ConstantType.NullReference)]
        public Organisation Organisation { get; set; }
        /// <summary>
        /// Gets or sets the numeric or alphanumeric bank code, or null if the object
        /// is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BankCode")]
        [DisplayName("Bank code")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }
        /// <summary>
        /// Gets or sets the bank name, or null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BankName")]
        [DisplayName("Bank name")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the bank description, or null if the object is not
        /// specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BankDescription")]
        [DisplayName("Bank description")]
        public string Description { get; set; }
        /// <summary>
        /// Gets or sets the bank settings, or null if the object is not specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BankSettings")]
        [DisplayName("Bank settings")]
        public KeyValue[] Settings { get; set; }
        /// <summary>
        /// Gets or sets the record version, or null if record version is not
        /// specified.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BankVersion")]
        public byte[] Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        /// <summary>
        /// Gets a list of natural keys whereby the calculated uniqueness of the
        /// bank is managed.
        /// </summary>
        /// <returns>The <b>List</b> of natural keys whereby the calculated
        /// uniqueness of the bank is managed.</returns>
        public override List<string> GetNaturalKeys()
        {
            List<string> naturalKeys = new List<string>();

            if (GenericEntity.HasValue(this.Organisation) && !String.IsNullOrEmpty(this.Code))
            {
                naturalKeys.Add(this.Organisation.GetIdCode() + this.Code.ToUpper());
            }

            return naturalKeys;
        }
    }
}
