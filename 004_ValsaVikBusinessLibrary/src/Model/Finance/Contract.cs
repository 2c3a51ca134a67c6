/*
 * Describes a contract that links an owning organisation, a currency, a layout, a dealer and a
 * customer, and carries invoicing dates, a discount, settings and a row version. Dealer and
 * Customer are mapped with column prefixes, while Organisation, Currency and Layout carry no
 * DatabaseColumn attribute. SetDefaults always overwrites CreatedOn with the current local time.
 * It also always replaces Promo with a hex hash of the Id, or of a fresh Guid when Id is null, so
 * a promo set earlier is lost. GetNaturalKeys turns the organisation, currency, code, customer,
 * email and promo into uniqueness keys. Validate reports a fault when the email is rejected.
 */
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Multicurrency;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Framework.Security;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Finance
{
    /// <summary>
    /// Contract
    /// </summary>
    [DataContract]
    [DisplayName("Contract")]
    [DatabaseMapping(StoredProcedure = "[Finance].[Contract.Action]")]
    public class Contract : GenericEntity
    {
        /// <summary>
        /// Contract id
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ContractId", IsIdentity = true)]
        [DisplayName("Contract id")]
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
        /// Contract organisation
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Contract organisation")]
        [UndefinedValues(ConstantType.NullReference)]
        public Organisation Organisation { get; set; }

        /// <summary>
        /// Contract currency
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Contract currency")]
        [UndefinedValues(ConstantType.NullReference)]
        public Currency Currency { get; set; }

        /// <summary>
        /// Contract layout
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Contract layout")]
        [UndefinedValues(ConstantType.NullReference)]
        public Layout Layout { get; set; }

        /// <summary>
        /// Contract dealer
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Prefix = "Dealer", BlockPrefix = typeof(Emplacement))]
        [DisplayName("Contract dealer")]
        public Organisation Dealer { get; set; }

        /// <summary>
        /// Contract customer
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Prefix = "Customer", BlockPrefix = typeof(Emplacement))]
        [DisplayName("Contract customer")]
        [UndefinedValues(ConstantType.NullReference)]
        public Organisation Customer { get; set; }

        /// <summary>
        /// Contract code
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ContractCode")]
        [DisplayName("Contract code")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Code
        {
            // Backed by the code field, which this class does not declare, rather than by an
            // auto-property.
            get { return code; }
            // Stores the string as given; null and empty both pass, and GetNaturalKeys then leaves
            // out the code key.
            set { code = value; }
        }

        /// <summary>
        /// Contract promo
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ContractPromo")]
        [DisplayName("Contract promo")]
        public string Promo { get; set; }

        /// <summary>
        /// Contract email
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ContractEmail")]
        [DisplayName("Contract email")]
        public string Email { get; set; }

        /// <summary>
        /// Contract created on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ContractCreatedOn")]
        [DisplayName("Contract created on")]
        public DateTimeOffset? CreatedOn { get; set; }

        /// <summary>
        /// Contract locked on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ContractLockedOn")]
        [DisplayName("Contract locked on")]
        public DateTimeOffset? LockedOn { get; set; }

        /// <summary>
        /// Contract invoice last
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ContractInvoiceLast")]
        [DisplayName("Contract invoice last")]
        public DateTimeOffset? InvoiceLast { get; set; }

        /// <summary>
        /// Contract invoice next
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ContractInvoiceNext")]
        [DisplayName("Contract invoice next")]
        public DateTimeOffset? InvoiceNext { get; set; }

        /// <summary>
        /// Contract restricted on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ContractRestrictedOn")]
        [DisplayName("Contract restricted on")]
        public DateTimeOffset? RestrictedOn { get; set; }

        /// <summary>
        /// Contract invoiced on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ContractInvoicedOn")]
        [DisplayName("Contract invoiced on")]
        public DateTimeOffset? InvoicedOn { get; set; }

        /// <summary>
        /// Contract discount
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ContractDiscount")]
        [DisplayName("Contract discount")]
        public decimal? Discount { get; set; }

        /// <summary>
        /// Contract description
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ContractDescription")]
        [DisplayName("Contract description")]
        public string Description { get; set; }

        /// <summary>
        /// Contract settings
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ContractSettings")]
        [DisplayName("Contract settings")]
        public KeyValue[] Settings { get; set; }

        /// <summary>
        /// Contract version
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "ContractVersion")]
        public override byte[] Version
        {
            // Returns the same array instance held in the version field, so a caller that changes
            // its bytes changes this contract's version too.
            get { return version; }
            // Keeps the caller's array reference rather than a copy.
            set { version = value; }
        }


        /// <summary>
        /// Contract promos
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Contract promos")]
        public int Promos { get; set; }


        /// <summary>
        /// Set defaults
        /// </summary>
        public override void SetDefaults()
        {
            // Created on
            CreatedOn = DateTimeOffset.Now;

            // Set promo
            Promo = ValsaVik.Business.Library.Common.ClientStatic.HexHashCode((Id ?? Guid.NewGuid()).ToString());
        }

        /// <summary>
        /// Get natural keys
        /// </summary>
        /// <returns>List with unique keys</returns>
        public override List<string> GetNaturalKeys()
        {
            // Starts empty and only grows under the conditions below. A contract with no
            // organisation or currency and no promo therefore yields an empty list.
            List<string> naturalKeys = new List<string>();
            string keyBase;

            // Do not use Id it is used after key existing check
            if (HasValue(Organisation) && HasValue(Currency))
            {
                // Prefixes every scoped key with the organisation and currency id codes, so the
                // same code, customer or email under another organisation or currency gives a
                // different key. For example, if the two GetIdCode calls returned "O1" and "C9"
                // and Code were "abc", the code key would be "O1C9ABC". ToUpper makes "abc" and
                // "ABC" produce the same key.
                keyBase = Organisation.GetIdCode() + Currency.GetIdCode();

                // Checking uniqueness of code, organisation, currency
                if (!string.IsNullOrEmpty(Code))
                    naturalKeys.Add(keyBase + Code.ToUpper());

                // Checking uniqueness of customer, organisation, currency
                if (HasValue(Customer))
                    naturalKeys.Add(keyBase + Customer.GetIdCode());

                // Checking uniqueness of email, organisation, currency
                if (!string.IsNullOrEmpty(Email))
                    naturalKeys.Add(keyBase + Email.ToUpper());
            }

            // Checking uniqueness of promo
            if (!string.IsNullOrEmpty(Promo))
                naturalKeys.Add(Promo.ToUpper());

            // Holds at most four keys, in this order: code, customer, email, promo. The promo key
            // is the only one without the organisation and currency prefix, and it is added even
            // when Organisation or Currency is missing.
            return naturalKeys;
        }

        /// <summary>
        /// Validate
        /// </summary>
        /// <returns>Fault exception detail</returns>
        public override FaultExceptionDetail Validate()
        {
            // Returns a detail object in every case; each failed check appends a child detail to
            // its Items list.
            FaultExceptionDetail f = new FaultExceptionDetail();

            // Check valid email
            if (!EmailIsValid(Email, true))
                f.Items.Add(new FaultExceptionDetail(string.Format("E-mail not valid.")));

            // Email is the only field checked here, so Items holds zero or one entry.
            return f;
        }
    }
}
