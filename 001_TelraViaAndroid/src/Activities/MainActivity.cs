/*
 * The launcher screen: the drawer's entries above a content area that shows the home feed first. An entry opens its
 * screen in the content area, or as an activity of its own; back returns to the home feed before it leaves the app.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using PortableServices.Helpers;
using TelraVia.Android.Preferences;
using TelraVia.Android.Views;
using TelraVia.Android.Views.Bonus;
using TelraVia.Android.Views.Catalogue;
using ValsaVik.Business.Library.Model.Stock;
using Fragment = Android.Support.V4.App.Fragment;

namespace TelraVia.Android.Activities
{
    [Activity(Label = "@string/app_name", MainLauncher = true)]
    public class MainActivity : BaseActivity
    {
        // The drawer's entries that have a screen, in order, with their titles.
        private static readonly Dictionary<DrawerItem, int> Entries = new Dictionary<DrawerItem, int>
        {
            { DrawerItem.Menu, Resource.String.title_menu },
            { DrawerItem.Restaurants, Resource.String.title_restaurants },
            { DrawerItem.News, Resource.String.title_news },
            { DrawerItem.Profile, Resource.String.menuAccount },
            { DrawerItem.GetBonus, Resource.String.menu_get_bonus_title },
            { DrawerItem.Settings, Resource.String.menu_settings_title },
        };

        private bool _home;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);

            var drawer = FindViewById<LinearLayout>(Resource.Id.drawer);
            foreach (var item in Entries)
            {
                var entry = new TextView(this) { Text = GetString(item.Value) };
                entry.Click += (s, e) => Open(item.Key);
                drawer.AddView(entry);
            }
            FindViewById<TextView>(Resource.Id.cart).Click += (s, e) => StartActivity(new Intent(this, typeof(ShoppingCart)));

            ShowHome();
            ThreadPool.QueueUserWorkItem(o => StartFirstGroup());
        }

        /// <summary>
        /// The home feed shows the first top-level group of the menu.
        /// </summary>
        private async void StartFirstGroup()
        {
            IList<ArticleGroup> groups = CloudDataHelper.Instance.GetItems<ArticleGroup>();
            if (groups == null || groups.Count == 0)
                groups = await CloudDataHelper.Instance.SyncItems<ArticleGroup>();
            if (groups != null)
                SharedArticleGroupHelper.SetFirstGroup(SharedArticleGroupHelper.GetTopLevelGroups(groups.ToList()).FirstOrDefault());
        }

        /// <summary>
        /// Shows the entry's screen in the content area; an entry whose screen is an activity starts it instead.
        /// </summary>
        internal void Open(DrawerItem item)
        {
            Fragment screen = null;
            switch (item)
            {
                case DrawerItem.Menu:
                    screen = new MenuFragment();
                    break;
                case DrawerItem.Restaurants:
                    screen = new RestaurantsFragment();
                    break;
                case DrawerItem.News:
                    screen = new NewsFragment();
                    break;
                case DrawerItem.Profile:
                    screen = Common.AccountStorage.Instance.GetAccount() == null ? new Views.Account.AccountPersonalInfoFragment() : new Views.Account.ProfileFragment();
                    break;
                case DrawerItem.GetBonus:
                    screen = new BonusFragment();
                    break;
                case DrawerItem.Settings:
                    StartActivity(new Intent(this, typeof(ApplicationPreferences)));
                    return;
            }
            if (screen == null)
                return;
            _home = false;
            Show(screen);
        }

        public override void OnBackPressed()
        {
            if (_home)
                base.OnBackPressed();
            else
                ShowHome();
        }

        private void ShowHome()
        {
            _home = true;
            Show(new HomeFragment());
        }

        private void Show(Fragment fragment)
        {
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content, fragment).Commit();
        }
    }
}
