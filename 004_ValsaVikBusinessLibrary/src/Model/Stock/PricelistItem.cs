/*
 * One article of a pricelist with the lowest and highest price it sells at, and the predicate that
 * selects pricelist items.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    public class PricelistItemPredicate : GenericPredicate
    {
    }

    [DataContract]
    [DisplayName("Pricelist item")]
    public class PricelistItem : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricelist item pricelist")]
        public Pricelist Pricelist { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricelist item article")]
        public Article Article { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricelist item price min")]
        public decimal? PriceMin { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Pricelist item price max")]
        public decimal? PriceMax { get; set; }
    }
}
