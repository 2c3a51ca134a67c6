/*
 * Defines the stock order entity together with the predicate that describes order searches by
 * codes, date intervals, amount ranges, text fields and supplier or consumer branch predicates.
 * Order links a supplier and a consumer branch and owns a list of OrderItem lines. SetDefaults
 * prepares an order: it stamps LoadedOn, normalises item codes so that each non-null item ends
 * with a distinct code within the order, and recomputes both order sums as totals of the item
 * sums. GetNaturalKeys keys the order by supplier and code only; the consumer plays no part in it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    public class OrderPredicate : GenericPredicate
    {
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Codes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<Common.DateInterval> LoadedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<Common.DateInterval> CreatedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<Common.DateInterval> SuppliedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<Common.DateInterval> ConsumedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<Common.AmountInterval> SupplierSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<Common.AmountInterval> ConsumerSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Notes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> References { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Order>> Orders { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Model.Framework.Owner.BranchPredicate SupplierPredicate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Model.Framework.Owner.BranchPredicate ConsumerPredicate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Common.DatePart DatePart { get; set; }
    }

    [DataContract]
    [DisplayName("Order")]
    [DatabaseMapping(StoredProcedure = "[Stock].[Order.Action]")]
    public class Order : GenericEntity
    {
        #region Properties
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderId", IsIdentity = true)]
        [DisplayName("Order id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public Nullable<System.Guid> Id
        {
            get { return id; }

            set { id = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Prefix = "Supplier")]
        [DisplayName("Order supplier")]
        [UndefinedValues(ConstantType.NullReference)]
        public Model.Framework.Owner.Branch Supplier { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Prefix = "Consumer")]
        [DisplayName("Order consumer")]
        [UndefinedValues(ConstantType.NullReference)]
        public Model.Framework.Owner.Branch Consumer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderCode")]
        [DisplayName("Order code")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Code
        {
            get { return code; }

            set { code = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderLoadedOn")]
        [DisplayName("Order loaded on")]
        public Nullable<System.DateTimeOffset> LoadedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderCreatedOn")]
        [DisplayName("Order created on")]
        public Nullable<System.DateTimeOffset> CreatedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderSuppliedOn")]
        [DisplayName("Order supplied on")]
        public Nullable<System.DateTimeOffset> SuppliedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderConsumedOn")]
        [DisplayName("Order consumed on")]
        public Nullable<System.DateTimeOffset> ConsumedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderSupplierSum")]
        [DisplayName("Order supplier sum")]
        public Nullable<decimal> SupplierSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderConsumerSum")]
        [DisplayName("Order consumer sum")]
        public Nullable<decimal> ConsumerSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderNotes")]
        [DisplayName("Order notes")]
        public string Notes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderReference")]
        [DisplayName("Order reference")]
        public string Reference { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderVersion")]
        public byte[] Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Item lines travel with the order; SetDefaults reads and rewrites their codes and totals
        /// their sums.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Order items")]
        public List<OrderItem> OrderItems { get; set; }
        #endregion

        #region Functions
        public override List<string> GetNaturalKeys()
        {
            var naturalKeys = new List<string>();
            // Only supplier and code form the key; with no supplier or no code the list is empty.
            // Supplier key "S1" and code "po9" give "S1PO9".
            if (HasValue(Supplier))
            {
                if (!String.IsNullOrEmpty(Code))
                    naturalKeys.Add(Supplier.GetIdCode() + Code.ToUpper());
            }
            return naturalKeys;
        }
        public override void SetDefaults()
        {
            // Runs even when OrderItems is null, so an order without items ends with both sums at
            // zero and LoadedOn set to the current local time with offset.
            LoadedOn = DateTimeOffset.Now;
            // Starting from zero keeps the later additions non-null, since a null Nullable decimal
            // plus any value stays null; any sums the caller sent are discarded and rebuilt from
            // the items.
            ConsumerSum = SupplierSum = 0;

            if (OrderItems == null)
                return;

            // Next number to try for items left without a code; it only grows, so two generated
            // codes never repeat.
            int itemCode = 1;
            // Holds the distinct trimmed codes supplied by callers; generated codes are never
            // added to it.
            List<string> codes = new List<string>();
            foreach (var orderItem in OrderItems)
            {
                if (orderItem != null && orderItem.Code != null)
                {
                    // Trimming first makes " 5" and "5" count as the same code, and turns a
                    // whitespace-only code into an empty one that receives a generated code later.
                    orderItem.Code = orderItem.Code.Trim();
                    if (!String.IsNullOrEmpty(orderItem.Code))
                    {
                        // The first occurrence keeps its code and later duplicates are cleared;
                        // the comparison is case-sensitive, so "A" and "a" both stay.
                        if (codes.Contains(orderItem.Code))
                            orderItem.Code = null;
                        else
                            codes.Add(orderItem.Code);
                    }
                }
            }

            // Second pass, run after every supplied code is known, so a generated code cannot take
            // a code that a later item already holds.
            foreach (var orderItem in OrderItems)
            {
                if (orderItem != null)
                {
                    if (String.IsNullOrEmpty(orderItem.Code))
                    {
                        String orderItemCode = itemCode.ToString();
                        // Skips numbers already in use: with supplied codes ["2"] and two uncoded
                        // items, the first gets "1" and the second tries "2", finds it taken, and
                        // gets "3".
                        while (codes.Any(item => item.Equals(orderItemCode)))
                        {
                            itemCode++;
                            orderItemCode = itemCode.ToString();
                        }

                        orderItem.Code = orderItemCode;
                        itemCode++;
                    }

                    // Null item sums count as zero; null items are skipped for both codes and
                    // totals.
                    SupplierSum = SupplierSum + (orderItem.SupplierSum ?? 0);
                    ConsumerSum = ConsumerSum + (orderItem.ConsumerSum ?? 0);
                }
            }
        }
        #endregion
    }
}
