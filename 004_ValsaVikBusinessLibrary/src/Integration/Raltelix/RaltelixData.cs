/*
 * Gathers the state of one import run: the owning organisation, the special vendor, model and new
 * splits, and one RaltelixProduct per article id. Each RaltelixProduct merges every pricelist line
 * for its article. A product starts from its first pricelist item, and Update widens it with each
 * further item. It keeps the lowest minimum price, the highest maximum price and the distinct
 * depots.
 */
#region Using directives
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model;
using ValsaVik.Business.Library.Model.Framework.Common;
using ValsaVik.Business.Library.Model.Framework.Multilanguage;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Stock;
using System;
using System.Collections.Generic;
using System.Linq;
#endregion

namespace ValsaVik.Business.Library.Integration.Raltelix
{
    public class RaltelixData
    {
        public Organisation Organisation { get; set; }
        public ArticleSplit VendorArticleSplit { get; set; }
        public ArticleSplit ModelArticleSplit { get; set; }
        public ArticleSplit NewArticleSplit { get; set; }
        public ArticleGroup NewArticleGroup { get; set; }

        public List<Culture> Cultures { get; set; }
        public List<ArticleSplit> ArticleSplits { get; set; }
        public List<ArticleGroup> ArticleGroups { get; set; }

        public Dictionary<Guid?, RaltelixProduct> RaltelixProducts { get; set; }

        /// <summary>
        /// True for any split other than the three special ones. The argument must not be null,
        /// because Equals is called on it.
        /// </summary>
        public bool IsFeature(ArticleSplit articleSplit)
        {
            return !articleSplit.Equals(VendorArticleSplit) && !articleSplit.Equals(ModelArticleSplit) && !articleSplit.Equals(NewArticleSplit);
        }
    }

    public class RaltelixProduct
    {
        public Article Article { get; set; }
        public Decimal? PriceMin { get; set; }
        public Decimal? PriceMax { get; set; }
        public List<Depot> Depots { get; set; }

        public ArticleGroup VendorArticleGroup { get; set; }
        public ArticleGroup ModelArticleGroup { get; set; }
        public ArticleGroup NewArticleGroup { get; set; }

        public RaltelixProduct(PricelistItem pricelistItem)
        {
            Article = pricelistItem.Article;
            PriceMin = pricelistItem.PriceMin;
            PriceMax = pricelistItem.PriceMax;
            Depots = new List<Depot>();
            if (GenericEntity.HasValue(pricelistItem.Pricelist.Depot))
            {
                Depots.Add(pricelistItem.Pricelist.Depot);
            }
        }

        public void Update(PricelistItem pricelistItem)
        {
            // A null stored price always takes the item's value. Otherwise, a comparison against a
            // null item price is false, so a null never replaces a set price. For example,
            // minimums of 10, then 8, then null give 8.
            if (!PriceMin.HasValue || PriceMin > pricelistItem.PriceMin)
            {
                PriceMin = pricelistItem.PriceMin;
            }
            if (!PriceMax.HasValue || PriceMax < pricelistItem.PriceMax)
            {
                PriceMax = pricelistItem.PriceMax;
            }
            // Depots are compared with Equals, and items without a depot are skipped, so each
            // depot appears once.
            if (GenericEntity.HasValue(pricelistItem.Pricelist.Depot) && Depots.FirstOrDefault(item => item.Equals(pricelistItem.Pricelist.Depot)) == null)
            {
                Depots.Add(pricelistItem.Pricelist.Depot);
            }
        }
    }
}
