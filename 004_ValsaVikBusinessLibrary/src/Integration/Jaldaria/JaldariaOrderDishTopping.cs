/*
 * Describes one topping of an order dish: a Quantity sent under the external name quantity, and
 * the topping's Article, which has no external name.
 */
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Integration;
using ValsaVik.Business.Library.Model.Stock;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    /// <summary>
    /// The pattern nests under the dish key: filling {0} to {3} with quantity, 1, 0 and 2 gives
    /// products[0][toppings][2][quantity]=1&amp;. The toppings segment there equals
    /// JaldariaOrderDish.TOPPINGS.
    /// </summary>
    [ExternalMapping("", "", "products[{2}][toppings][{3}][{0}]={1}&")]
    [DataContract]
    [DisplayName("Jaldaria order dish topping")]
    public class JaldariaOrderDishTopping : JaldariaGenericEntity
    {
        /// <summary>
        /// Quantity
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("quantity")]
		[UndefinedValues(ConstantType.IntEmpty)]		
		public decimal Quantity { get; set; }

        /// <summary>
        /// Article
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Jaldaria order dish topping article")]
        public Article ArticleTopping { get; set; }
    }
}
