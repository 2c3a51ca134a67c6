/*
 * The settings page: the language the catalogue's names are shown in, one of the languages they come in. Choosing
 * another one stores it through Settings, which applies it and has the settings screen rebuilt.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Support.V7.Preferences;
using Android.Views;
using Android.Widget;
using TelraVia.Android.Helpers;

namespace TelraVia.Android.Preferences
{
    public class PreferencesFragment : PreferenceFragmentCompat
    {
        private static readonly List<string> Languages = new List<string> { "en", "ru", "ro" };

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_preferences, container, false);

            var languageSpinner = view.FindViewById<Spinner>(Resource.Id.languageSpinner);
            languageSpinner.Adapter = new ArrayAdapter<string>(Context, Resource.Layout.spinner_item, Languages);
            languageSpinner.SetSelection(Languages.IndexOf(Settings.Language));
            languageSpinner.ItemSelected += (s, e) =>
            {
                if (Languages[e.Position] != Settings.Language)
                    Settings.Language = Languages[e.Position];
            };

            return view;
        }
    }
}
