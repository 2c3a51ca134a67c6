/*
 * Holds scraped listing data for the fest.md site in a three-level tree: FestData keeps one
 * FestCulture per culture code, and each FestCulture groups FestPlace entries by category. Each
 * child keeps a back-reference to its parent. The Add methods create collections lazily, so
 * callers must build the tree through them rather than through the bare properties. Each place
 * turns its fields into CSV-ready strings through Concatenate.
 */
using System;
using System.Collections.Generic;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Multilanguage;

namespace ValsaVik.Business.Library.Integration.Fest
{
    public class FestPlace
    {
        public FestCulture FestCulture { get; set; }
        public String Url { get; set; }
        public String Image { get; set; }
        public String Email { get; set; }
        public List<KeyValue> Details { get; set; }
        public List<KeyValue> Contacts { get; set; }
        public List<String> Facilities { get; set; }
        /// <summary>
        /// Builds one text cell from key/value pairs by joining them with KEY_VALUE_FORMAT, so
        /// [Phone:123, Fax:456] gives "Phone 123; Fax 456; " with a trailing separator. A null or
        /// empty list gives an empty string.
        /// </summary>
        public String Concatenate(List<KeyValue> keyValues)
        {
            String values = String.Empty;
            if (keyValues != null)
            {
                foreach (KeyValue keyValue in keyValues)
                {
                    values += String.Format(FestData.KEY_VALUE_FORMAT, keyValue.Key, keyValue.Value);
                }
            }
            return values;
        }
        /// <summary>
        /// Returns the six cells in the same order as the Url to Facilities columns of CSV_HEADER.
        /// The Link and Type columns that lead the header are not produced here.
        /// </summary>
        public List<String> Concatenate()
        {
            return new List<String> { 
                Url,
                Image,
                Email,
                Concatenate(Details),
                Concatenate(Contacts),
                String.Join(','.ToString(), Facilities)
            };
        }
    }
    public class FestData
    {
        /// <summary>
        /// Eight quoted column names; CSV_FORMAT wraps each value in double quotes in the same way.
        /// </summary>
        public const String CSV_HEADER = "\"Link\",\"Type\",\"Url\",\"Image\",\"Email\",\"Details\",\"Contacts\",\"Facilities\"";
        public const String CSV_FORMAT = "\"{0}\"";
        public const String KEY_VALUE_FORMAT = "{0} {1}; ";
        public const String LANGUAGES = "ru";
        public const String DEFAULT_LANGUAGE = "ru";
        public const String HOME_URL = "http://www.fest.md";
        public const String PLACES_URL = "http://www.fest.md/{0}/places";
        public Dictionary<String, FestCulture> FestCultures { get; set; }
        public FestCulture FestCulture { get; set; }
        /// <summary>
        /// Get-or-create keyed by culture.Code. A second call with the same code returns the
        /// existing entry and leaves its Url and other values as they are. The new entry's Url is
        /// built from PLACES_URL.
        /// </summary>
        public FestCulture FestCultureAdd(Culture culture)
        {
            if (FestCultures == null)
            {
                FestCultures = new Dictionary<String, FestCulture>();
            }
            if (!FestCultures.ContainsKey(culture.Code))
            {
                FestCultures.Add(culture.Code, new FestCulture() { FestData = this, Culture = culture, Url = String.Format(PLACES_URL, culture.Code) });
            }
            return FestCultures[culture.Code];
        }
    }
    public class FestCulture
    {
        public FestData FestData { get; set; }
        public Culture Culture { get; set; }
        public String Url { get; set; }
        public Dictionary<String, List<FestPlace>> FestPlaces { get; set; }
        /// <summary>
        /// Always creates a new place, even when the url is already present, and appends it to the
        /// list for its category. Details, Contacts and Facilities start as empty lists, so
        /// Concatenate can run on a new place straight away.
        /// </summary>
        public FestPlace FestPlaceAdd(String category, String url)
        {
            FestPlace festPlace = new FestPlace() { FestCulture = this, Url = url, Details = new List<KeyValue>(), Contacts = new List<KeyValue>(), Facilities = new List<String>() };
            if (FestPlaces == null)
            {
                FestPlaces = new Dictionary<String, List<FestPlace>>();
            }
            if (!FestPlaces.ContainsKey(category))
            {
                FestPlaces.Add(category, new List<FestPlace>());
            }
            FestPlaces[category].Add(festPlace);
            return festPlace;
        }
    }
}
