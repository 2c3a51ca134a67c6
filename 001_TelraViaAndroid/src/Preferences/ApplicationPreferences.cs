/*
 * Hosts the settings screen. It sets up a toolbar with the settings title and an up button, then
 * places a PreferencesFragment in its content area. It subscribes to Settings.LanguageChanged at
 * construction, so a language change rebuilds the screen in the new language.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Preferences;
using Android.Support.V7.Widget;
using TelraVia.Android.Activities;
using TelraVia.Android.Helpers;

namespace TelraVia.Android.Preferences
{
    [Activity(Label = "SettingsActivity", NoHistory = true)]
    public class ApplicationPreferences : BaseActivity
    {
        public ApplicationPreferences()
        {
            // Recreate rebuilds this activity, so its views reload strings in the newly chosen
            // language.
            Settings.LanguageChanged += s => Recreate();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_layout_preferences);

            var toolbar = FindViewById<Toolbar>(Resource.Id.preferencesToolbar);

            toolbar.Title = GetString(Resource.String.menu_settings_title);
            SetSupportActionBar(toolbar);
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);

            ActionBar?.SetDisplayShowHomeEnabled(true);

            if (SupportActionBar != null)
                SupportActionBar.Title = GetString(Resource.String.menu_settings_title);

            // Replace, not Add, swaps out any fragment already in preferencesContent.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.preferencesContent, new PreferencesFragment()).Commit();

        }
    }
}
