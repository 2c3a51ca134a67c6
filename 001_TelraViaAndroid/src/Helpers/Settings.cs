/*
 * The app's own settings, kept in the platform settings store. Changing the language applies it to the
 * translated texts at once and tells the open screens, which rebuild themselves.
 */
using System;
using Plugin.Settings;
using PortableServices.Helpers;

namespace TelraVia.Android.Helpers
{
    public static class Settings
    {
        private const string LanguageKey = "Language";

        public static event Action<string> LanguageChanged;

        /// <summary>
        /// A language code such as "ro" or "ru"; until one is chosen, the translations' current locale.
        /// </summary>
        public static string Language
        {
            get
            {
                return CrossSettings.Current.GetValueOrDefault(LanguageKey, SharedTranslationsHelper.Locale);
            }
            set
            {
                CrossSettings.Current.AddOrUpdateValue(LanguageKey, value);
                SharedTranslationsHelper.Locale = value;
                LanguageChanged?.Invoke(value);
            }
        }
    }
}
