/*
 * Declares a container of sale, reserve and stock filters, and NeedResume, a GenericEntity data
 * contract. The NeedResume mapping names the stored procedure [Stock.Flow].[SaleResume.Action].
 * Its members hold an organisation, an article, and sale quantity, balance and presence-day
 * figures.
 */
namespace ValsaVik.Business.Library.DataTransport
{
    using System;
    using System.Runtime.Serialization;
    using ValsaVik.Business.Library.Attributes;
    using ValsaVik.Business.Library.Model;
    using ValsaVik.Business.Library.Model.Framework.Owner;
    using ValsaVik.Business.Library.Model.Stock;

    /// <summary>
    /// Holds three independent filters and is neither a GenericEntity nor mapped; ReservePredicate
    /// is an ArticlePredicate while the other two are LotPredicate.
    /// </summary>
    [DataContract]
    public class NeedResumePredicate
    {
        [DataMember(EmitDefaultValue = false)]
        public LotPredicate SalePredicate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public ArticlePredicate ReservePredicate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public LotPredicate StockPredicate { get; set; }
    }

    [DataContract, DatabaseMapping(StoredProcedure = "[Stock.Flow].[SaleResume.Action]", DisableIndexing = true)]
    public class NeedResume : GenericEntity
    {
        [DataMember(EmitDefaultValue = false), DisplayName("Sale organisation")]
        public Organisation Organisation { get; set; }
        /// <summary>
        /// Name and Format each hold two semicolon-separated entries. The first format entry is
        /// empty and the second is the SQL Server expression ISNULL({0}, SaleArticleId). With {0}
        /// standing for SaleArticleParentId, that gives the parent id, or SaleArticleId when the
        /// parent is NULL.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "SaleArticleId;SaleArticleParentId", Alias = "SaleArticleId", AllowGrouping = true, Format = ";ISNULL({0}, SaleArticleId)"), DisplayName("Sale article")]
        public Article Article { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "SaleQuantity"), DisplayName("Sale quantity")]
        public decimal? Quantity { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "SaleBalanceFrom"), DisplayName("Sale balance from")]
        public decimal? BalanceFrom { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "SaleBalanceTo"), DisplayName("Sale balance to")]
        public decimal? BalanceTo { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "SaleBalanceNow"), DisplayName("Sale balance now")]
        public decimal? BalanceNow { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "SalePresenceDays"), DisplayName("Sale presence days")]
        public int? PresenceDays { get; set; }
    }
}
