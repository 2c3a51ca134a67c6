/*
 * Checks the start screen and ordering from it through Phone, reading the static cart through
 * CartHelper after each run. Tests that order something empty the cart first. The last test
 * preloads the cart with a line and selects it, so the details screen edits that line rather than
 * adding a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PortableServices.Helpers;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Stock;
using Xunit;

namespace Enterprise.Tests
{
    public class HomeScreenTests
    {
        private static List<Lot> Cart => CartHelper.Instance.GetCart().Lots;

        [Fact]
        public void StartingShowsTheSliderAndArticlesOfTheFirstGroup()
        {
            // With no steps, the output is the start screen alone.
            var screen = Phone.Run();

            Assert.Contains("ImageView (image: https://mobileapi.example/images/slide-tuesday.jpg)", screen);
            Assert.Contains("TextView #caption \"Pizza\"", screen);
            Assert.Contains("TextView #title \"Margherita\"", screen);
            Assert.Contains("TextView #title \"Mushroom pizza\"", screen);
            // Only the first group's articles are listed, so no burger appears.
            Assert.DoesNotContain("Classic burger", screen);
        }

        [Fact]
        public void OrderingAPlainArticlePutsItInTheCart()
        {
            CartHelper.Instance.SetCart(new Document { Lots = new List<Lot>() });

            // The third order button is Mushroom pizza, which has no options and goes straight
            // into the cart with quantity 1.
            Phone.Run("tap btn_order#3");

            var lot = Assert.Single(Cart);
            Assert.Equal(("Mushroom pizza", 1m), (lot.Article.Names[0].Value, lot.Quantity.Value));
        }

        [Fact]
        public void OrderingAnArticleWithOptionsAddsItWithTheToppingAndSauceChosenOnItsScreen()
        {
            CartHelper.Instance.SetCart(new Document { Lots = new List<Lot>() });

            // The first visit picks an option and leaves with back, so nothing from it reaches the
            // cart; the second visit picks the first and third options and adds.
            var screen = Phone.Run("tap btn_order#1", "tap btn_plus#2", "back", "tap btn_order#1", "tap btn_plus#1", "tap btn_plus#3", "tap btn_add_to_cart");

            Assert.Contains("[ArticleDetails]", screen);
            Assert.Contains("TextView #title \"Extra cheese\"", screen);
            Assert.Contains("TextView #title \"Barbecue sauce\"", screen);
            // Adding returns to the main screen, which is printed after the last details screen.
            Assert.True(screen.LastIndexOf("[MainActivity]") > screen.LastIndexOf("[ArticleDetails]"));
            var lot = Assert.Single(Cart);
            Assert.Equal("Margherita", lot.Article.Names[0].Value);
            Assert.Equal(new[] { ("T-201", 1m), ("SAUCE-301", 1m) }, lot.Lots.Select(x => (x.Article.Code, x.Quantity.Value)));
            // Margherita 95 plus cheese 15 plus sauce 8 gives 118.
            Assert.Equal(95m + 15m + 8m, CartHelper.Instance.GetCart().CreditSum);
        }

        [Fact]
        public void OpenedForACartLineItShowsAndSavesThatLinesToppings()
        {
            var cheese = new Lot { Article = new Article { Id = Guid.Parse("20000000-0000-0000-0000-000000000201"), Code = "T-201", Price = 15 }, Quantity = 1, CreditPrice = 15 };
            var line = new Lot { Article = new Article { Id = Guid.Parse("20000000-0000-0000-0000-000000000101"), Code = "A-101", Price = 95, Settings = new[] { new KeyValue("has_options", "1") } },
                                 Quantity = 2, CreditPrice = 95, Lots = new List<Lot> { cheese } };
            CartHelper.Instance.SetCart(new Document { Lots = new List<Lot> { line } });
            // With the line selected, the details screen loads that line's toppings and saves into
            // it.
            CartHelper.Instance.SelectedLot = line;

            var screen = Phone.Run("tap btn_order#1", "tap btn_plus#1", "tap btn_add_to_cart");

            // The cheese topping shows its current quantity, 1, before the plus.
            Assert.Contains("TextView #quantity \"1\"", screen);
            // Saving edits the same lot in place; no second line is added.
            Assert.Same(line, Assert.Single(Cart));
            Assert.Equal(new[] { ("T-201", 2m) }, line.Lots.Select(x => (x.Article.Code, x.Quantity.Value)));
            // The line's quantity multiplies the dish and its toppings together: 2 × (95 + 2 × 15)
            // = 250.
            Assert.Equal(2 * (95m + 2 * 15m), CartHelper.Instance.GetCart().CreditSum);
            Assert.Null(CartHelper.Instance.SelectedLot);
        }
    }
}
