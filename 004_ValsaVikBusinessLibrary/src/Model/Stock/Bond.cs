/*
 * Bond defines a data-contract entity linking a credit Lot to a debit Lot, with a quantity and
 * income and outcome sums that each map to a named column handled through the
 * "[Stock.Flow].[Bond.Action]" procedure. Most properties are nullable and marked EmitDefaultValue
 * = false, so an unset value is left out of serialized data. GetNaturalKeys builds at most one
 * key, and only when both lots are present.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using OrderingApp.Library;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract][DisplayName("Bond")]
    [DatabaseMapping(StoredProcedure = "[Stock.Flow].[Bond.Action]")]
    public class Bond : GenericEntity
    {
        /// <summary>
        /// Id maps to the identity column BondId. It reads and writes the id field, which this
        /// class does not declare and so takes from GenericEntity. A null Id is left out of
        /// serialized output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BondId", IsIdentity = true)]
        [DisplayName("Bond id"), UndefinedValues(ConstantType.GuidEmpty)]
        public Guid? Id
        {
            get { return id; }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Credit and Debit are both Lot references. GetNaturalKeys needs both of them set before
        /// it can build a key.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Prefix = "Credit", BlockPrefix = typeof(Article))]
        [DisplayName("Bond lot credit"), UndefinedValues(ConstantType.NullReference)]
        public Lot Credit { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Prefix = "Debit", BlockPrefix = typeof(Article))]
        [DisplayName("Bond lot debit"), UndefinedValues(ConstantType.NullReference)]
        public Lot Debit { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BondQuantity")]
        [DisplayName("Bond quantity"), UndefinedValues(ConstantType.NullReference)]
        public Decimal? Quantity { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BondIncomeCreditSum")]
        [DisplayName("Bond income credit sum"), UndefinedValues(ConstantType.NullReference)]
        public Decimal? IncomeCreditSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BondIncomeCreditVatSum")]
        [DisplayName("Bond income credit vat sum"), UndefinedValues(ConstantType.NullReference)]
        public Decimal? IncomeCreditVatSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BondIncomeDebitSum")]
        [DisplayName("Bond income debit sum"), UndefinedValues(ConstantType.NullReference)]
        public Decimal? IncomeDebitSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BondIncomeDebitVatSum")]
        [DisplayName("Bond income debit vat sum"), UndefinedValues(ConstantType.NullReference)]
        public Decimal? IncomeDebitVatSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BondOutcomeDebitSum")]
        [DisplayName("Bond uutcome debit sum"), UndefinedValues(ConstantType.NullReference)]
        public Decimal? OutcomeDebitSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BondOutcomeDebitVatSum")]
        [DisplayName("Bond outcome debit vat sum"), UndefinedValues(ConstantType.NullReference)]
        public Decimal? OutcomeDebitVatSum { get; set; }

        /// <summary>
        /// Version has no DisplayName or UndefinedValues attribute, unlike the business fields. It
        /// is stored in the BondVersion column through the inherited version field.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BondVersion")]
        public Byte[] Version
        {
            get { return version; }
            set
            {
                version = value;
            }
        }

        /// <summary>
        /// Get natural keys.
        /// </summary>
        /// <returns>Natural keys.</returns>
        public override List<String> GetNaturalKeys()
        {
            // With both lots set, the key is the credit lot's id code followed by the debit lot's
            // id code, with no separator. For codes "A1" and "B2" this gives "A1B2", while
            // swapping the lots gives "B2A1", so the order of the lots affects the key.
            List<String> naturalKeys = new List<String>();
            // If either lot fails HasValue, an empty list is returned rather than a partial key.
            if (HasValue(Credit) && HasValue(Debit))
            {
                naturalKeys.Add(Credit.GetIdCode() + Debit.GetIdCode());
            }
            return naturalKeys;
        }
    }
}
