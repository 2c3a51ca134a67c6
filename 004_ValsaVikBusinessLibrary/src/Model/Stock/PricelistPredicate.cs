/*
 * Defines the pricelist entity and the predicate for pricelist searches, including nested
 * organisation and depot predicates. A Pricelist belongs to an Organisation and a Depot and owns a
 * list of PricelistItem entries. Its natural keys are built from the depot's GetIdCode result in
 * the same way Depot builds keys on its branch, and SetDefaults stamps the creation time before
 * handing each item to its own SetDefaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    public class PricelistPredicate : GenericPredicate
    {
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Codes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Names { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<Common.DateInterval> CreatedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Descriptions { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Nullable<Boolean> IsDefault { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Pricelist>> Pricelists { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Model.Framework.Owner.OrganisationPredicate OrganisationPredicate { get; set; }

        /// <summary>
        /// Reuses the depot predicate from DepotPredicate.cs, which can itself nest a branch
        /// predicate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DepotPredicate DepotPredicate { get; set; }
    }

    [DataContract]
    [DisplayName("Pricelist")]
    [DatabaseMapping(StoredProcedure = "[Stock].[Pricelist.Action]")]
    public class Pricelist : GenericEntity
    {
        #region Properties
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PricelistId", IsIdentity = true)]
        [DisplayName("Pricelist id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public Nullable<Guid> Id
        {
            get { return id; }

            set { id = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricelist organisation")]
        [UndefinedValues(ConstantType.NullReference)]
        public Model.Framework.Owner.Organisation Organisation { get; set; }

        /// <summary>
        /// Organisation and Depot have no DatabaseColumn attribute; only Depot takes part in the
        /// natural keys below.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricelist depot")]
        [UndefinedValues(ConstantType.NullReference)]
        public Depot Depot { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PricelistCode")]
        [DisplayName("Pricelist code")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Code
        {
            get { return code; }

            set { code = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PricelistName")]
        [DisplayName("Pricelist name")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PricelistCreatedOn")]
        [DisplayName("Pricelist created on")]
        public Nullable<DateTimeOffset> CreatedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PricelistDescription")]
        [DisplayName("Pricelist description")]
        public string Description { get; set; }

        /// <summary>
        /// A plain Boolean, so false is omitted when serialized with EmitDefaultValue set to false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PricelistIsDefault")]
        [DisplayName("Pricelist is default")]
        public Boolean IsDefault { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PricelistVersion")]
        public byte[] Version
        {
            get { return version; }
            set { version = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricelist items")]
        public List<PricelistItem> PricelistItems { get; set; }
        #endregion

        #region Functions
        public override List<string> GetNaturalKeys()
        {
            var naturalKeys = new List<string>();
            // With no depot the list stays empty, so neither Code nor IsDefault yields a key on
            // its own.
            if (HasValue(this.Depot))
            {
                String depotKey = this.Depot.GetIdCode();
                if (!String.IsNullOrEmpty(Code))
                    naturalKeys.Add(depotKey + Code.ToUpper());
                // A default pricelist also adds the bare depot key; depot key "D2" with code
                // "retail" and IsDefault true gives ["D2RETAIL", "D2"].
                if (IsDefault)
                    naturalKeys.Add(depotKey);
            }

            return naturalKeys;
        }

        public override void SetDefaults()
        {
            // CreatedOn is overwritten with the current time on every call, replacing any value
            // the caller supplied.
            CreatedOn = DateTimeOffset.Now;
            // Each entry is dereferenced directly, so the list must hold no null items; a null
            // list simply skips the loop.
            if (PricelistItems != null)
                foreach (PricelistItem item in PricelistItems)
                    item.SetDefaults();
        }
        #endregion
    }
}
