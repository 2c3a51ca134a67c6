/*
 * Exercises three app pieces directly, without running the app: the error-message helper, the
 * round image transform and the order-history list adapter. Each test instance starts the
 * application with the project's Resource type and a temp data folder. It also registers its own
 * Activity as the current one, so strings, layouts and toasts resolve against it. Toasts collect
 * in a list that every test shares, so ToastsOf counts that list before acting and returns only
 * the toasts added afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Plugin.CurrentActivity;
using TelraVia.Android;
using TelraVia.Android.Common;
using TelraVia.Android.Transforms;
using TelraVia.Android.Views.Adapters;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Integration.Jaldaria;
using ValsaVik.Business.Library.Model.Stock;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// xUnit never runs classes of one collection in parallel with each other, which matters here
    /// because the application, current activity, connectivity flag and toast list are static.
    /// </summary>
    [Collection("Android stand-in")]
    public class AppTests
    {
        private readonly Activity _activity = new Activity();

        public AppTests()
        {
            Application.Start(typeof(Resource), Path.Combine(AppContext.BaseDirectory, "Resources"),
                Path.Combine(Path.GetTempPath(), "enterprise-tests-app"));
            // Set before any test step, so code that looks up the current activity through
            // CrossCurrentActivity finds this test's Activity.
            CrossCurrentActivity.Current.Activity = _activity;
        }

        private static string[] ToastsOf(Action action)
        {
            var before = Toast.Shown.Count;
            action();
            // Runs work the action posted to the main looper, so toasts shown from posted work are
            // counted too.
            Looper.RunPending();
            return Toast.Shown.Skip(before).ToArray();
        }

        [Fact]
        public void ShowErrorToastsTheTextOfTheFirstMarkerFoundAndWarnsFirstWhenOffline()
        {
            string Text(int id) => _activity.GetString(id);
            // A null message means no fault detail at all, not an empty one; it must still fall
            // back to the unknown-error text.
            void Show(string message) => MessageHelper.Instance.ShowError(message == null ? null : new FaultExceptionDetail { Message = message }, _activity);

            // Both markers are present and the card-not-found text wins although WRONG_PHONE comes
            // first in the message, so the helper's own order of checks decides, not the order in
            // the text.
            Assert.Equal(new[] { Text(Resource.String.error_card_not_found) }, ToastsOf(() => Show("WRONG_PHONE or CARD_NOT_FOUND")));
            Assert.Equal(new[] { Text(Resource.String.error_wrong_phone) }, ToastsOf(() => Show("WRONG_PHONE")));
            Assert.Equal(new[] { Text(Resource.String.error_login_is_taken) }, ToastsOf(() => Show("USEREXIST")));
            // TIMEOUT has no text of its own and falls back to the unknown error.
            Assert.Equal(new[] { Text(Resource.String.error_unknown) }, ToastsOf(() => Show("TIMEOUT")));
            Assert.Equal(new[] { Text(Resource.String.error_unknown) }, ToastsOf(() => Show(null)));

            // Connected is static; the finally block restores it so later tests see a connection
            // even if the assertion fails.
            ConnectivityManager.Connected = false;
            try
            {
                // Offline, the network warning is toasted before the fault's own text, so exactly
                // these two toasts in this order are expected.
                Assert.Equal(new[] { Text(Resource.String.error_network_unavailable), Text(Resource.String.error_your_fields_required) },
                    ToastsOf(() => Show("ALL_FIELDS_ARE_REQUIRED")));
            }
            finally
            {
                ConnectivityManager.Connected = true;
            }
        }

        [Fact]
        public void CircleTransformCropsTheMiddleSquareAndClearsItsCorners()
        {
            // Packs the coordinates into the colour so each output pixel names the source pixel it
            // came from: alpha FF, x in the green byte, y in the blue one.
            int Color(int x, int y) => unchecked((int)0xFF000000) | (x << 8) | y;
            var source = Bitmap.CreateBitmap(6, 4, Bitmap.Config.Argb8888);
            for (var x = 0; x < 6; x++)
                for (var y = 0; y < 4; y++)
                    source.SetPixel(x, y, Color(x, y));

            // A 6 by 4 source is cut to a square of the shorter side, 4, taken from the middle: (6
            // - 4) / 2 = 1 column is dropped on each side.
            var round = new CircleTransform().Transform(source);

            Assert.Equal((4, 4), (round.Width, round.Height));
            // The four corners lie outside the inscribed circle and come back as 0, fully
            // transparent.
            Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { round.GetPixel(0, 0), round.GetPixel(3, 0), round.GetPixel(0, 3), round.GetPixel(3, 3) });
            // Because the crop starts one column in, output (2, 2) is source (3, 2) and output (0,
            // 1) is source (1, 1).
            Assert.Equal(Color(3, 2), round.GetPixel(2, 2));
            Assert.Equal(Color(1, 1), round.GetPixel(0, 1));
        }

        [Fact]
        public void OrderAdapterShowsEachOrderWithItsDishesMergedAndReportsTaps()
        {
            var pizza = new Article { Id = Guid.NewGuid(), Names = new[] { new KeyValue("ru", "Pizza") } };
            var cola = new Article { Id = Guid.NewGuid(), Names = new[] { new KeyValue("ru", "Cola") } };
            var cheese = new Article { Id = Guid.NewGuid(), Names = new[] { new KeyValue("ru", "Cheese") } };
            // Pizza appears on two lines, quantities 1 and 2, with cheese only on the first; cola
            // appears once.
            var order = new JaldariaOrder
            {
                Id = "17",
                Total = 12.5m,
                Dishes = new List<JaldariaOrderDish>
                {
                    new JaldariaOrderDish { ArticleDish = pizza, Quantity = 1, Toppings = new List<JaldariaOrderDishTopping> { new JaldariaOrderDishTopping { ArticleTopping = cheese, Quantity = 2 } } },
                    new JaldariaOrderDish { ArticleDish = cola, Quantity = 1 },
                    new JaldariaOrderDish { ArticleDish = pizza, Quantity = 2 }
                }
            };
            // The real history layout is inflated so the adapter binds into the RecyclerView the
            // app uses.
            var screen = LayoutInflater.From(_activity).Inflate(Resource.Layout.fragment_account_history, null, false);
            var list = screen.FindViewById<RecyclerView>(Resource.Id.list);
            var adapter = new MyOrderRecyclerViewAdapter(new List<JaldariaOrder> { order });
            JaldariaOrder tapped = null;
            adapter.ItemClick += (s, o) => tapped = o;

            // Setting the adapter lays out the rows at once, so the first child can be read
            // straight after.
            list.SetAdapter(adapter);

            var item = list.GetChildAt(0);
            Assert.Equal(1, list.ChildCount);
            Assert.Equal("#17", item.FindViewById<TextView>(Resource.Id.code).Text);
            Assert.Equal($"{12.5m:f2} MDL", item.FindViewById<TextView>(Resource.Id.amount).Text);
            var dishes = item.FindViewById<LinearLayout>(Resource.Id.dishes);
            // Two dish rows, not three: both pizza lines become one row with 1 + 2 = 3.
            Assert.Equal(2, dishes.ChildCount);
            Assert.Equal("Pizza x 3 ", dishes.GetChildAt(0).FindViewById<TextView>(Resource.Id.dishName).Text);
            // The merged pizza row keeps the first line's cheese, and the topping text ends with a
            // line break.
            Assert.Equal("Cheese x 2 " + Environment.NewLine, dishes.GetChildAt(0).FindViewById<TextView>(Resource.Id.toppingName).Text);
            Assert.Equal("Cola x 1 ", dishes.GetChildAt(1).FindViewById<TextView>(Resource.Id.dishName).Text);
            // A dish without toppings hides its topping view rather than showing it empty.
            Assert.Equal(ViewStates.Gone, dishes.GetChildAt(1).FindViewById<TextView>(Resource.Id.toppingName).Visibility);

            // A tap on the row raises ItemClick with the very order object the row shows.
            item.PerformClick();
            Assert.Same(order, tapped);
        }
    }
}
