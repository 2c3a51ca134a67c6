/*
 * Describes one dish line of an order exchanged with Jaldaria, which JaldariaOrder holds in its
 * Dishes list. Quantity, the two sauce ids and Cake map to the external names quantity, souce,
 * souce_two and korj. The dish also carries Article objects for itself and for both sauces, plus a
 * list of JaldariaOrderDishTopping entries.
 */
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Integration;
using ValsaVik.Business.Library.Model.Stock;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    /// <summary>
    /// The third ExternalMapping argument is a format pattern for a form-style key: filling {0},
    /// {1} and {2} with quantity, 2 and 0 gives products[0][quantity]=2&amp;. The products prefix
    /// equals JaldariaOrder.DISHES, and TOPPINGS equals the segment used in the topping pattern.
    /// Only members with an ExternalReference have an external name, so ArticleDish, ArticleSauce,
    /// ArticleSauceTwo and Toppings have none.
    /// </summary>
    [ExternalMapping("", "", "products[{2}][{0}]={1}&")]
    [DataContract]
    [DisplayName("Jaldaria order dish")]
    public class JaldariaOrderDish : JaldariaGenericEntity
    {
        /// <summary>
        /// toppings
        /// </summary>
        public const string TOPPINGS = "toppings";

        /// <summary>
        /// Quantity
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("quantity")]
        [UndefinedValues(ConstantType.IntEmpty)]
        public decimal Quantity { get; set; }

        /// <summary>
        /// sause
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("souce")]
        public int SauseId { get; set; }

        /// <summary>
        /// sause_two
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("souce_two")]
        public int SauseTwoId { get; set; }

        /// <summary>
        /// Article
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Jaldaria order dish article")]
        public Article ArticleDish { get; set; }

        /// <summary>
        /// Article sause
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Jaldaria order sauce article")]
        public Article ArticleSauce { get; set; }

        /// <summary>
        /// Article sause two
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Jaldaria order sauce two article")]
        public Article ArticleSauceTwo { get; set; }

        /// <summary>
        /// Toppings
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public System.Collections.Generic.List<JaldariaOrderDishTopping> Toppings { get; set; }

        /// <summary>
        /// korj
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("korj")]
        public int Cake { get; set; }
    }
}
