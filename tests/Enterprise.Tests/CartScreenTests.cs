/*
 * Runs cart journeys through Phone and checks the printed screens together with the static
 * CartHelper. Each test object gets its own data folder, which Dispose removes, and the
 * constructor empties the cart before any run. SignUpWithAddress signs up and saves one address in
 * a first run, so later runs on the same folder have an account. Runs with --api aimed at a closed
 * local port show how sending and the order history behave when the server cannot be reached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PortableServices.Helpers;
using ValsaVik.Business.Library.Model.Stock;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The cart as a user reaches it from the main screen: lines and total, sending the order with the account's
    /// address, the order history and repeating an order. The cart lives in the app process, so each test starts
    /// with an empty one; a test that needs an account signs up in a first run and keeps it in its data folder.
    /// </summary>
    public class CartScreenTests : IDisposable
    {
        private readonly string _data = Directory.CreateTempSubdirectory("cart-").FullName;

        public CartScreenTests()
        {
            CartHelper.Instance.SetCart(new Document { Lots = new List<Lot>() });
        }

        public void Dispose()
        {
            Directory.Delete(_data, true);
        }

        /// <summary>
        /// Arguments that point each run at this test's folder.
        /// </summary>
        private string[] Data => new[] { "--data", _data };

        private void SignUpWithAddress()
        {
            var address = new[]
            {
                "tap Account", "tap My addresses", "tap fab", "type address_name Home", "type address_street Main St",
                "type address_house 5", "type address_apartment 12", "type address_phone 069000111", "tap btn_save_address"
            };
            // One run, so the address is saved under the account created by the sign-up steps
            // before it.
            Phone.RunWith(Data, Phone.SignUpForm("secret", "secret").Concat(address).ToArray());
        }

        [Fact]
        public void PlusAndMinusChangeTheLineAndTheTotalAndTheLastMinusEmptiesTheCart()
        {
            // screens[0] is the start screen and each step adds one: [1] ordered, [2] cart, [3]
            // after plus, then one after each minus.
            var screens = Phone.Screens(Phone.Run("tap btn_order#3", "tap cart", "tap btn_plus", "tap btn_minus", "tap btn_minus"));

            var cart = screens[3];
            Assert.Contains("TextView #title \"Mushroom pizza\"", cart);
            Assert.Contains("TextView #quantity \"2\"", cart);
            // Two pizzas at 110 each: 220.
            Assert.Contains("TextView #cart_total \"220 MDL\"", cart);

            // Two minuses from 2 remove the line instead of leaving it at 0, and with nothing to
            // send the button is disabled.
            cart = screens.Last();
            Assert.DoesNotContain("Mushroom pizza", cart);
            Assert.Contains("TextView #cart_total \"0 MDL\"", cart);
            Assert.Contains("Button #btnSendOrder \"Send order\" (disabled)", cart);
        }

        [Fact]
        public void ASentOrderIsInTheHistoryAndTappingItPutsItBackInTheCart()
        {
            SignUpWithAddress();

            var output = Phone.RunWith(Data, "tap btn_order#3", "tap cart", "tap btnSendOrder", "tap Account", "tap Order history");

            // The cart offers the account's one address, shown as street and house.
            Assert.Contains("Spinner #addressesSpinner \"Main St, 5\" (options: Main St, 5)", output);
            Assert.Contains("toast: Your order was sent", output);
            var sent = CartHelper.Instance.SentOrder;
            // Name and phone are the account's, not the address's own phone 069000111; street,
            // house and apartment come from the saved address.
            Assert.Equal(("Ann", "069123456", 1, "Main St", "5", "12"), (sent.Name, sent.Phone, sent.City, sent.Street, sent.House, sent.Apartment));
            var history = Phone.LastScreen(output);
            Assert.Contains("TextView #dishName \"Mushroom pizza x 1", history);
            Assert.Contains("TextView #amount \"110.00 MDL\"", history);

            // A new run on the same folder; tapping the order's code fills the cart with that
            // order's lines.
            output = Phone.RunWith(Data, "tap Account", "tap Order history", "tap code");

            var cart = Phone.LastScreen(output);
            Assert.Contains("[ShoppingCart]", cart);
            Assert.Contains("TextView #title \"Mushroom pizza\"", cart);
            Assert.Contains("TextView #cart_total \"110 MDL\"", cart);
        }

        [Fact]
        public void WithoutAnAccountOrWithoutTheServerTheOrderStaysInTheCartAndTheHistorySaysSo()
        {
            var output = Phone.RunWith(Data, "tap btn_order#3", "tap cart", "tap btnSendOrder");

            Assert.Contains("toast: Sign up in the Profile to send an order", output);
            Assert.Contains("TextView #title \"Mushroom pizza\"", Phone.LastScreen(output));

            SignUpWithAddress();
            // Nothing listens on port 1 of localhost, so every API call fails; the pizza ordered
            // in the first run is still in the cart because the cart lives in this process.
            output = Phone.RunWith(Data.Concat(new[] { "--api", "http://127.0.0.1:1" }).ToArray(), "tap cart", "tap btnSendOrder");

            var cart = Phone.LastScreen(output);
            Assert.Contains("toast: Something went wrong, please try again", cart);
            Assert.Contains("TextView #title \"Mushroom pizza\"", cart);
            Assert.Contains("Button #btnSendOrder \"Send order\"", cart);
            // The failed send leaves the button enabled, so the order can be sent again.
            Assert.DoesNotContain("(disabled)", cart);

            var history = Phone.LastScreen(Phone.RunWith(Data.Concat(new[] { "--api", "http://127.0.0.1:1" }).ToArray(), "tap Account", "tap Order history"));
            Assert.Contains("toast: Something went wrong, please try again", history);
            // Once the failed load has reported its error, the loading view is gone.
            Assert.DoesNotContain("#loadingCar", history);
        }
    }
}
