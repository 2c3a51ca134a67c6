/*
 * Exercises the shared portable services through their static helpers and extension methods. These
 * cover per-application configuration, locale-aware names, e-mail and distance checks, branch and
 * group sorting, article ordering and options, the singleton cart, conversion between cart
 * documents and orders, and the JSON contract resolver. Small builders turn flat key/value string
 * lists into the settings arrays that most of these helpers read. Tests that change the locale,
 * the application type, the selected options, the cart or an event subscription undo it in a
 * finally block, so later tests start from the same values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using PortableServices;
using PortableServices.Converters;
using PortableServices.Extensions;
using PortableServices.Helpers;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Integration.Jaldaria;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Stock;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The shared services hold static state (SharedConfig.AppType, the translation locale, the
    /// selected branch options, the cart), so these tests run one after another in one collection.
    /// </summary>
    [Collection("PortableServices static state")]
    public class PortableServicesTests
    {
        /// <summary>
        /// Pairs up alternating key and value strings, so ("a","1","b","2") gives two entries. The
        /// count is pairs.Length / 2, so an odd trailing key is dropped and no arguments give an
        /// empty array.
        /// </summary>
        private static KeyValue[] Settings(params string[] pairs)
        {
            return Enumerable.Range(0, pairs.Length / 2).Select(i => new KeyValue(pairs[2 * i], pairs[2 * i + 1])).ToArray();
        }

        private static Article NewArticle(string code, decimal? price, params string[] settings)
        {
            // Each call gets a new random Id, and settings are passed as flat key/value strings.
            return new Article { Id = Guid.NewGuid(), Code = code, Price = price, Settings = Settings(settings) };
        }

        private static BranchGroup NewGroup(SplitBranchType type, string code, string order = null)
        {
            // Without an order value the settings array is empty, not null.
            return new BranchGroup
            {
                Id = Guid.NewGuid(),
                Code = code,
                BranchSplit = new BranchSplit { SplitBranchType = type },
                Settings = order == null ? new KeyValue[0] : Settings("order", order)
            };
        }

        private static ArticleGroup NewArticleGroup(string code, string parent, string order)
        {
            // parent_id holds the parent group's code, with "0" marking a top-level group in the
            // tests below, and order is the numeric sort key.
            return new ArticleGroup { Id = Guid.NewGuid(), Code = code, Settings = Settings("parent_id", parent, "order", order) };
        }

        [Fact]
        public void SharedConfigAnswersPerApplicationType()
        {
            // AppType is process-wide, so the current value is saved here and put back in finally.
            var before = SharedConfig.AppType;
            try
            {
                SharedConfig.AppType = ApplicationType.Jaldaria;
                Assert.Equal("Demo Diner", SharedConfig.AppName);
                Assert.Equal("<OK_APP_ID>", SharedConfig.OK_APPID);
                Assert.Equal(new List<string> { "15", "6", "16" }, SharedConfig.AdditionalMenuItemCodes);

                SharedConfig.AppType = ApplicationType.DalraLixRo;
                Assert.Equal("Demo Bakery", SharedConfig.AppName);
                Assert.Equal("<FACEBOOK_APP_ID_3>", SharedConfig.FACEBOOK_APPID);
                Assert.Equal("<GA_TRACKER_ID_2>", SharedConfig.GA_TrackerId);
                Assert.Equal("", SharedConfig.OK_APPID);
                Assert.Equal("00000000-0000-0000-0000-000000000003", SharedConfig.ORGANISATION_ID);
                Assert.Equal("https://mobileapi.example/", SharedConfig.ENDPOINT);

                // The value 7 is cast straight to the enum, and for it the endpoint is expected to
                // be empty and the extra menu codes null.
                SharedConfig.AppType = (ApplicationType)7;
                Assert.Equal("", SharedConfig.ENDPOINT);
                Assert.Null(SharedConfig.AdditionalMenuItemCodes);
            }
            finally
            {
                SharedConfig.AppType = before;
            }
        }

        [Fact]
        public void GetSensePrefersTheLocaleThenTheFirstNonEmptyName()
        {
            var before = SharedTranslationsHelper.Locale;
            try
            {
                // The ru name is present but empty, so it counts as missing.
                var names = Settings("ru", "", "ro", "Pizza RO", "en", "Pizza EN");
                SharedTranslationsHelper.Locale = "en";
                Assert.Equal("Pizza EN", names.GetSense());
                SharedTranslationsHelper.Locale = "ru";
                // With locale ru the empty ru entry is skipped, and the first non-empty name in
                // array order, ro, wins over en.
                Assert.Equal("Pizza RO", names.GetSense());
                // A null array yields an empty string rather than an exception.
                Assert.Equal("", ((KeyValue[])null).GetSense());
            }
            finally
            {
                SharedTranslationsHelper.Locale = before;
            }
        }

        [Fact]
        public void SharedCommonHelperChecksEmailsMeasuresDistancesAndSerializes()
        {
            Assert.True(SharedCommonHelper.EmailIsValid("ana.pop@mail.example.md"));
            // Rejected here are a domain without a dot, a local part that starts with a dot, and
            // null.
            Assert.False(SharedCommonHelper.EmailIsValid("ana@mail"));
            Assert.False(SharedCommonHelper.EmailIsValid(".ana@mail.md"));
            Assert.False(SharedCommonHelper.EmailIsValid(null));

            // Points one degree of latitude apart on the same meridian are expected to be about
            // 111.19 km apart, to two decimals.
            Assert.Equal(111.19, SharedCommonHelper.GetDistance(47, 28, 48, 28), 2);

            var json = SharedCommonHelper.Serialize(new KeyValue("ru", "Пицца"));
            Assert.Equal("{\"Key\":\"ru\",\"Value\":\"Пицца\"}", json);
            Assert.Equal("Пицца", SharedCommonHelper.DeserializeFromString<KeyValue>(json).Value);

            var fault = new FaultExceptionDetail("ALL_FIELDS_ARE_REQUIRED");
            fault.Items.Add(new FaultExceptionDetail { Code = "Field {0}", Message = "Field {0}", Parameters = new object[] { "Phone" } });
            fault.Items.Add(new FaultExceptionDetail("WRONG_PHONE {0}", "+373"));
            // Each detail becomes its own line with its parameters put into the {0} placeholder:
            // the top message, then "Field Phone", then "WRONG_PHONE +373". Empty lines are
            // dropped by the split.
            var lines = SharedCommonHelper.GetExceptionDetailItems(fault).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "ALL_FIELDS_ARE_REQUIRED", "Field Phone", "WRONG_PHONE +373" }, lines);
        }

        [Fact]
        public void SharedBranchHelperListsCitiesBranchesAndServicesAndBindsDistance()
        {
            // north and south are cities whose order settings reverse their list order, and wifi
            // and parking are services without an order.
            var north = NewGroup(SplitBranchType.City, "2", "2");
            var south = NewGroup(SplitBranchType.City, "1", "1");
            var wifi = NewGroup(SplitBranchType.Service, "wifi");
            var parking = NewGroup(SplitBranchType.Service, "parking");
            var a = new Branch { Latitude = 1, Longitude = 1, BranchGroups = new List<BranchGroup> { north, wifi } };
            var b = new Branch { Latitude = 0, Longitude = 0, BranchGroups = new List<BranchGroup> { south, wifi, parking } };
            var c = new Branch { BranchGroups = new List<BranchGroup> { north } };
            // The last branch has no groups at all, and the listings must still work with it
            // present.
            var branches = new List<Branch> { a, b, c, new Branch() };
            try
            {
                // Cities are listed once each and sorted by their order setting: south (1) before
                // north (2).
                Assert.Equal(new[] { south, north }, SharedBranchHelper.GetCities(branches));
                // Matching branches keep their list order, and the branch without groups is
                // skipped.
                Assert.Equal(new[] { a, c }, SharedBranchHelper.GetBranchesByCity(north, branches));
                // Services come out once each, in first-seen order.
                Assert.Equal(new[] { wifi, parking }, SharedBranchHelper.GetDistinctServices(branches));

                // With parking selected, only branches offering parking count. That leaves b
                // alone, so only its city is listed and north has no branch left.
                SharedBranchHelper.SelectedOptions = new List<BranchGroup> { parking };
                Assert.Equal(new[] { south }, SharedBranchHelper.GetCities(branches));
                Assert.Empty(SharedBranchHelper.GetBranchesByCity(north, branches));
            }
            finally
            {
                // SelectedOptions is static, and clearing it keeps later tests unfiltered.
                SharedBranchHelper.SelectedOptions = null;
            }

            // The point is latitude 0, longitude 1, so a at (1,1) is one degree of latitude away,
            // about 111.19 km. Branch b, with both coordinates zero, and c, with none set, are
            // both expected to get 0.
            SharedBranchHelper.BindDistance(branches, 0, 1);
            Assert.Equal(111.19, a.Distance.Value, 2);
            Assert.Equal(0, b.Distance);
            Assert.Equal(0, c.Distance);

            var bar = NewGroup(SplitBranchType.Service, "bar", "10");
            var kids = NewGroup(SplitBranchType.Service, "kids", "2");
            // Only service groups are kept, sorted numerically: kids (2) before bar (10), where
            // string order would put "10" first. The city group is dropped.
            Assert.Equal(new[] { kids, bar }, SharedBranchHelper.GetServices(new Branch { BranchGroups = new List<BranchGroup> { bar, north, kids } }));
            Assert.Empty(SharedBranchHelper.GetServices(new Branch()));
        }

        [Fact]
        public void SharedBranchGroupHelperSortsByTheOrderSetting()
        {
            var second = NewGroup(SplitBranchType.City, "b", "2");
            var first = NewGroup(SplitBranchType.City, "a", "1");
            var bad = NewGroup(SplitBranchType.City, "x", "x");

            // An order value that does not parse becomes index 999 and sorts last.
            Assert.Equal(new[] { first, second, bad }, SharedBranchGroupHelper.Sort(new List<BranchGroup> { bad, second, first }));
            Assert.Equal(999, bad.Index);
            // A null list gives null back, not an empty list.
            Assert.Null(SharedBranchGroupHelper.Sort(null));
            var unset = new BranchGroup();
            // A group with no settings sorts ahead of order 1, unlike the unparsable value, which
            // goes last.
            Assert.Equal(new[] { unset, first }, SharedBranchGroupHelper.Sort(new List<BranchGroup> { first, unset }));

            var tenth = new PostGroup { Settings = Settings("order", "10") };
            var twice = new PostGroup { Settings = Settings("order", "2") };
            // PostGroup gets the same numeric ordering through the SortByOrder extension, so 2
            // comes before 10.
            Assert.Equal(new[] { twice, tenth }, new List<PostGroup> { tenth, twice }.SortByOrder());
        }

        [Fact]
        public void SharedArticleGroupHelperFindsTopLevelAndSubGroupsAndAnnouncesTheFirstGroup()
        {
            var drinks = NewArticleGroup("drinks", "0", "10");
            var pizza = NewArticleGroup("pizza", "0", "2");
            var hot = NewArticleGroup("hot", "pizza", "2");
            var veggie = NewArticleGroup("veggie", "pizza", "1");
            var cold = NewArticleGroup("cold", "pizza", "10");
            var groups = new List<ArticleGroup> { drinks, hot, cold, pizza, veggie };

            // Top-level groups are those with parent_id "0", sorted by order: pizza (2) before
            // drinks (10).
            Assert.Equal(new[] { pizza, drinks }, SharedArticleGroupHelper.GetTopLevelGroups(groups));
            // Children are matched by the parent's code and sorted numerically: veggie 1, hot 2,
            // cold 10.
            Assert.Equal(new[] { veggie, hot, cold }, SharedArticleGroupHelper.GetSubGroups(pizza, groups));
            Assert.Empty(SharedArticleGroupHelper.GetSubGroups(drinks, groups));
            // A null parent gives null, while a parent with no children gives an empty list.
            Assert.Null(SharedArticleGroupHelper.GetSubGroups(null, groups));

            ArticleGroup announced = null;
            FirstGroupChanged handler = (sender, group) => announced = group;
            // The event is static, so the handler is removed in finally even if SetFirstGroup
            // throws.
            SharedArticleGroupHelper.OnFirstGroupChangedEvent += handler;
            try
            {
                SharedArticleGroupHelper.SetFirstGroup(pizza);
            }
            finally
            {
                SharedArticleGroupHelper.OnFirstGroupChangedEvent -= handler;
            }
            Assert.Same(pizza, announced);
            // SetFirstGroup both raises the event with the group and stores it in FirstGroup.
            // FirstGroup is not reset afterwards.
            Assert.Same(pizza, SharedArticleGroupHelper.FirstGroup);
        }

        [Fact]
        public void SharedArticleHelperSortsFindsRelatedArticlesAndSpotsOptions()
        {
            var before = SharedTranslationsHelper.Locale;
            // The names exist only in ru, so the locale is switched to read them and restored
            // afterwards.
            SharedTranslationsHelper.Locale = "ru";
            try
            {
                var cola = NewArticle("A-012", 20);
                cola.Names = Settings("ru", "Кола");
                var beer = NewArticle("5", 30);
                beer.Names = Settings("ru", "Пиво");
                Assert.Equal(new[] { cola, beer }, SharedArticleHelper.SortArticles(new List<Article> { beer, cola }, null));
            }
            finally
            {
                SharedTranslationsHelper.Locale = before;
            }

            var group = new ArticleGroup { Code = "pizza" };
            // category is a JSON list of group code and position. The code is compared without
            // case, so PIZZA counts for the pizza group.
            var old = NewArticle("1", 90, "category", "[{\"Key\":\"PIZZA\",\"Value\":\"1\"}]", "last_update", "2020");
            var fresh = NewArticle("2", 90, "category", "[{\"Key\":\"pizza\",\"Value\":\"1\"}]", "last_update", "2024");
            var first = NewArticle("3", 90, "category", "[{\"Key\":\"pizza\",\"Value\":\"0\"}]");
            var other = NewArticle("4", 90, "category", "[{\"Key\":\"pasta\",\"Value\":\"0\"}]");
            var plain = NewArticle("5", 90);
            // Position 0 comes first. fresh and old tie at 1, and the later last_update goes
            // first. other has only a pasta entry, so its position is 999 and it comes last. plain
            // has no category setting and is left out.
            Assert.Equal(new[] { first, fresh, old, other }, SharedArticleHelper.SortArticles(new List<Article> { other, old, plain, fresh, first }, group));

            // A lunch of this week left with the week an earlier call wrote, and one of the other week, both for today.
            var week = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(DateTime.Now, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday) % 2;
            var today = ((int)DateTime.Now.DayOfWeek).ToString();
            // Worked case: in an odd week thisWeek starts with week -1 and week_bcp 1, and after
            // sorting its week is expected to read 1. In an even week it starts at 2 and ends at
            // 0. Parity uses the FirstFourDayWeek rule with weeks starting on Monday.
            var thisWeek = NewArticle("6", 50, "category", "[]", "week", week == 0 ? "2" : "-1", "week_bcp", week.ToString(), "day", today);
            var otherWeek = NewArticle("7", 50, "category", "[]", "week", (1 - week).ToString(), "day", today);
            SharedArticleHelper.SortArticles(new List<Article> { otherWeek, thisWeek }, group);
            // Sorting twice checks that a second pass still leaves exactly one CanOrderToday
            // setting per article and keeps the week value.
            SharedArticleHelper.SortArticles(new List<Article> { otherWeek, thisWeek }, group);
            Assert.Equal(week.ToString(), thisWeek.SettingValue("week"));
            // Both articles are marked for today's day, so only the one with the current week
            // parity may be ordered today.
            Assert.Equal("True", Assert.Single(thisWeek.Settings, x => x.Key == "CanOrderToday").Value);
            Assert.Equal("False", Assert.Single(otherWeek.Settings, x => x.Key == "CanOrderToday").Value);

            var articles = new List<Article> { NewArticle("A-012", 1), NewArticle("12", 1), NewArticle("B5", 1) };
            var combo = NewArticle("9", 1, "related", "[\"5\",\"99\",\"012\"]");
            // related lists article codes, and the results follow that list: "5" finds B5 and
            // "012" finds A-012. "12" does not count as "012", and "99" finds nothing. The call
            // returns a task, which Result waits on.
            var related = SharedArticleHelper.Instance.GetArticlesBySettingsKey(combo, "related", articles).Result;
            Assert.Equal(new[] { articles[2], articles[0] }, related);
            // A key the article lacks gives an empty list rather than null.
            Assert.Empty(SharedArticleHelper.Instance.GetArticlesBySettingsKey(combo, "missing", articles).Result);

            Assert.True(SharedArticleHelper.IsArticleHasOptions(NewArticle("1", 1, "has_options", "1")));
            Assert.True(SharedArticleHelper.IsArticleHasOptions(NewArticle("1", 1, "AvailThisCompanyOptions", "[\"x\"]")));
            // An empty company options list falls through to AvailCurrentOptions.
            Assert.True(SharedArticleHelper.IsArticleHasOptions(NewArticle("1", 1, "AvailThisCompanyOptions", "[]", "AvailCurrentOptions", "[\"y\"]")));
            // has_options 0 together with a value that is not JSON gives false without throwing.
            Assert.False(SharedArticleHelper.IsArticleHasOptions(NewArticle("1", 1, "has_options", "0", "AvailCurrentOptions", "not json")));
            Assert.False(SharedArticleHelper.IsArticleHasOptions(new Article()));
        }

        [Fact]
        public void CartHelperAddsArticlesWithToppingsTotalsAndRemoves()
        {
            // CartHelper is a shared singleton, so the cart is replaced first and reset in
            // finally.
            var cart = CartHelper.Instance;
            cart.SetCart(new Document { Lots = new List<Lot>() });
            Document changed = null;
            CartItemChangedEvent handler = (sender, args) => changed = args.Cart;
            cart.ECartItemChangedEvent += handler;
            try
            {
                var cola = NewArticle("101", 50);
                cart.SaveItem(cola, 1);
                // A second add of the same plain article merges into the first lot: quantity 1 + 2
                // = 3.
                cart.SaveItem(cola, 2);

                var pizza = NewArticle("202", 100, "has_options", "1");
                // The topping is expected to end up in the lot the next SaveItem creates for the
                // pizza, as a single sub-lot of quantity 2 with cake 3.
                cart.SaveArticleTopping(pizza, NewArticle("301", 10), 2);
                cart.SaveItem(pizza, 2, 3);
                // Adding the same article with options again makes a new lot without toppings
                // instead of merging.
                cart.SaveItem(pizza, 1);

                var lots = cart.GetCart().Lots;
                Assert.Equal(3, lots.Count);
                Assert.Equal(3, lots[0].Quantity);
                Assert.Equal(2, lots[1].Lots.Single().Quantity);
                Assert.Equal(3, lots[1].GetCake());
                Assert.Null(lots[2].Lots);
                // The totals are cola 3 × 50 = 150, the first pizza 2 × (100 + 2 × 10) = 240, and
                // the second pizza 100, which makes 490. The topping is counted per pizza.
                Assert.Equal(490, cart.GetCart().DebitSum);
                Assert.Equal(490, cart.GetCart().CreditSum);
                Assert.Same(cart.GetCart(), changed);

                cart.RemoveItem(lots[1]);
                // A negative quantity equal to the lot's count takes it to zero and removes the
                // lot, leaving the single 100 pizza.
                cart.SaveItem(lots[0], -3);
                Assert.Equal(100, cart.GetCart().DebitSum);
                Assert.Single(cart.GetCart().Lots);
            }
            finally
            {
                cart.ECartItemChangedEvent -= handler;
                cart.SetCart(new Document { Lots = new List<Lot>() });
            }
        }

        [Fact]
        public void CartHelperSavesLotsChecksDeliveryAndClearsWhenSent()
        {
            var cart = CartHelper.Instance;
            CartState? state = null;
            CartStateChangeEvent handler = (sender, args) => state = args.State;
            cart.ECartStateChangeEvent += handler;
            try
            {
                var salad = new Lot { Article = NewArticle("7", 40), Quantity = 1, DebitPrice = 40, CreditPrice = 40 };
                var pie = new Lot { Article = NewArticle("8", 60, "is_delivery", "1"), Quantity = 1, DebitPrice = 60, CreditPrice = 60 };
                cart.SetCart(new Document { Lots = new List<Lot> { salad, pie } });
                // SetCart recalculates the sums from the given lots: 40 + 60.
                Assert.Equal(100, cart.GetCart().DebitSum);

                // SaveLot sets quantity 3 and cake 2 on the existing lot, giving 40 + 3 × 60 =
                // 220.
                cart.SaveLot(pie, 3, 2);
                Assert.Equal(220, cart.GetCart().CreditSum);
                Assert.Equal(2, pie.GetCake());

                cart.DeliveryInfo.Name = "Ana";
                cart.DeliveryInfo.OrderType = OrderType.Delivery;
                // Delivery is refused while the cart holds an article without is_delivery, but a
                // preorder accepts it.
                Assert.False(cart.CanSendOrder());
                cart.DeliveryInfo.OrderType = OrderType.Preorder;
                Assert.True(cart.CanSendOrder());
                cart.DeliveryInfo.OrderType = OrderType.Delivery;
                // Setting the salad's quantity and cake to 0 is enough for delivery to be allowed
                // again.
                cart.SaveLot(salad, 0, 0);
                Assert.True(cart.CanSendOrder());

                // Moving to Sent raises the state event, empties the lots and clears the delivery
                // details except the order type.
                cart.GoToStep(CartState.Sent);
                Assert.Equal(CartState.Sent, state);
                Assert.Equal(CartState.Sent, cart.CurrentState);
                Assert.Empty(cart.GetCart().Lots);
                Assert.Equal(OrderType.Delivery, cart.DeliveryInfo.OrderType);
                Assert.Null(cart.DeliveryInfo.Name);
            }
            finally
            {
                cart.ECartStateChangeEvent -= handler;
                // The state, delivery details and cart are all put back, since the singleton
                // outlives this test.
                cart.GoToStep(CartState.Order);
                cart.DeliveryInfo = new CartDeliveryInfo();
                cart.SetCart(new Document { Lots = new List<Lot>() });
            }
        }

        [Fact]
        public void ToDocumentTurnsAnOrderIntoCartLots()
        {
            var pizza = NewArticle("202", 100);
            var order = new JaldariaOrder
            {
                CreatedOn = new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc),
                Total = 260,
                Dishes = new List<JaldariaOrderDish>
                {
                    new JaldariaOrderDish
                    {
                        ArticleDish = pizza, Quantity = 2, Cake = 3, ArticleSauce = NewArticle("sauce-7", 5),
                        Toppings = new List<JaldariaOrderDishTopping> { new JaldariaOrderDishTopping { ArticleTopping = NewArticle("301", 10), Quantity = 1 } }
                    },
                    new JaldariaOrderDish { ArticleDish = NewArticle("101", 20), Quantity = 1 }
                }
            };

            var document = order.ToDocument();

            // Both sums come from Total (260) rather than from the dish prices.
            Assert.Equal(260, document.CreditSum);
            Assert.Equal(260, document.DebitSum);
            // A UTC creation time becomes an offset of zero.
            Assert.Equal(new DateTimeOffset(2024, 5, 1, 12, 0, 0, TimeSpan.Zero), document.CreatedOn);
            Assert.Same(pizza, document.Lots[0].Article);
            Assert.Equal(100, document.Lots[0].CreditPrice);
            Assert.Equal(3, document.Lots[0].GetCake());
            // The dish with one topping and a sauce yields two sub-lots, with quantities 1 and 2
            // in that order.
            Assert.Equal(new decimal?[] { 1, 2 }, document.Lots[0].Lots.Select(x => x.Quantity));
            // A dish without a cake gets no settings and an empty, not null, sub-lot list.
            Assert.Null(document.Lots[1].Settings);
            Assert.Empty(document.Lots[1].Lots);
            // A null order converts to null.
            Assert.Null(((JaldariaOrder)null).ToDocument());
        }

        [Fact]
        public void ToJaldariaOrderTurnsCartLotsIntoDishesWithToppingsAndSauces()
        {
            var document = new Document
            {
                CreditSum = 230,
                Lots = new List<Lot>
                {
                    new Lot
                    {
                        Article = NewArticle("P-202", 100), Quantity = 2, Settings = Settings("cake", "1"),
                        Lots = new List<Lot>
                        {
                            new Lot { Article = NewArticle("T-301", 10), Quantity = 2 },
                            new Lot { Article = NewArticle("Sauce-7", 0) },
                            new Lot { Article = NewArticle("sauce-8", 0, "sauce_2_option", "1") },
                            new Lot { Article = NewArticle("sauce-bbq", 0) }
                        }
                    },
                    new Lot { Article = NewArticle("101", 10), Quantity = 1 }
                }
            };

            // Codes lose the part up to the dash, so P-202 becomes 202 and T-301 becomes 301.
            // Sub-lots whose code starts with sauce in either case become sauce ids rather than
            // toppings: 7 as the first and 8, marked by sauce_2_option, as the second. sauce-bbq
            // yields neither.
            var order = document.ToJaldariaOrder();

            // Total is taken from CreditSum, and the order and pay types default to delivery and
            // cash.
            Assert.Equal(230, order.Total);
            Assert.Equal(OrderType.Delivery, order.OrderType);
            Assert.Equal(PayType.Cash, order.PayType);
            var dish = order.Dishes[0];
            Assert.Equal("202", dish.Id);
            Assert.Equal(2, dish.Quantity);
            Assert.Equal(1, dish.Cake);
            Assert.Equal("301", dish.Toppings.Single().Id);
            Assert.Equal(7, dish.SauseId);
            Assert.Equal(8, dish.SauseTwoId);
            Assert.Equal("101", order.Dishes[1].Id);
            // A lot without sub-lots gives null toppings, where the reverse conversion gives an
            // empty list.
            Assert.Null(order.Dishes[1].Toppings);
        }

        [Fact]
        public void BindDeliveryInfoTakesTheStreetForDeliveryAndTheRestaurantForAPreorder()
        {
            var info = new CartDeliveryInfo
            {
                UserId = 5, Uid = "u5", Name = "Ana", Phone = "+37360000001", City = new BranchGroup { Code = "3" },
                Street = "Main", Block = "12", Appartment = "4", Entrance = "1", Floor = "2", EntranceCode = "77",
                Restaurant = new Branch { Addresses = Settings("ru", "ул. Мира 1", "ro", "str. Păcii 1") },
                PersonsNumber = "4", Hour = 19, Minutes = 30
            };

            // OrderType is left at its default here, and the result is a delivery. UserId becomes
            // the string "5" and the city code the number 3. Block goes to House, Appartment to
            // Apartment, Entrance to Access and EntranceCode to Code.
            var delivery = new JaldariaOrder().BindDeliveryInfo(info);
            Assert.Equal("5", delivery.UserId);
            Assert.Equal(3, delivery.City);
            Assert.Equal(OrderType.Delivery, delivery.OrderType);
            Assert.Equal(new[] { "Main", "12", "4", "1", "2", "77" }, new[] { delivery.Street, delivery.House, delivery.Apartment, delivery.Access, delivery.Floor, delivery.Code });
            Assert.Null(delivery.Address);
            // A delivery leaves the restaurant address and the person count unset.
            Assert.Equal(0, delivery.Persons);

            var before = SharedTranslationsHelper.Locale;
            SharedTranslationsHelper.Locale = "ro";
            try
            {
                info.OrderType = OrderType.Preorder;
                // For a preorder the address is the restaurant's in the current locale, persons is
                // parsed from "4" and the time is copied, while the street is not.
                var preorder = new JaldariaOrder().BindDeliveryInfo(info);
                Assert.Equal("str. Păcii 1", preorder.Address);
                Assert.Equal(4, preorder.Persons);
                Assert.Equal(19, preorder.Hour);
                Assert.Equal(30, preorder.Minute);
                Assert.Null(preorder.Street);
            }
            finally
            {
                SharedTranslationsHelper.Locale = before;
            }
        }

        [Fact]
        public void GroupPositionAndCakeReadArticleAndLotSettings()
        {
            var article = NewArticle("1", 1, "category", "[{\"Key\":\"PIZZA\",\"Value\":\"3\"}]");
            // The category key matches without case and its value is the position. A missing group
            // or no settings at all gives 999.
            Assert.Equal(3, article.GroupPosition("pizza"));
            Assert.Equal(999, article.GroupPosition("pasta"));
            Assert.Equal(999, new Article().GroupPosition("pizza"));

            var lot = new Lot { Settings = Settings("note", "x") };
            // A null cake reads back as 0.
            lot.AddCake(null);
            Assert.Equal(0, lot.GetCake());
            lot.AddCake(2);
            Assert.Equal(2, lot.GetCake());
            // After both calls the lot holds exactly one setting, so repeated cake values do not
            // pile up as extra entries.
            Assert.Single(lot.Settings);
        }

        [Fact]
        public void ContractResolverWritesAndReadsDatesAsObjectsAndBytesAsNumbers()
        {
            // The resolver changes how DateTimeOffset values and byte arrays are written and read.
            var settings = new JsonSerializerSettings { ContractResolver = new DateTimeOffsetContractResolver() };
            var article = new Article { Code = "1", CreatedOn = new DateTimeOffset(1970, 1, 1, 0, 0, 1, TimeSpan.FromHours(2)), Version = new byte[] { 1, 200 } };

            var json = JsonConvert.SerializeObject(article, settings);
            // Date carries the clock time at the offset, not the UTC instant: 00:00:01 at +2 hours
            // is written as 1000 ms with Offset 120 minutes.
            Assert.Contains("\"CreatedOn\":{\"Date\":\"/Date(1000)/\",\"Offset\":120.0}", json);
            // Bytes are written as a number array instead of Json.NET's default base64 string.
            Assert.Contains("\"Version\":[1,200]", json);

            var read = JsonConvert.DeserializeObject<Article>("{\"Code\":\"2\",\"CreatedOn\":{\"Date\":\"/Date(1000)/\",\"Offset\":0},\"Version\":[3,4],\"Price\":5}", settings);
            Assert.Equal(new DateTimeOffset(1970, 1, 1, 0, 0, 1, TimeSpan.Zero), read.CreatedOn);
            var back = JsonConvert.DeserializeObject<Article>(json, settings).CreatedOn.Value;
            // Reading the object form back gives the same instant and keeps the +2 hour offset.
            Assert.Equal((article.CreatedOn.Value, TimeSpan.FromHours(2)), (back, back.Offset));
            // A plain ISO string is also accepted: noon at -06:00 is the same instant as 18:00
            // UTC.
            Assert.Equal(new DateTimeOffset(2017, 1, 1, 18, 0, 0, TimeSpan.Zero), JsonConvert.DeserializeObject<Article>("{\"CreatedOn\":\"2017-01-01T12:00:00-06:00\"}", settings).CreatedOn);
            // A bare /Date(ms)/ string is read as milliseconds since the Unix epoch.
            Assert.Equal(DateTimeOffset.FromUnixTimeMilliseconds(1501939820837), JsonConvert.DeserializeObject<Article>("{\"CreatedOn\":\"/Date(1501939820837)/\"}", settings).CreatedOn);
            Assert.Equal(new byte[] { 3, 4 }, read.Version);
            Assert.Equal(5, read.Price);
        }
    }
}
