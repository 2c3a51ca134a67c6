/*
 * One customer contract of a pricing with the documents billed under it. Calculate counts the
 * documents, adds up their amounts as the price, and takes the discount off that price, the larger
 * of the dealer's and the customer's when the customer came through a dealer, for the cost.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model.Stock;

namespace ValsaVik.Business.Library.Model.Finance
{
    [DataContract]
    [DisplayName("Pricing contract")]
    public class PricingContract
    {
        /// <summary>
        /// Customer contract
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricing contract customer")]
        public Contract Contract { get; set; }

        /// <summary>
        /// Dealer contract; none when the customer came directly
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricing contract dealer")]
        public Contract Dealer { get; set; }

        /// <summary>
        /// Documents billed under the contract
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricing contract document items")]
        public List<Document> DocumentItems { get; set; }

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
        /// Calculate
        /// </summary>
        public void Calculate()
        {
            Documents = 0;
            Price = 0;
            if (DocumentItems != null)
            {
                foreach (Document document in DocumentItems)
                {
                    Documents++;
                    Price += document.Finance().GetValueOrDefault();
                }
            }
            decimal discount = Dealer == null ? Contract.Discount.GetValueOrDefault() : Pricing.GetDiscount(Dealer, Contract);
            Cost = Pricing.GetCost(Price, discount);
        }
    }
}
