/*
 * Describes an invoice raised under a contract: a code, an external reference, an amount, a
 * description, settings, a row version and a set of status timestamps. SetDefaults always stamps
 * CreatedOn with the current local time. It also clears the approved, sent, reminded and paid
 * dates, so whatever values a caller supplied, a defaulted invoice starts with none of them set.
 * GetNaturalKeys builds up to two uniqueness keys: the code scoped to the contract, and the
 * reference on its own. Contract has no DatabaseColumn attribute, unlike the scalar columns.
 */
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Finance
{
    /// <summary>
    /// Invoice
    /// </summary>
    [DataContract]
    [DisplayName("Invoice")]
    [DatabaseMapping(StoredProcedure = "[Finance].[Invoice.Action]")]
    public class Invoice : GenericEntity
    {
        /// <summary>
        /// Invoice id
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "InvoiceId", IsIdentity = true)]
        [DisplayName("Invoice id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public override Guid? Id
        {
            // Reads the id field, which this class does not declare, so this override and the base
            // type share one stored value.
            get { return id; }
            // Assigns without checks, so null or Guid.Empty is stored as given.
            set { id = value; }
        }

        /// <summary>
        /// Invoice contract
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Invoice contract")]
        [UndefinedValues(ConstantType.NullReference)]
        public Contract Contract { get; set; }

        /// <summary>
        /// Invoice code (number)
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "InvoiceCode")]
        [DisplayName("Invoice code")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Code
        {
            // Backed by the code field, which this class does not declare, rather than by an
            // auto-property.
            get { return code; }
            // Stores the string as given; a null or empty code means GetNaturalKeys adds no code
            // key.
            set { code = value; }
        }

        /// <summary>
        /// Invoice reference
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "InvoiceReference")]
        [DisplayName("Invoice reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Invoice amount
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "InvoiceAmount")]
        [DisplayName("Invoice amount")]
        [UndefinedValues(ConstantType.NullReference)]
        public decimal? Amount { get; set; }

        /// <summary>
        /// Invoice created on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "InvoiceCreatedOn")]
        [DisplayName("Invoice created on")]
        public DateTimeOffset? CreatedOn { get; set; }

        /// <summary>
        /// Invoice approved on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "InvoiceApprovedOn")]
        [DisplayName("Invoice approved on")]
        [UndefinedValues(ConstantType.NullReference)]
        public DateTimeOffset? ApprovedOn { get; set; }

        /// <summary>
        /// Invoice sent on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "InvoiceSentOn")]
        [DisplayName("Invoice sent on")]
        [UndefinedValues(ConstantType.NullReference)]
        public DateTimeOffset? SentOn { get; set; }

        /// <summary>
        /// Invoice reminded on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "InvoiceRemindedOn")]
        [DisplayName("Invoice reminded on")]
        [UndefinedValues(ConstantType.NullReference)]
        public DateTimeOffset? RemindedOn { get; set; }

        /// <summary>
        /// Invoice paid on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "InvoicePaidOn")]
        [DisplayName("Invoice paid on")]
        [UndefinedValues(ConstantType.NullReference)]
        public DateTimeOffset? PaidOn { get; set; }

        /// <summary>
        /// Invoice description
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "InvoiceDescription")]
        [DisplayName("Invoice description")]
        public string Description { get; set; }

        /// <summary>
        /// Invoice settings
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "InvoiceSettings")]
        [DisplayName("Invoice settings")]
        public KeyValue[] Settings { get; set; }

        /// <summary>
        /// Invoice version
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "InvoiceVersion")]
        public override byte[] Version
        {
            // Returns the array instance held in the version field, not a copy, so changes made by
            // a caller show up here.
            get { return version; }
            // Keeps the caller's array reference as is.
            set { version = value; }
        }


        /// <summary>
        /// Get natural keys
        /// </summary>
        /// <returns>List with unique keys</returns>
        public override List<string> GetNaturalKeys()
        {
            // Starts empty. An invoice with no contract or code and no reference yields no keys.
            List<string> naturalKeys = new List<string>();

            // Do not use Id it is used after key existing check
            if (HasValue(Contract) && !string.IsNullOrEmpty(Code))
                naturalKeys.Add(Contract.GetIdCode() + Code.ToUpper());

            // The reference key has no contract prefix, unlike the code key, so it is not scoped
            // to one contract. Upper-casing makes "ref-1" and "REF-1" the same key.
            if (!string.IsNullOrEmpty(Reference))
                naturalKeys.Add(Reference.ToUpper());

            // Holds zero, one or two keys, with the code key first. For example, if
            // Contract.GetIdCode returned "K7", Code were "inv-12" and Reference were "abc", the
            // list would be "K7INV-12" then "ABC".
            return naturalKeys;
        }

        /// <summary>
        /// Set defaults
        /// </summary>
        public override void SetDefaults()
        {
            // Created on
            CreatedOn = DateTimeOffset.Now;

            // Document status
            PaidOn = SentOn = ApprovedOn = RemindedOn = null;
        }
    }
}
