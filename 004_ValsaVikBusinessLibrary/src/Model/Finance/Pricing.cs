using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Framework.Security;
using ValsaVik.Business.Library.Model.Stock;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace ValsaVik.Business.Library.Model.Finance
{
    /// <summary>
    /// Pricing
    /// </summary>
    [DataContract]
    [DisplayName("Pricing")]
    public class Pricing : GenericEntity
    {
        /// <summary>
        /// Pricing code
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricing code")]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// Pricing name
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricing name")]
        public string Name { get; set; }

        /// <summary>
        /// Pricing stages
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricing stages")]
        public List<Stage> Stages { get; set; }

        /// <summary>
        /// Pricing document predicate
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricing document predicate")]
        public DocumentPredicate DocumentPredicate { get; set; }

        /// <summary>
        /// Pricing promo
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricing promo")]
        public decimal? Promo { get; set; }

        /// <summary>
        /// Pricing contract
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricing contract")]
        public Contract Contract { get; set; }

        /// <summary>
        /// Pricing contracts
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricing contracts")]
        public List<PricingContract> PricingContracts { get; set; }


        /// <summary>
        /// Documents
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Documents")]
        public int Documents { get; set; }

        /// <summary>
        /// Price
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Price")]
        public decimal Price { get; set; }

        /// <summary>
        /// Cost
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Cost")]
        public decimal Cost { get; set; }


        /// <summary>
        /// Is dealer
        /// </summary>
        /// <returns>True, if the pricing contains a dealer (contract with a dealer type), otherwise false</returns>
        public bool IsDealer()
        {
            return Contract != null && Contract.Customer.OrganisationActionType.HasValue(Framework.Owner.OrganisationActionType.Dealer);
        }

        /// <summary>
        /// Calculate
        /// </summary>
        public void Calculate()
        {
            Documents = 0;
            Cost = Price = 0;
            foreach (PricingContract pc in PricingContracts)
            {
                pc.Calculate();
                Documents += pc.Documents;
                Price += pc.Price;
                Cost += pc.Cost;
            }
        }

        /// <summary>
        /// Get Discount from dealer and customer contract
        /// (the larger of the dealer and customer discounts)
        /// </summary>
        /// <param name="dealer">Dealer</param>
        /// <param name="customer">Customer</param>
        /// <returns>The maximum discount of dealer and customer</returns>
        public static decimal GetDiscount(Contract dealer, Contract customer)
        {
            return Math.Max(dealer.Discount.GetValueOrDefault(), customer.Discount.GetValueOrDefault());
        }

        /// <summary>
        /// Get cost from price and discount
        /// </summary>
        /// <param name="price">Price</param>
        /// <param name="discount">Discount</param>
        /// <returns>Cost</returns>
        public static decimal GetCost(decimal price, decimal discount)
        {
            return price * (1 - discount);
        }
    }
}
