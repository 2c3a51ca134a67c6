/*
 * Shows the user's saved addresses in a list and lets them add, open or delete one. OnCreateView
 * binds the views and starts GetAddresses on a thread-pool thread. GetAddresses fetches the list
 * from the server and builds the adapter on the UI thread. The adapter's ItemClick and the add
 * button both go to OpenAddress. A delete request is confirmed in a dialog and then sent by
 * DoAddressDelete, which reloads the list when it succeeds. Opening an address passes it through
 * SharedCommonHelper.SelectedAddress to AddressDetails, and the list reloads when that activity
 * returns Ok.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TelraVia.Android.Common;
using Android.Support.V7.Widget;
using ValsaVik.Business.Library.Integration.Jaldaria;
using PortableServices.Helpers;
using TelraVia.Android.Views.Adapters;
using Android.Widget;
using TelraVia.Android.Activities;
using System;
using Android.Support.V4.App;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using System.Threading;
using ValsaVik.Business.Library.Common;

namespace TelraVia.Android.Views.Account
{
    public class AccountAddressesFragment : global::Android.Support.V4.App.Fragment
    {
        private RecyclerView recyclerView = null;
        private ProgressBar pb;
        private TextView emptyText;
        private FloatingActionButton addAddressButton;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = null;
            // Passing false as the last argument leaves attaching the view to the fragment
            // framework, as Fragment.OnCreateView requires.
            view = inflater.Inflate(Resource.Layout.fragment_my_address_list, container, false);

            pb = (ProgressBar)view.FindViewById(Resource.Id.progress_bar);
            emptyText = view.FindViewById<TextView>(Resource.Id.tv_emptyText);
            addAddressButton = view.FindViewById<FloatingActionButton>(Resource.Id.fab);
            recyclerView = (RecyclerView)view.FindViewById(Resource.Id.address_list);

            if (addAddressButton != null)
            {
                // The add button sends isDeleted false and a null address, so AddressDetails opens
                // with nothing selected.
                addAddressButton.Click += (s, e) =>
                {
                    OpenAddress(false, null);
                };
            }

            recyclerView.SetLayoutManager(new LinearLayoutManager(global::Android.App.Application.Context));
            recyclerView.Visibility = ViewStates.Visible;
            // Loading runs off the UI thread, and every view change inside GetAddresses is
            // marshalled back through RunOnUiThread.
            ThreadPool.QueueUserWorkItem((o) => GetAddresses());
            return view;
        }

        async void GetAddresses()
        {
            try
            {
                // Activity can be null once the fragment is detached; the ?. then skips the UI
                // update.
                Activity?.RunOnUiThread(() =>
                {
                    if (pb != null)
                    {
                        pb.Visibility = ViewStates.Visible;
                    }
                });

                // Posts an empty JaldariaUserAddress as the search body and expects a collection
                // back.
                var jaldariaUserAddress = await CloudDataHelper.Instance.PostAsync<System.Collections.ObjectModel.Collection<JaldariaUserAddress>>(
                        CloudDataHelper.JaldariaEndpoint + "/UserAddressSearch", new { address = new JaldariaUserAddress() });

                // A null response leaves the list as it was; the finally block still hides the
                // progress bar.
                if (jaldariaUserAddress != null)
                {
                    Activity?.RunOnUiThread(() =>
                    {
                        try
                        {
                            // A new adapter is built on every load, so the click handler is
                            // attached once per adapter.
                            MyAddressRecyclerViewAdapter adapter = new MyAddressRecyclerViewAdapter(jaldariaUserAddress);
                            adapter.ItemClick += OpenAddress;
                            recyclerView.SetAdapter(adapter);
                            adapter.NotifyDataSetChanged();
                            if (emptyText != null)
                            {
                                // The empty message shows only when the server returned zero
                                // addresses.
                                emptyText.Visibility = adapter.ItemCount == 0 ? ViewStates.Visible : ViewStates.Gone;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    });
                }
            }
            catch (Exception e)
            {
                // Any failure in the request shows an error carrying the exception message.
                MessageHelper.Instance.ShowError(new FaultExceptionDetail { Message = e.Message }, Activity);
            }
            finally
            {
                Activity?.RunOnUiThread(() =>
                {
                    if (pb != null)
                    {
                        pb.Visibility = ViewStates.Gone;
                    }
                });
            }
        }

        private void OpenAddress(bool isDeleted, JaldariaUserAddress address)
        {
            if (isDeleted)
            {
                // A delete click asks for confirmation with a dialog that cannot be dismissed by
                // tapping outside it.
                var dialog = MessageHelper.Instance.Builder;
                dialog = dialog.SetMessage($"{GetString(Resource.String.action_delete)}?")
                     .SetCancelable(false)
                     .SetPositiveButton(Resource.String.action_ok, (object sender, DialogClickEventArgs args) =>
                     {
                         var mdialog = ProgressDialog.Show(Context, GetString(Resource.String.action_deleting), GetString(Resource.String.title_please_wait), true);
                         // The progress dialog is passed into the background call so it can be
                         // closed once the server answers.
                         ThreadPool.QueueUserWorkItem((state) => DoAddressDelete(address, mdialog));

                     }).SetNegativeButton(Resource.String.actions_cancel, (object sender, DialogClickEventArgs args) =>
                     {
                         ;
                     });
                dialog.Create().Show();
            }
            else
            {
                // AddressDetails gets its address from this shared static, so it must be set
                // before the activity starts.
                SharedCommonHelper.SelectedAddress = address;
                Intent intent = new Intent(Context, typeof(AddressDetails));
                // The request code 100 must match the check in OnActivityResult, or the list will
                // not reload.
                StartActivityForResult(intent, 100);
            }
        }

        async void DoAddressDelete(JaldariaUserAddress address, ProgressDialog dialog)
        {
            try
            {
                bool result = await CloudDataHelper.Instance.PostAsync<bool>(
                     CloudDataHelper.JaldariaEndpoint + "/UserAddressDelete"
                     , new { address });
                // The progress dialog closes whatever the result; a false result leaves the list
                // unchanged and shows no message.
                dialog.Cancel();
                if (result)
                {
                    // A successful delete reloads the whole list from the server.
                    Activity?.RunOnUiThread(GetAddresses);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
                dialog.Cancel();
                MessageHelper.Instance.ShowError(new FaultExceptionDetail { Message = ex.Message }, Activity);
            }
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            if (requestCode == 100 && resultCode == (int)Result.Ok)
            { // RESULT_OK = -1
                ThreadPool.QueueUserWorkItem((o) => GetAddresses());
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        public override string ToString()
        {
            // Gets the localized title through the current-activity plugin instead of this
            // fragment's own Activity.
            return Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.GetString(Resource.String.title_my_addresses);
        }
    }
}
