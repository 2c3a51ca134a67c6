/*
 * Declares a data contract, derived from GenericEntity, that pairs a Contractor and a list of
 * Document objects with four nullable decimal figures: start and end values for finance and for
 * stock. Unlike the sibling resume types, none of its members carry a DatabaseColumn attribute.
 */
namespace ValsaVik.Business.Library.DataTransport
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ValsaVik.Business.Library.Attributes;
    using ValsaVik.Business.Library.Model;
    using ValsaVik.Business.Library.Model.Framework.Owner;
    using ValsaVik.Business.Library.Model.Stock;

    [DataContract, DatabaseMapping(DisableIndexing = true)]
    public class ContractorResume : GenericEntity
    {
        [DataMember(EmitDefaultValue = false), DisplayName("Contractor")]
        public Contractor Contractor { get; set; }
        [DataMember(EmitDefaultValue = false), DisplayName("Documents")]
        public List<Document> Documents { get; set; }
        /// <summary>
        /// Nullable, so an unset figure is left out of the serialized form, while an explicit 0 is
        /// still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DisplayName("Finance start")]
        public decimal? FinanceStart { get; set; }
        [DataMember(EmitDefaultValue = false), DisplayName("Finance end")]
        public decimal? FinanceEnd { get; set; }
        [DataMember(EmitDefaultValue = false), DisplayName("Stock start")]
        public decimal? StockStart { get; set; }
        [DataMember(EmitDefaultValue = false), DisplayName("Stock end")]
        public decimal? StockEnd { get; set; }
    }
}
