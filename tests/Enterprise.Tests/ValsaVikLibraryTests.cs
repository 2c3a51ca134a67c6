/*
 * Builds library model objects in memory and checks what they compute: flag encoding, grouping of
 * undefined values, document and contract defaults, natural keys, validation messages, signed
 * finance sums, pricing totals, and the collectors used by the FoodHouse, Fest and Raltelix
 * integrations. Most tests use two helpers. NewOrganisation gives an organisation with a fresh Id,
 * and Key renders an entity's Id upper-cased, the way natural keys embed it. No state is shared
 * between tests; each builds and checks its own objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Integration.Fest;
using ValsaVik.Business.Library.Integration.FoodHouse;
using ValsaVik.Business.Library.Integration.Raltelix;
using ValsaVik.Business.Library.Model.Finance;
using ValsaVik.Business.Library.Model.Framework.Common;
using ValsaVik.Business.Library.Model.Framework.Multicurrency;
using ValsaVik.Business.Library.Model.Framework.Multilanguage;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Framework.Security;
using ValsaVik.Business.Library.Model.Stock;
using Xunit;

namespace Enterprise.Tests
{
    public class ValsaVikLibraryTests
    {
        /// <summary>
        /// With no types passed the flags are empty. The Id is always set, so the organisation can
        /// take part in natural keys.
        /// </summary>
        private static Organisation NewOrganisation(params OrganisationActionType[] types)
        {
            return new Organisation { Id = Guid.NewGuid(), OrganisationActionType = new Flags<OrganisationActionType>(types) };
        }

        private static string Key(ValsaVik.Business.Library.Model.GenericEntity entity)
        {
            // Id.Value throws if the entity has no Id, so pass only entities that have one.
            return entity.Id.Value.ToString().ToUpper();
        }

        [Fact]
        public void FlagsAddRemoveAndShowTheValueAsNumberAndLine()
        {
            var flags = new Flags<ArticleActionType>(ArticleActionType.Product);
            flags.AddValue(ArticleActionType.Service);

            Assert.True(flags.HasValue(ArticleActionType.Service));
            Assert.False(flags.HasValue(ArticleActionType.CompositeIn));
            // 9 is Product's bit 1 plus Service's bit 8. Line shows the same bits as a binary
            // string padded to 128 characters.
            Assert.Equal(9, flags.Number);
            Assert.Equal(new string('0', 124) + "1001", flags.Line);
            // None is listed alongside the values that are set.
            Assert.Equal(new[] { ArticleActionType.None, ArticleActionType.Product, ArticleActionType.Service }, flags.GetValues());
            Assert.Equal(9, new Flags<ArticleActionType>("1001").Number);
            // All values together give 31, which is five bits.
            Assert.Equal(31, Flags<ArticleActionType>.SetAllValues().Number);

            flags.RemoveValues(new[] { ArticleActionType.Product, ArticleActionType.Service });
            Assert.False(flags.HasValue(ArticleActionType.Service));
            Assert.Equal(0, flags.Number);
            // An empty set gives a null Line, not a string of zeros.
            Assert.Null(flags.Line);

            flags.AddValues(new[] { ArticleActionType.Product, ArticleActionType.Service });
            flags.RemoveValues(new[] { ArticleActionType.Product, ArticleActionType.Product });
            // Removing Product twice acts like removing it once: Product 1 and Service 8 were
            // re-added, so 9 drops to 8.
            Assert.Equal(8, flags.Number);
        }

        [Fact]
        public void UndefinedValuesGroupsExplicitAndFlaggedValues()
        {
            // The explicit 0d is grouped under None, NullReference maps to null and GuidEmpty maps
            // to Guid.Empty, giving three keys in all.
            var values = new UndefinedValues(ConstantType.NullReference | ConstantType.GuidEmpty, 0d).Values;

            Assert.Equal(new object[] { 0d }, values[ConstantType.None]);
            Assert.Equal(new object[] { null }, values[ConstantType.NullReference]);
            Assert.Equal(new object[] { Guid.Empty }, values[ConstantType.GuidEmpty]);
            Assert.Equal(3, values.Count);
        }

        [Fact]
        public void DocumentSetDefaultsSumsLotsAndNumbersThemWithoutClashes()
        {
            var document = new Document
            {
                DocumentActionType = DocumentActionType.Outcome,
                Lots = new List<Lot>
                {
                    new Lot { Code = " 1 ", CreditSum = 10, DebitSum = 12 },
                    new Lot { CreditSum = 5, DebitVatSum = 1 },
                    null,
                    new Lot { Code = "2", DebitSum = 3 }
                },
                Payoffs = new List<Payoff> { new Payoff(), new Payoff { Code = "1" } }
            };

            // SetDefaults trims codes, numbers the blank ones, skips the null lot and totals the
            // lots into the document.
            document.SetDefaults();

            // " 1 " is trimmed to "1". The blank second lot gets "3", not "2", because a later lot
            // already holds "2", so numbering has to see every code first.
            Assert.Equal(new[] { "1", "3", "2" }, document.Lots.Where(l => l != null).Select(l => l.Code));
            // Credit is 10 + 5 = 15, debit is 12 + 3 = 15, and the debit VAT of 1 comes from the
            // second lot. No lot has a quantity, so Quantity stays 0.
            Assert.Equal(15, document.CreditSum);
            Assert.Equal(15, document.DebitSum);
            Assert.Equal(1, document.DebitVatSum);
            Assert.Equal(0, document.Quantity);
            // The blank payoff gets "2" because the other payoff already holds "1".
            Assert.Equal("2", document.Payoffs[0].Code);
            Assert.NotNull(document.LoadedOn);
        }

        [Fact]
        public void DocumentNaturalKeysAndValidation()
        {
            var organisation = NewOrganisation();
            var article = new Article { Id = Guid.NewGuid() };
            var document = new Document { Organisation = organisation, Article = article, DocumentActionType = DocumentActionType.Outcome, Code = "a1", Number = "n2" };

            // Every key starts with the organisation's Id. The code and number keys add the action
            // type and the value, both upper-cased, as in the organisation key + "OUTCOME" + "A1".
            // The third key pairs the organisation with the article.
            Assert.Equal(new[] { Key(organisation) + "OUTCOMEA1", Key(organisation) + "OUTCOMEN2", Key(organisation) + Key(article) }, document.GetNaturalKeys());
            // An organisation with no Id yields no keys at all, even when a code is set.
            Assert.Empty(new Document { Organisation = new Organisation(), Code = "a1" }.GetNaturalKeys());
            var employee = new Employee { Id = Guid.NewGuid() };
            var tier = new BranchTier { Supplier = new Branch { Id = Guid.NewGuid() }, Consumer = new Branch { Id = Guid.NewGuid() }, Employee = employee };
            var otherTier = new BranchTier { Supplier = new Branch { Id = Guid.NewGuid() }, Consumer = tier.Consumer, Employee = employee };
            // The two tiers share consumer and employee but differ in supplier, and they must have
            // no key in common, so every tier key has to depend on the supplier.
            Assert.Empty(tier.GetNaturalKeys().Intersect(otherTier.GetNaturalKeys()));

            document.DocumentActionType = DocumentActionType.Income;
            document.DocumentOperationType = DocumentOperationType.OutcomeRegular;
            // An Income document with an outcome operation yields exactly one item, with this
            // text.
            Assert.Equal("Document action type [Income] cannot correlate with document operation type [OutcomeRegular].", document.Validate().Items.Single().Message);

            var check = new Document { DocumentActionType = DocumentActionType.Check };
            Assert.Empty(check.Validate().Items);
            // Validate fills in the missing operation of a Check document, so validation changes
            // the object it checks.
            Assert.Equal(DocumentOperationType.OutcomeRegular, check.DocumentOperationType);

            var payment = new Document { DocumentActionType = DocumentActionType.Payment, DocumentOperationType = DocumentOperationType.PaymentIncome, CreditSum = 5, DebitSum = 4 };
            // The Payment sums of 5 and 4 differ, which produces this single message.
            Assert.Equal("Document action type [Payment] credit and debit sums should be positive and equal.", payment.Validate().Items.Single().Message);
        }

        [Fact]
        public void DocumentFinanceSignsTheSumByDirection()
        {
            // Income returns the credit sum unchanged.
            Assert.Equal(7, new Document { DocumentActionType = DocumentActionType.Income, CreditSum = 7 }.Finance());
            // A regular outcome is negative and uses the debit sum (9), while a return uses the
            // credit sum (7). A payment outcome is the credit sum negated, and a check counts as
            // 0.
            Assert.Equal(-9, new Document { DocumentActionType = DocumentActionType.Outcome, DocumentOperationType = DocumentOperationType.OutcomeRegular, CreditSum = 7, DebitSum = 9 }.Finance());
            Assert.Equal(-7, new Document { DocumentActionType = DocumentActionType.Outcome, DocumentOperationType = DocumentOperationType.ReturnRegular, CreditSum = 7, DebitSum = 9 }.Finance());
            Assert.Equal(-7, new Document { DocumentActionType = DocumentActionType.Payment, DocumentOperationType = DocumentOperationType.PaymentOutcome, CreditSum = 7 }.Finance());
            Assert.Equal(0, new Document { DocumentActionType = DocumentActionType.Check, CreditSum = 7 }.Finance());
        }

        [Fact]
        public void ContractDefaultsKeysAndEmailCheck()
        {
            var id = Guid.NewGuid();
            // The e-mail is lower case here; the natural key upper-cases it.
            var contract = new Contract { Id = id, Organisation = NewOrganisation(), Currency = new Currency { Id = Guid.NewGuid() }, Customer = NewOrganisation(), Code = "c1", Email = "a@mail.md" };
            contract.SetDefaults();
            var again = new Contract { Id = id };
            again.SetDefaults();

            Assert.Matches("^[0-9A-F]{8}$", contract.Promo);
            // The promo comes from the Id alone: a second contract with the same Id and nothing
            // else set gets the same eight hex characters.
            Assert.Equal(contract.Promo, again.Promo);
            string keyBase = Key(contract.Organisation) + Key(contract.Currency);
            // The first three keys share the organisation-plus-currency prefix, followed by the
            // code, the customer Id and the e-mail. The promo stands alone as the fourth key.
            Assert.Equal(new[] { keyBase + "C1", keyBase + Key(contract.Customer), keyBase + "A@MAIL.MD", contract.Promo }, contract.GetNaturalKeys());

            Assert.Empty(contract.Validate().Items);
            // An empty contract passes, so the e-mail is checked only when one is given.
            Assert.Empty(new Contract().Validate().Items);
            Assert.Equal("E-mail not valid.", new Contract { Email = "not-an-email" }.Validate().Items.Single().Message);
        }

        [Fact]
        public void ArticleGroupKeysAndValidationFollowItsSplit()
        {
            var split = new ArticleSplit { Id = Guid.NewGuid(), SplitActionType = SplitActionType.Vat };
            var group = new ArticleGroup { ArticleSplit = split, Code = "g1", IsDefault = true, Index = 3, Value = "abc" };

            // The keys are split plus code, the split alone (with IsDefault set), and split plus
            // index.
            Assert.Equal(new[] { Key(split) + "G1", Key(split), Key(split) + "3" }, group.GetNaturalKeys());
            // For a VAT split the value must parse as a decimal: "abc" fails and "0.2" passes.
            Assert.Equal("Incorrect decimal value for VAT.", group.Validate().Items.Single().Message);

            group.Value = "0.2";
            Assert.Empty(group.Validate().Items);
            split.SplitActionType = SplitActionType.Size;
            group.Value = null;
            // For a Size split the rule becomes that a value must be present.
            Assert.Equal("Size cannot be null or empty.", group.Validate().Items.Single().Message);
        }

        [Fact]
        public void PricingTotalsItsContractsWithTheLargerDiscount()
        {
            // GetDiscount keeps the larger of its two discounts, and GetCost takes it off the
            // price: 100 × (1 − 0.2) = 80.
            Assert.Equal(0.2m, Pricing.GetDiscount(new Contract { Discount = 0.1m }, new Contract { Discount = 0.2m }));
            Assert.Equal(80m, Pricing.GetCost(100m, 0.2m));

            var dealer = new Contract { Discount = 0.25m, Customer = NewOrganisation(OrganisationActionType.Public, OrganisationActionType.Dealer) };
            var pricing = new Pricing
            {
                Contract = dealer,
                PricingContracts = new List<PricingContract>
                {
                    new PricingContract
                    {
                        // This contract's 0.1 loses to the dealer's 0.25, so its documents are
                        // costed at 0.25 off.
                        Contract = new Contract { Discount = 0.1m },
                        Dealer = dealer,
                        DocumentItems = new List<Document>
                        {
                            new Document { DocumentActionType = DocumentActionType.Income, CreditSum = 60 },
                            new Document { DocumentActionType = DocumentActionType.Income, CreditSum = 40 }
                        }
                    },
                    new PricingContract
                    {
                        Contract = new Contract { Discount = 0.5m },
                        DocumentItems = new List<Document> { new Document { DocumentActionType = DocumentActionType.Income, CreditSum = 20 } }
                    }
                }
            };

            // Calculate totals every pricing contract: 3 documents, a price of 60 + 40 + 20 = 120,
            // and a cost of 100 × (1 − 0.25) + 20 × (1 − 0.5) = 75 + 10 = 85.
            pricing.Calculate();

            Assert.Equal(3, pricing.Documents);
            Assert.Equal(120m, pricing.Price);
            Assert.Equal(85m, pricing.Cost);
            Assert.True(pricing.IsDealer());
            Assert.False(new Pricing { Contract = new Contract { Customer = NewOrganisation(OrganisationActionType.Public) } }.IsDealer());
            // With no contract, IsDealer returns false instead of failing.
            Assert.False(new Pricing().IsDealer());
        }

        [Fact]
        public void FoodHouseAddsCulturesGroupsRestaurantsAndFindsThemByImage()
        {
            var data = new FoodHouseData { DateTimeOffset = DateTimeOffset.Now, Emplacement = new Emplacement() };
            var culture = data.FoodHouseCultureAdd(new Culture { Code = "ro" });
            // Adding a culture whose code is already present returns the stored culture. Groups
            // are matched by name the same way.
            Assert.Same(culture, data.FoodHouseCultureAdd(new Culture { Code = "ro" }));
            // The culture's URL is built from its code.
            Assert.Equal("http://foodhouse.md/ro/restaurants", culture.Url);
            var group = data.GroupAdd(new Group { Name = "Pizza" });
            Assert.Same(group, data.GroupAdd(new Group { Name = "Pizza" }));

            var restaurant = culture.FoodHouseRestaurantAdd("/ro/restaurant-a");
            restaurant.OrganisationCreate("a", OrganisationActionType.Public);
            // default(EmployeeActorType) passes the enum's zero value.
            restaurant.EmployeeCreate("a", default(EmployeeActorType), true, true);
            restaurant.BranchCreate("a", "Casa A", BranchActionType.Public);
            restaurant.Branch.Filestreams.Add(new Filestream { Url = "http://img/a.png" });
            var article = restaurant.ArticleAdd("p1", "Pizza");
            // Adding an article code that is already present returns the first article.
            Assert.Same(article, restaurant.ArticleAdd("p1", "Other"));
            article.Filestreams.Add(new Filestream { Url = "http://img/p1.png" });
            var other = culture.FoodHouseRestaurantAdd("/ro/restaurant-b");
            other.BranchCreate("b", "Casa B", BranchActionType.Public);
            other.Branch.Filestreams.Add(new Filestream { Url = "http://img/" + FoodHouseData.ARTICLE_EMPTY_SUFFIX });

            Assert.Equal("http://foodhouse.md/ro/restaurant-a", restaurant.Url);
            Assert.Same(restaurant.Organisation, restaurant.Employee.Organisation);
            // The stored password is expected to differ from the plain "a" passed in.
            Assert.NotEqual("a", restaurant.Employee.Person.User.Password);
            // Branch names are keyed by the culture's code.
            Assert.Equal("ro", restaurant.Branch.Names.Single().Key);
            Assert.Equal("Pizza", restaurant.GroupAdd(new Split(), "Pizza").Names.Single().Value);
            // A restaurant is found by its branch image URL; the search object is new and has only
            // that URL set.
            Assert.Same(restaurant, culture.FoodHouseRestaurantFind(new FoodHouseRestaurant { Branch = new Branch { Filestreams = new List<Filestream> { new Filestream { Url = "http://img/a.png" } } } }));
            // No match is expected for the restaurant whose only image ends in
            // ARTICLE_EMPTY_SUFFIX, even though it was added to this culture.
            Assert.Null(culture.FoodHouseRestaurantFind(other));
            // Articles are found the same way, by image URL.
            Assert.Same(article, culture.ArticleFind(new Article { Filestreams = new List<Filestream> { new Filestream { Url = "http://img/p1.png" } } }));
        }

        [Fact]
        public void FestAddsCulturesAndPlacesAndFlattensAPlace()
        {
            var culture = new FestData().FestCultureAdd(new Culture { Code = "ru" });
            Assert.Equal("http://www.fest.md/ru/places", culture.Url);

            var place = culture.FestPlaceAdd("bar", "http://www.fest.md/ru/places/1");
            culture.FestPlaceAdd("bar", "http://www.fest.md/ru/places/2");
            place.Details.Add(new KeyValue("Open", "10-22"));
            place.Contacts.Add(new KeyValue("Tel", "22"));
            place.Facilities.AddRange(new[] { "wifi", "parking" });

            // Places are grouped by their first argument, so both "bar" places sit in one list.
            Assert.Equal(2, culture.FestPlaces["bar"].Count);
            // Concatenate gives the URL, then two unset fields as null, then details and contacts
            // as "key value; " pairs, and finally the facilities joined by commas.
            Assert.Equal(new[] { "http://www.fest.md/ru/places/1", null, null, "Open 10-22; ", "Tel 22; ", "wifi,parking" }, place.Concatenate());
        }

        [Fact]
        public void RaltelixProductWidensItsPriceRangeAndCollectsDepots()
        {
            var depot = new Depot { Id = Guid.NewGuid() };
            var product = new RaltelixProduct(new PricelistItem { Article = new Article(), PriceMin = 10, PriceMax = 20, Pricelist = new Pricelist { Depot = depot } });

            product.Update(new PricelistItem { PriceMin = 5, PriceMax = 15, Pricelist = new Pricelist { Depot = depot } });
            product.Update(new PricelistItem { PriceMin = 8, PriceMax = 30, Pricelist = new Pricelist { Depot = new Depot { Id = Guid.NewGuid() } } });
            // This depot has no Id.
            product.Update(new PricelistItem { PriceMin = 8, PriceMax = 30, Pricelist = new Pricelist { Depot = new Depot() } });

            // The range only widens: across the four items it keeps the lowest minimum (5) and the
            // highest maximum (30).
            Assert.Equal(5, product.PriceMin);
            Assert.Equal(30, product.PriceMax);
            // Four items give two depots: the repeated depot counts once and the one without an Id
            // is not collected.
            Assert.Equal(2, product.Depots.Count);
        }

        [Fact]
        public void ArticleRoundTripsThroughJsonWithNamesAndSettings()
        {
            var article = new Article
            {
                Id = Guid.NewGuid(),
                Code = "p1",
                Names = new[] { new KeyValue("ro", "Pizza"), new KeyValue("ru", "Пицца") },
                Settings = new[] { new KeyValue("week", "1") },
                ArticleActionType = new Flags<ArticleActionType>(ArticleActionType.Product),
                Filestream = new Filestream { Url = "http://img/p1.png" },
                Price = 95
            };

            string json = JsonConvert.SerializeObject(article);
            var back = JsonConvert.DeserializeObject<Article>(json);

            // Names serialize as an array of Key/Value objects.
            Assert.Contains("\"Names\":[{\"Key\":\"ro\",\"Value\":\"Pizza\"}", json);
            Assert.Equal(article.Id, back.Id);
            // KeyValue.Find looks up an entry by key and returns null for a missing one, as with
            // "day".
            Assert.Equal("Пицца", KeyValue.Find(back.Names, "ru").Value);
            Assert.Equal("1", KeyValue.Find(back.Settings, "week").Value);
            Assert.Null(KeyValue.Find(back.Settings, "day"));
            // The flags survive the JSON round trip.
            Assert.True(back.ArticleActionType.HasValue(ArticleActionType.Product));
            Assert.Equal("http://img/p1.png", back.Filestream.Url);
            Assert.Equal(95, back.Price);
        }
    }
}
