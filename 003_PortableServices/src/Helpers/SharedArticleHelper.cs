/*
 * Orders articles for display and answers two questions from their key/value settings.
 * SortArticles sorts by translated name when there is no group. With a group, it keeps categorised
 * articles in group order, and when week and day settings exist it reorders them by an alternating
 * two-week schedule. That schedule rewrites "week" and appends "week_bcp" and "CanOrderToday"
 * entries on the articles themselves. GetArticlesBySettingsKey turns a JSON list of codes in one
 * article's setting into matching articles, and IsArticleHasOptions checks three settings in turn;
 * parse errors are swallowed, so callers get whatever was built before the failure.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PortableServices.Extensions;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Stock;

namespace PortableServices.Helpers
{
    public class SharedArticleHelper
    {
        public static SharedArticleHelper Instance { get; } = new SharedArticleHelper();

        private static readonly object locker = new object();

        public static List<Article> SortArticles(IList<Article> articles, ArticleGroup group)
        {
            if (group == null)
            {
                // Without a group, the order is by the name GetSense picks, and settings are left
                // untouched.
                return articles?.OrderBy(x => SharedTranslationsHelper.GetSense(x.Names)).ToList();
            }

            // Articles with no "category" setting are dropped; last_update is compared as text,
            // descending.
            var res = articles?.Where(x => x.Settings?.FirstOrDefault(g => g.Key == "category") != null)
                .OrderBy(x => x.GroupPosition(group.Code)).ThenByDescending(x => x.SettingValue("last_update"))
                .ToList();
            if (res != null && res.Any(x => x.Settings?.FirstOrDefault(g => g.Key == "week") != null && x.Settings?.FirstOrDefault(g => g.Key == "day") != null))
            {
                // Week number modulo 2 is 0 or 1, so only articles whose "week" text is "0" or "1"
                // can match the current week.
                var currentWeek = CultureInfo.CurrentCulture.Calendar
                    .GetWeekOfYear(DateTime.Now, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday) % 2;
                var selectOnlyWeek = false;
                string tempWeek = null;
                foreach (var article in res)
                {
                    if (article.Settings == null)
                    {
                        article.Settings = new List<KeyValue>().ToArray();
                    }
                    // The original non-empty week is copied to week_bcp only once, so it survives
                    // the rewrite of "week" below and on later calls.
                    if (KeyValue.Find(article.Settings, "week_bcp") == null
                        && KeyValue.Find(article.Settings, "week") != null &&
                        !string.IsNullOrEmpty(KeyValue.Find(article.Settings, "week").Value))
                    {
                        var extendedKeys = article.Settings.ToList();
                        extendedKeys.Add(new KeyValue("week_bcp", KeyValue.Find(article.Settings, "week").Value));
                        article.Settings = extendedKeys.ToArray();
                    }
                    else if (KeyValue.Find(article.Settings, "week_bcp") != null)
                    {
                        // A later call starts again from the real week, not the one rewritten below.
                        KeyValue.Find(article.Settings, "week").Value = KeyValue.Find(article.Settings, "week_bcp").Value;
                    }
                    if (KeyValue.Find(article.Settings, "week")?.Value != currentWeek.ToString())
                    {
                        continue;
                    }
                    var dayOfWeek = KeyValue.Find(article.Settings, "day");
                    var week = KeyValue.Find(article.Settings, "week");
                    if(int.TryParse(dayOfWeek?.Value, out int day))
                    {
                        // Today's number counts Sunday as 0. A current-week article whose day has
                        // passed gets a week value the sort puts last: "2" after 0 and 1 when
                        // ascending, "-1" after 1 and 0 when descending. Example: current week 1,
                        // today Wednesday (3), an article with day "1" gets week "-1".
                        if (day < DateTime.Now.DayOfWeek.GetHashCode())
                        {
                            article.Settings[article.Settings.ToList().IndexOf(week)].Value = currentWeek == 0 ? "2" : "-1";
                        }
                    }
                }
                // selectOnlyWeek becomes true once a second distinct non-empty week_bcp value
                // appears, that is when the list spans both weeks.
                foreach (var article in res)
                {
                    var currentKey = article.SettingValue("week_bcp");
                    if (!string.IsNullOrEmpty(currentKey) && tempWeek != currentKey)
                    {
                        if (tempWeek != null)
                        {
                            selectOnlyWeek = true;
                        }
                        tempWeek = currentKey;
                    }
                }
                try
                {
                    // Current week first, then day compared as text. A missing or non-numeric week
                    // makes int.Parse throw, and res keeps the group order.
                    if (currentWeek == 0)
                    {
                        res = res.OrderBy(x => int.Parse(x.SettingValue("week"))).ThenBy(x => x.SettingValue("day")).ToList();
                    }
                    else
                    {
                        res = res.OrderByDescending(x => int.Parse(x.SettingValue("week"))).ThenBy(x => x.SettingValue("day")).ToList();
                    }
                    if (selectOnlyWeek)
                    {
                        // Only the first sorted article whose day equals today gets CanOrderToday
                        // "True"; every other article with a numeric day gets "False", replacing the
                        // entry an earlier call left.
                        var todayMarked = false;
                        foreach (var article in res)
                        {
                            if (int.TryParse(KeyValue.Find(article.Settings, "day")?.Value, out int day))
                            {
                                var extendedKeys = article.Settings.Where(x => x.Key != "CanOrderToday").ToList();
                                extendedKeys.Add(new KeyValue("CanOrderToday", todayMarked ? false.ToString() : (day == DateTime.Now.DayOfWeek.GetHashCode()).ToString()));
                                article.Settings = extendedKeys.ToArray();
                                if (!todayMarked)
                                {
                                    todayMarked = day == DateTime.Now.DayOfWeek.GetHashCode();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }
            return res;
        }

        /// <summary>
        /// Runs on a task-pool thread. Each JSON code is matched against article codes stripped of
        /// non-digits, so "A-012" matches "012" but not "12". Results follow the JSON order,
        /// unmatched codes are skipped, and an exception returns what was collected so far.
        /// </summary>
        public async Task<List<Article>> GetArticlesBySettingsKey(Article article, string key, IList<Article> articles)
        {
            return await new TaskFactory<List<Article>>().StartNew(() =>
            {
                var result = new List<Article>();
                try
                {
                    if (article?.Settings != null && !string.IsNullOrEmpty(key))
                    {
                        var kv = article.Settings.FirstOrDefault(x => x.Key == key);
                        if (kv?.Value != null)
                        {
                            var codes = JsonConvert.DeserializeObject<List<string>>(kv.Value);
                            if (codes != null && articles != null)
                            {
                                foreach (var code in codes)
                                {
                                    var sameArticle = articles.FirstOrDefault(x => new Regex(@"[^\d]").Replace(x.Code, "") == code);
                                    if (sameArticle != null)
                                    {
                                        result.Add(sameArticle);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                return result;
            });
        }

        /// <summary>
        /// True when has_options is "1", else when AvailThisCompanyOptions, then
        /// AvailCurrentOptions, holds a non-empty JSON list. The first check is outside the try, so
        /// article must not be null; a malformed list leaves the result false.
        /// </summary>
        public static bool IsArticleHasOptions(Article article)
        {
            var result = article.Settings?.FirstOrDefault(x => x.Key == "has_options")?.Value == "1";
            try
            {
                if (!result)
                {
                    var availThisCompanyOptKV = article.Settings?.FirstOrDefault(x => x.Key == SplitActionType.AvailThisCompanyOptions.ToString());
                    if (availThisCompanyOptKV != null)
                    {
                        var availThisCompanyOpt = JsonConvert.DeserializeObject<List<string>>(availThisCompanyOptKV.Value);
                        if (availThisCompanyOpt != null && availThisCompanyOpt.Count > 0)
                        {
                            result = true;
                        }
                    }
                }
                if (!result)
                {
                    var availCurrentOptKV = article.Settings?.FirstOrDefault(x => x.Key == SplitActionType.AvailCurrentOptions.ToString());
                    if (availCurrentOptKV != null)
                    {
                        var availCurrentOpt = JsonConvert.DeserializeObject<List<string>>(availCurrentOptKV.Value);
                        if (availCurrentOpt != null && availCurrentOpt.Count > 0)
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }

            return result;
        }
    }
}
