/*
 * Holds the shared state of one import run. This includes the constants used to build site URLs
 * and detect placeholder images, the timestamp and emplacement stamped on created entities, and
 * per-culture containers that point back to this object. FoodHouseCultureAdd and GroupAdd are
 * idempotent by key and return the stored instance.
 */
#region Using directives
using ValsaVik.Business.Library.Model.Framework.Common;
using ValsaVik.Business.Library.Model.Framework.Multilanguage;
using ValsaVik.Business.Library.Model.Framework.Security;
using System;
using System.Collections.Generic;
#endregion

namespace ValsaVik.Business.Library.Integration.FoodHouse
{
    public class FoodHouseData
    {
        public const String RESTAURANT_PREFIX = "restaurant-";
        public const String ARTICLE_EMPTY_SUFFIX = "no-photos.png";

        public const String LANGUAGES = "en;ro;ru";
        public const String DEFAULT_LANGUAGE = "ru";

        public const String HOME_URL = "http://foodhouse.md";
        public const String RESTAURANTS_URL = "http://foodhouse.md/{0}/restaurants";

        public DateTimeOffset DateTimeOffset { get; set; }
        public Emplacement Emplacement { get; set; }

        public Dictionary<SplitEntityCode, Split> Splits { get; set; }
        public Dictionary<String, Group> Groups { get; set; }
        public Dictionary<String, FoodHouseCulture> FoodHouseCultures { get; set; }
        public FoodHouseCulture FoodHouseCulture { get; set; }

        public FoodHouseCulture FoodHouseCultureAdd(Culture culture)
        {
            if (FoodHouseCultures == null) { FoodHouseCultures = new Dictionary<String, FoodHouseCulture>(); }

            if (!FoodHouseCultures.ContainsKey(culture.Code))
            {
                // The {0} in RESTAURANTS_URL is replaced by the culture code, so code "ro" gives a
                // URL ending in "/ro/restaurants".
                FoodHouseCultures.Add(culture.Code, new FoodHouseCulture() { FoodHouseData = this, Culture = culture, Url = String.Format(RESTAURANTS_URL, culture.Code) });
            }

            return FoodHouseCultures[culture.Code];
        }

        public Group GroupAdd(Group group)
        {
            if (Groups == null) { Groups = new Dictionary<String, Group>(); }

            // Groups are keyed by Name. A later group with the same name is not stored, and the
            // caller gets back the earlier instance instead of its own argument.
            if (!Groups.ContainsKey(group.Name))
            {
                Groups.Add(group.Name, group);
            }

            return Groups[group.Name];
        }
    }
}
