/*
 * Walks the catalogue, restaurant and news screens through Phone and checks the printed screens,
 * mostly that texts appear and in which order. InOrder does the ordering check. The first test
 * empties the static cart before its run and reads it afterwards. The restaurant test clears the
 * static service filter, so later tests start unfiltered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PortableServices.Helpers;
using ValsaVik.Business.Library.Model.Stock;
using Xunit;

namespace Enterprise.Tests
{
    public class CatalogueScreenTests
    {
        /// <summary>
        /// Finds each text's first occurrence; every text must be present and the positions already
        /// ascending, e.g. 4, 9, 20 passes and 9, 4, 20 fails. Equal positions pass, and later
        /// occurrences are ignored.
        /// </summary>
        private static void InOrder(string screen, params string[] texts)
        {
            var positions = texts.Select(x => screen.IndexOf(x, StringComparison.Ordinal)).ToArray();
            Assert.DoesNotContain(-1, positions);
            Assert.Equal(positions.OrderBy(x => x), positions);
        }

        [Fact]
        public void MenuOpensGroupsThenSubGroupsThenArticlesWhoseOrderButtonFillsTheCartOrOpensTheDetails()
        {
            CartHelper.Instance.SetCart(new Document { Lots = new List<Lot>() });

            // A #n suffix picks the n-th control of that id on the screen, counting from 1: here
            // #2 is Mushroom pizza and #1 Margherita.
            var screens = Phone.Screens(Phone.Run("tap Menu", "tap Pizza", "tap Veggie pizza", "tap btn_order#2", "tap btn_order#1"));

            InOrder(screens[1], "\"Pizza\"", "\"Burgers\"", "\"Drinks\"");
            Assert.DoesNotContain("Veggie pizza", screens[1]);
            Assert.Contains("\"Veggie pizza\"", screens[2]);
            Assert.DoesNotContain("Burgers", screens[2]);
            InOrder(screens[3], "\"Margherita\"", "\"Mushroom pizza\"");
            Assert.DoesNotContain("Pepperoni", screens[3]);
            // A plain article goes straight into the cart and the screen stays; one with options
            // opens its details and adds nothing, so the cart holds only A-103.
            Assert.StartsWith("[MainActivity]", screens[4]);
            Assert.StartsWith("[ArticleDetails]", screens[5]);
            Assert.Contains("\"Margherita\"", screens[5]);
            Assert.Equal(new[] { "A-103" }, CartHelper.Instance.GetCart().Lots.Select(x => x.Article.Code));
        }

        [Fact]
        public void ALunchNotServedTodayKeepsItsOrderButtonDisabled()
        {
            // Of two lunches on different weekdays of different weeks, at most one can be ordered on any day.
            var screens = Phone.Screens(Phone.Run("tap Menu", "tap Lunch of the day"));

            Assert.Contains("\"Monday lunch\"", screens[2]);
            Assert.Contains("\"Wednesday lunch\"", screens[2]);
            // At least one of the two lunches shows a disabled Order button.
            Assert.Contains("Button #btn_order \"Order\" (disabled)", screens[2]);
        }

        [Fact]
        public void RestaurantsShowTheirDescriptionsAreSortedByDistanceAndNarrowedToThoseWithEveryTickedService()
        {
            try
            {
                // Without --location the list still shows each restaurant's description.
                Assert.Contains("TextView #description \"Next to the shopping mall, with its own car park\"", Phone.Run("tap Restaurants"));
                // The location is given as latitude,longitude; screens[1] is the list, [2] comes
                // after ticking Parking and [3] after filtering.
                var screens = Phone.Screens(Phone.RunWith(new[] { "--location", "47.76,27.93" }, "tap Restaurants", "tap Parking", "tap btn_filter"));

                InOrder(screens[1], "Independentei St 5, Balti", "Stefan cel Mare Blvd 100", "Dacia Blvd 40");
                // The tick stays shown after filtering, and only restaurants with parking remain,
                // still ordered by distance.
                Assert.Contains("#check (checked)", screens[3]);
                InOrder(screens[3], "Independentei St 5, Balti", "Dacia Blvd 40");
                Assert.DoesNotContain("Stefan cel Mare", screens[3]);
            }
            finally
            {
                // The ticked services stay selected for the next screen that lists restaurants.
                SharedBranchHelper.SelectedOptions = null;
            }
        }

        [Fact]
        public void NewsListsThePosts()
        {
            var screens = Phone.Screens(Phone.Run("tap News"));

            // The posts must appear in this order on the news screen.
            InOrder(screens[1], "Two pizzas for the price of one on Tuesdays", "Try the new Pepperoni", "Demo Diner Balti is open");
        }
    }
}
