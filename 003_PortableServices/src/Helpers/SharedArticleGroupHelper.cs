/*
 * Picks and orders article groups by their string settings, where "parent_id" links a child to its
 * parent's Code and "0" marks a top-level group, and "order" gives a numeric sort key. It also
 * collects one matching group per article for a split action type. It keeps a shared current first
 * group and notifies subscribers through a static event whenever it is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValsaVik.Business.Library.Model.Stock;

namespace PortableServices.Helpers
{
    public static class SharedArticleGroupHelper
    {
        private static readonly object locker = new object();

        public static event FirstGroupChanged OnFirstGroupChangedEvent;

        public static List<ArticleGroup> GetTopLevelGroups(List<ArticleGroup> groups)
        {
            // Get the top-level groups
            return groups.Where(g => g.Settings?.FirstOrDefault(x => x.Key == "parent_id")?.Value == "0")
                .OrderBy(x => {
                    var orderValue = x.Settings?.FirstOrDefault(g => g.Key == "order")?.Value;
                    if (!string.IsNullOrEmpty(orderValue))
                    {
                        // An "order" of "5" sorts as 5, while an unparsable value sorts as 0
                        // alongside unset ones, and OrderBy keeps the input order among ties.
                        return int.TryParse(orderValue, out int order) ? order : 0;  // Return 0 if parsing fails
                    }
                    return 0;  // Default value if Settings or Value is null/empty
                }).ToList();
        }

        public static List<ArticleGroup> GetSubGroups(ArticleGroup group, IList<ArticleGroup> groups)
        {
            var list = new List<ArticleGroup>();

            try
            {
                lock (locker)
                {
                    // A null parent gives null, but a null source list gives an empty list.
                    if (group == null) return null;

                    if (groups == null) return list;

                    list = groups != null ? groups
                        .Where(g => g.Settings?.FirstOrDefault(x => x.Key == "parent_id")?.Value == group.Code)
                        .OrderBy(x => int.TryParse(x.Settings?.FirstOrDefault(s => s.Key == "order")?.Value, out int order) ? order : 0)
                        .ToList() : null;
                }
            }
            catch (Exception)
            {
            }

            // If the query throws, the exception is swallowed and the empty list is returned.
            return list;
        }

        public static List<ArticleGroup> GetDistinctGroupsByArticles(List<Article> articles, SplitActionType actionType)
        {
            var list = new List<ArticleGroup>();

            if (articles != null)
            {
                foreach (var article in articles.Where(x => x.ArticleGroups != null))
                {
                    // Only the first group of each article whose split matches the action type
                    // counts.
                    var group = article.ArticleGroups
                        .FirstOrDefault(x => x.ArticleSplit?.SplitActionType == actionType);

                    // A group already added with the same Id is skipped, so results keep
                    // first-appearance order.
                    if (group != null && list.FirstOrDefault(x => x.Id == group.Id) == null)
                        list.Add(group);
                }
            }

            return list;
        }

        /// <summary>
        /// Set the first group and notify the listeners
        /// </summary>
        public static void SetFirstGroup(ArticleGroup articleGroup)
        {
            // The property is set before the event is raised, so handlers that read FirstGroup see
            // the new value.
            FirstGroup = articleGroup;
            OnOnFirstGroupChangedEvent(articleGroup);
        }

        public static ArticleGroup FirstGroup { get; private set; }

        private static void OnOnFirstGroupChangedEvent(ArticleGroup group)
        {
            // The sender is null because the event is static.
            OnFirstGroupChangedEvent?.Invoke(null, group);
        }
    }
}
