/*
 * Holds one culture's share of an import and matches restaurants and articles against those
 * already collected, using their image URL. FoodHouseRestaurantAdd adds restaurants and links each
 * one back to this culture. The two Find methods build lookup dictionaries keyed by image URL on
 * their first call and reuse them afterwards. FilestreamUrl supplies the image URLs and treats
 * anything other than exactly one real picture as no URL, so items without a distinctive image
 * never match.
 */
#region Using directives
using ValsaVik.Business.Library.Model.Framework.Common;
using ValsaVik.Business.Library.Model.Framework.Multilanguage;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Stock;
using System;
using System.Collections.Generic;
using System.Linq;
#endregion

namespace ValsaVik.Business.Library.Integration.FoodHouse
{
    public class FoodHouseCulture
    {
        public FoodHouseData FoodHouseData { get; set; }
        public Culture Culture { get; set; }
        public String Url { get; set; }
        public List<FoodHouseRestaurant> FoodHouseRestaurants { get; set; }
        /// <summary>
        /// FoodHouseRestaurantFind builds this lazily and never rebuilds it, so restaurants added
        /// after the first lookup cannot be found.
        /// </summary>
        public Dictionary<String, FoodHouseRestaurant> FoodHouseRestaurantUrls { get; set; }
        public Dictionary<String, Article> ArticleUrls { get; set; }

        /// <summary>
        /// Appends a new restaurant without checking for duplicates. Its Url is HOME_URL with the
        /// code appended directly, so the caller supplies any separator.
        /// </summary>
        public FoodHouseRestaurant FoodHouseRestaurantAdd(String code)
        {
            if (FoodHouseRestaurants == null) { FoodHouseRestaurants = new List<FoodHouseRestaurant>(); }

            FoodHouseRestaurant foodHouseRestaurant;

            FoodHouseRestaurants.Add(foodHouseRestaurant = new FoodHouseRestaurant() { FoodHouseCulture = this, Url = FoodHouseData.HOME_URL + code });

            return foodHouseRestaurant;
        }

        /// <summary>
        /// Returns the file's URL only when the list holds exactly one file whose URL lacks
        /// ARTICLE_EMPTY_SUFFIX. A null list, an empty list, several files or a placeholder image
        /// all give an empty string.
        /// </summary>
        public String FilestreamUrl(List<Filestream> filestreams)
        {
            String imageUrl = String.Empty;
            if (filestreams != null && filestreams.Count == 1 && !filestreams[0].Url.Contains(FoodHouseData.ARTICLE_EMPTY_SUFFIX))
            {
                imageUrl = filestreams[0].Url;
            }
            return imageUrl;
        }

        public String FoodHouseRestaurantUrl(FoodHouseRestaurant foodHouseRestaurant)
        {
            String imageUrl = String.Empty;
            if (foodHouseRestaurant != null && foodHouseRestaurant.Branch != null)
            {
                imageUrl = FilestreamUrl(foodHouseRestaurant.Branch.Filestreams);
            }
            return imageUrl;
        }

        public FoodHouseRestaurant FoodHouseRestaurantFind(FoodHouseRestaurant value)
        {
            FoodHouseRestaurant foodHouseRestaurant = null;

            // The first call builds the index from FoodHouseRestaurants, which must not be null at
            // that point. Restaurants with no image URL are skipped, and when two share a URL the
            // first one in the list is kept.
            if (FoodHouseRestaurantUrls == null)
            {
                FoodHouseRestaurantUrls = new Dictionary<String, FoodHouseRestaurant>();
                foreach (FoodHouseRestaurant foodHouseRestaurantItem in FoodHouseRestaurants)
                {
                    String imageUrl = FoodHouseRestaurantUrl(foodHouseRestaurantItem);
                    if (!String.IsNullOrEmpty(imageUrl) && !FoodHouseRestaurantUrls.ContainsKey(imageUrl))
                    {
                        FoodHouseRestaurantUrls.Add(imageUrl, foodHouseRestaurantItem);
                    }
                }
            }
            String valueUrl = FoodHouseRestaurantUrl(value);
            // A value with no image yields the empty string, which is never added as a key, so the
            // result is null.
            if (FoodHouseRestaurantUrls.ContainsKey(valueUrl))
            {
                foodHouseRestaurant = FoodHouseRestaurantUrls[valueUrl];
            }
            return foodHouseRestaurant;
        }

        public String ArticleUrl(Article article)
        {
            String imageUrl = String.Empty;
            if (article != null)
            {
                imageUrl = FilestreamUrl(article.Filestreams);
            }
            return imageUrl;
        }

        public Article ArticleFind(Article value)
        {
            Article article = null;

            // Builds the same one-time index as for restaurants, but it spans the articles of
            // every restaurant in list order, so the first article seen for a given image URL
            // wins.
            if (ArticleUrls == null)
            {
                ArticleUrls = new Dictionary<String, Article>();
                foreach (FoodHouseRestaurant foodHouseRestaurantItem in FoodHouseRestaurants)
                {
                    if (foodHouseRestaurantItem.Articles != null) 
                    {
                        foreach (KeyValuePair<String, Article> articleAreaKeyValue in foodHouseRestaurantItem.Articles) 
                        {
                            String imageUrl = ArticleUrl(articleAreaKeyValue.Value);
                            if (!String.IsNullOrEmpty(imageUrl) && !ArticleUrls.ContainsKey(imageUrl))
                            {
                                ArticleUrls.Add(imageUrl, articleAreaKeyValue.Value);
                            }
                        }
                    }
                }
            }
            String valueUrl = ArticleUrl(value);
            if (ArticleUrls.ContainsKey(valueUrl))
            {
                article = ArticleUrls[valueUrl];
            }
            return article;
        }
    }
}
