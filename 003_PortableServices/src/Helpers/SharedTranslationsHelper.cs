/*
 * Picks one display string from a set of per-language names.
 */
using System.Linq;
using ValsaVik.Business.Library.Common;

namespace PortableServices.Helpers
{
    public static class SharedTranslationsHelper
    {
        /// <summary>
        /// Defaults to "ro" for the DalraLixRo application type, otherwise "ru"; changing it affects
        /// every later lookup.
        /// </summary>
        public static string Locale { get; set; } = SharedConfig.AppType == ApplicationType.DalraLixRo ? "ro" : "ru";

        /// <summary>
        /// Prefers the Locale entry, then the first non-empty value in array order; returns an
        /// empty string when none exists or values is null.
        /// </summary>
        public static string GetSense(this KeyValue[] values)
        {
            var result = "";
            var keyValue = values?.FirstOrDefault(x => x.Key == Locale);
            if (!string.IsNullOrEmpty(keyValue?.Value))
            {
                result = keyValue.Value;
            }
            else
            {
                if (values != null)
                {
                    foreach (var value in values)
                    {
                        if (!string.IsNullOrEmpty(value.Value))
                        {
                            result = value.Value;
                            break;
                        }
                    }
                }
            }
            return result;
        }
    }
}
