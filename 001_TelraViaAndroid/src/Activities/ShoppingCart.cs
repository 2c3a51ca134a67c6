/*
 * The cart: a line per lot with plus and minus, the cart's total, the delivery address picked among the signed-in
 * user's addresses and the button that sends the order. The delivery info comes from the stored account; without
 * one the screen says so instead of sending. A sent order empties the cart and closes the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using PortableServices.Extensions;
using PortableServices.Helpers;
using TelraVia.Android.Common;
using TelraVia.Android.Views.Adapters;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Integration.Jaldaria;
using ValsaVik.Business.Library.Model.Framework.Owner;

namespace TelraVia.Android.Activities
{
    /// <summary>
    /// The adapter, total and send button all read the CartHelper singleton's cart, so changes made
    /// elsewhere show here once the total is rebound.
    /// </summary>
    [Activity(Label = "@string/title_cart")]
    public class ShoppingCart : BaseActivity
    {
        private MyShoppingCartRecyclerViewAdapter _adapter;
        private TextView _total;
        private Spinner _addressesSpinner;
        private Button _btnSend;
        /// <summary>
        /// The user's addresses in spinner order; null until GetAddresses finishes, so every read
        /// must allow for that.
        /// </summary>
        private List<JaldariaUserAddress> _addresses;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_shopping_cart);

            _total = FindViewById<TextView>(Resource.Id.cart_total);
            _addressesSpinner = FindViewById<Spinner>(Resource.Id.addressesSpinner);
            _btnSend = FindViewById<Button>(Resource.Id.btnSendOrder);

            var recyclerView = FindViewById<RecyclerView>(Resource.Id.cart_list);
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            // The adapter gets the cart's own Lots list, so lines changed elsewhere only need a
            // NotifyDataSetChanged to show.
            _adapter = new MyShoppingCartRecyclerViewAdapter(this, this, CartHelper.Instance.GetCart().Lots);
            recyclerView.SetAdapter(_adapter);

            // The singleton holds this handler until OnDestroy removes it; without that removal a
            // closed screen would keep receiving cart changes.
            CartHelper.Instance.ECartItemChangedEvent += Instance_ECartItemChangedEvent;
            _btnSend.Click += (s, e) => SendOrder();

            // Addresses are fetched only for a signed-in user; otherwise the spinner stays empty.
            if (AccountStorage.Instance.GetAccount() != null)
            {
                ThreadPool.QueueUserWorkItem((o) => GetAddresses());
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // A line may have changed in the article's screen.
            _adapter.NotifyDataSetChanged();
            // Rebinding the total also recomputes whether the send button is enabled.
            BindTotal();
        }

        protected override void OnDestroy()
        {
            CartHelper.Instance.ECartItemChangedEvent -= Instance_ECartItemChangedEvent;
            _adapter.Dispose();
            base.OnDestroy();
        }

        private void Instance_ECartItemChangedEvent(object sender, CartItemChangedEventArgs args)
        {
            // Posted to the UI thread so the views are updated there whatever thread raises the
            // event.
            RunOnUiThread(BindTotal);
        }

        private void BindTotal()
        {
            var cart = CartHelper.Instance.GetCart();
            _total.Text = $"{cart.CreditSum.GetValueOrDefault():f0} {GetString(Resource.String.currency)}";
            // Sending needs at least one lot and CanSendOrder; for example, an empty cart keeps
            // the button off whatever CanSendOrder returns.
            _btnSend.Enabled = cart.Lots.Count > 0 && CartHelper.Instance.CanSendOrder();
        }

        async void GetAddresses()
        {
            try
            {
                // The search is sent with a blank address as its model.
                var addresses = await CloudDataHelper.Instance.PostAsync<List<JaldariaUserAddress>>(
                        CloudDataHelper.JaldariaEndpoint + "/UserAddressSearch", new { address = new JaldariaUserAddress() });

                RunOnUiThread(() =>
                {
                    _addresses = addresses;
                    // Each label is "Street, House"; a null part becomes an empty string, so a
                    // null street with house 5 reads ", 5".
                    _addressesSpinner.Adapter = new ArrayAdapter<string>(this, Resource.Layout.spinner_item,
                        addresses.Select(x => x.Street + ", " + x.House).ToList());
                });
            }
            catch (Exception e)
            {
                // An error is shown only when HasError accepts the exception; in every case the
                // spinner stays unbound.
                if (MessageHelper.Instance.HasError(e, this))
                    MessageHelper.Instance.ShowError(new FaultExceptionDetail { Message = e.Message }, this);
            }
        }

        async void SendOrder()
        {
            if (AccountStorage.Instance.GetAccount() == null)
            {
                MessageHelper.Instance.ShowToast(this, GetString(Resource.String.error_sign_up_to_order));
                return;
            }

            try
            {
                // Disabled while the order is in flight so it cannot be sent twice; the catch
                // turns it back on through BindTotal.
                _btnSend.Enabled = false;

                // DeliveryInfo is filled in place, and the same object is bound to the order
                // below.
                var info = CartHelper.Instance.DeliveryInfo;
                // int.Parse throws when the stored Id is missing or not a number, which ends in
                // the catch below.
                info.UserId = int.Parse(AccountStorage.Instance.Id);
                info.Uid = AccountStorage.Instance.Uid;
                info.Name = AccountStorage.Instance.FullName;
                info.Phone = AccountStorage.Instance.GetProperty("Phone");
                info.Email = AccountStorage.Instance.GetProperty("Email");
                info.DiscountCard = AccountStorage.Instance.GetProperty("DiscountCard");
                // The stored city code becomes the matching city group, or null when none matches.
                info.City = await GetCity(AccountStorage.Instance.GetProperty("City"));

                // ElementAtOrDefault gives null when the addresses are not loaded yet or nothing
                // is selected (position -1), and every address field below then becomes null.
                var address = _addresses?.ElementAtOrDefault(_addressesSpinner.SelectedItemPosition);
                info.Street = address?.Street;
                info.Block = address?.House;
                info.Appartment = address?.Apartment;
                info.Entrance = address?.Access;
                info.Floor = address?.Floor;
                // The address's Code is sent as the entrance code.
                info.EntranceCode = address?.Code;

                var order = CartHelper.Instance.GetCart().ToJaldariaOrder().BindDeliveryInfo(CartHelper.Instance.DeliveryInfo);

                // The order is sent wrapped in a JaldariaCommonRestModel.
                var result = await CloudDataHelper.Instance.PostAsync<JaldariaOrder>(CloudDataHelper.JaldariaEndpoint + "/OrderCreate",
                                                                                              new JaldariaCommonRestModel<JaldariaOrder>(order));

                // The server's order is kept and the cart moves to its Sent step before the screen
                // closes.
                CartHelper.Instance.SentOrder = result;
                CartHelper.Instance.GoToStep(CartState.Sent);
                MessageHelper.Instance.ShowToast(this, GetString(Resource.String.order_sent));
                Finish();
            }
            catch (Exception e)
            {
                if (MessageHelper.Instance.HasError(e, this))
                    MessageHelper.Instance.ShowError(new FaultExceptionDetail { Message = e.Message }, this);
                // Rebinding re-enables the button according to the cart, so the order can be tried
                // again.
                BindTotal();
            }
        }

        /// <summary>
        /// The city with the account's city code among the cities of the branch groups, or null.
        /// </summary>
        private static async Task<BranchGroup> GetCity(string code)
        {
            // Cached groups first; the server is asked only when the cache is null or empty.
            var groups = CloudDataHelper.Instance.GetItems<BranchGroup>();
            if (groups == null || groups.Count == 0)
                groups = await CloudDataHelper.Instance.SyncItems<BranchGroup>();

            // Both conditions must hold: for code "3", a group with Code "3" that is not a city is
            // skipped, and null is returned when no city has that code.
            return groups?.FirstOrDefault(x => x.BranchSplit?.SplitBranchType == SplitBranchType.City && x.Code == code);
        }
    }
}
