/*
 * Shows the user's order history as a list. The view is inflated with its progress bar visible.
 * Orders are fetched in the background from the OrderSearch endpoint, with a limit of 10, and the
 * result is applied on the UI thread. A missing or empty order list shows the empty text;
 * otherwise an adapter is bound, and a click on an item loads that order into the cart and opens
 * the shopping cart screen. Errors hide the progress bar and show a message.
 */
using System;
using System.Threading;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using TelraVia.Android.Views.Adapters;
using PortableServices.Helpers;
using ValsaVik.Business.Library.Integration.Jaldaria;
using TelraVia.Android.Activities;
using Plugin.CurrentActivity;
using PortableServices.Extensions;
using TelraVia.Android.Common;
using ValsaVik.Business.Library.Common;

namespace TelraVia.Android.Views.Account
{
    public class AccountHistoryFragment : global::Android.Support.V4.App.Fragment
    {
        RecyclerView recyclerView;
        private ProgressBar pb;
		private TextView emptyText;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			
            View view = null;
            

            view = inflater.Inflate(Resource.Layout.fragment_account_history, container, false);

			pb = view.FindViewById<ProgressBar>(Resource.Id.loadingCar);
			emptyText = view.FindViewById<TextView>(Resource.Id.empty_text);
			recyclerView = view.FindViewById<RecyclerView>(Resource.Id.list);
			recyclerView.SetLayoutManager(new LinearLayoutManager(global::Android.App.Application.Context));
            recyclerView.Visibility = ViewStates.Visible;

			if (pb != null)
				pb.Visibility = ViewStates.Visible;

            // The fetch runs on a pool thread, so OnCreateView returns at once and the list fills
            // in later.
            ThreadPool.QueueUserWorkItem((o) => GetOrders());

            return view;
        }        

        async void GetOrders()
        {
            try
            {
                var jaldariaOrders = await CloudDataHelper.Instance.PostAsync<JaldariaOrders>($"{CloudDataHelper.JaldariaEndpoint}/OrderSearch",
                                                                                                        new JaldariaCommonRestModel<JaldariaOrders>(new JaldariaOrders { Limit = 10 }));

                // Activity is null once the fragment is detached, so a late response then changes
                // no UI.
                Activity?.RunOnUiThread(() =>
                {

                    if (pb != null)
                        pb.Visibility = ViewStates.Gone;

                    // A null response only hides the progress bar, leaving neither the list nor
                    // the empty text shown.
                    if (jaldariaOrders != null)
                    {
                        if (jaldariaOrders.Orders == null || jaldariaOrders.Orders.Count == 0)
                        {
                            if (emptyText != null)
                                emptyText.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            emptyText.Visibility = ViewStates.Gone;

                            //Set adapter here
                            var adapter = new MyOrderRecyclerViewAdapter(jaldariaOrders.Orders);
                            adapter.ItemClick += ListItemClick;
                            recyclerView.SetAdapter(adapter);
                        }
                    }
                });
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e);
                Activity?.RunOnUiThread(() => { if (pb != null) pb.Visibility = ViewStates.Gone; });
                MessageHelper.Instance.ShowError(new FaultExceptionDetail { Message = e.Message }, Activity);
            }

        }

        void ListItemClick(object sender, JaldariaOrder jaldariaOrder)
        {
            // The chosen order is converted to a document and made the current cart before
            // ShoppingCart is started.
            CartHelper.Instance.SetCart(jaldariaOrder.ToDocument());

            var intent = new global::Android.Content.Intent(Context, typeof(ShoppingCart));
            StartActivity(intent);


        }

		public override string ToString()
		{
			// The title text comes from whichever activity is current when this is called.
			return Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.GetString(Resource.String.menu_orders_history_title);
		}
	}
}
