/*
 * The signed-in user's profile: a row of tab buttons, each titled by its fragment, above the chosen tab's content,
 * and a button that opens the account form to edit the profile. The first tab shows first.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace TelraVia.Android.Views.Account
{
    public class ProfileFragment : Fragment
    {
        private readonly Fragment[] _tabs =
        {
            new PersonalInfoTabFragment(),
            new AccountAddressesFragment(),
            new AccountHistoryFragment()
        };

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_profile, container, false);

            var tabs = view.FindViewById<LinearLayout>(Resource.Id.profile_tabs);
            foreach (var tab in _tabs)
            {
                var button = new Button(Context) { Text = tab.ToString() };
                button.Click += (s, e) => ShowTab(tab);
                tabs.AddView(button);
            }

            view.FindViewById<Button>(Resource.Id.btn_edit_profile).Click += (s, e) =>
            {
                Activity.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content, new AccountPersonalInfoFragment()).Commit();
            };

            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            ShowTab(_tabs[0]);
        }

        private void ShowTab(Fragment tab)
        {
            ChildFragmentManager.BeginTransaction().Replace(Resource.Id.profile_content, tab).Commit();
        }
    }
}
