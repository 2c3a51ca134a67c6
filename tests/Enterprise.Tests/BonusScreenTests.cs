/*
 * Drives the bonus and settings screens end to end through Phone.RunWith, pointing the app at the
 * shared loyalty service with --bonus and at a prepared data folder with --data. SignedUp starts
 * the application on a fresh folder and saves an account there, so a later run finds a signed-up
 * user. Cards and bills the screen should show are set up beforehand with a separate cashier
 * client through BonusServiceTests.Call. The language test reads the static locale first and
 * restores it, because the runs share this process.
 */
using System.IO;
using Android.App;
using PortableServices;
using PortableServices.BonusService;
using PortableServices.Helpers;
using TelraVia.Android;
using TelraVia.Android.Common;
using ValsaVik.Business.Library.Integration.Jaldaria;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("Bonus service")]
    public class BonusScreenTests
    {
        private readonly string _bonus;

        public BonusScreenTests(BonusServiceFixture fixture)
        {
            // The service address, passed to every app run of these tests.
            _bonus = fixture.Server.Url;
        }

        /// <summary>A data folder whose account is the user, kept as the app keeps it after signing up.</summary>
        private static string SignedUp(JaldariaUser user)
        {
            // Each call gets its own folder, so the accounts of different tests never meet.
            var dir = Directory.CreateTempSubdirectory("bonus-screen-").FullName;
            // Starting on this folder makes AccountStorage write into it; resources are read from
            // beside the test assembly.
            Application.Start(typeof(Resource), Path.Combine(Path.GetDirectoryName(typeof(Resource).Assembly.Location), "Resources"), dir);
            AccountStorage.Instance.SaveUser(user);
            return dir;
        }

        [Fact]
        public void GetBonusShowsTheCardsBalanceAndTheRules()
        {
            // The card of the user's phone earned 10% of a 1000 bill.
            var cashier = new BonusServiceClient();
            // A client of its own, so its Card stays this test's and the fixture client's card is
            // left alone; the sign-in stores the token the calls below need.
            BonusServiceTests.Call<AuthorizationResult>(a => cashier.BonusAuth("cashier", "secret", a));
            cashier.Card = BonusServiceTests.Call<DiscountCardSearchResult>(a => cashier.RegisterClientCard(new ExternalDiscountCard { Phone = "+37360000101" }, a)).Card;
            // The bill is only checked here; its bonuses reach the card with the assignment on the
            // next line.
            var bill = BonusServiceTests.Call<BillOperationResult>(a => cashier.CheckDiscountsForBill(new ExternalBill { Amount = 1000 }, a)).Bill;
            BonusServiceTests.Call<BillOperationResult>(a => cashier.AssignBillWithCard(bill.Uid, a));
            // The user has no card number, so the card the screen shows is the one registered
            // above for the same phone.
            var dir = SignedUp(new JaldariaUser { Id = "1", Name = "Ion", Email = "ion@example.com", Phone = "+37360000101" });

            var screen = Phone.RunWith(new[] { "--bonus", _bonus, "--data", dir }, "tap Get bonus");

            Assert.Contains($"TextView #bonusCard \"Card: {cashier.Card.Number}\"", screen);
            // 10% of the 1000 bill gives the 100 shown.
            Assert.Contains("TextView #bonusBalance \"Bonuses: 100\"", screen);
            Assert.Contains("TextView \"Base 3%\"", screen);
            Assert.Contains("TextView \"Gold 10%\"", screen);
        }

        [Fact]
        public void GetBonusRegistersAnUnknownCardOnceAndNeedsASignedUpUser()
        {
            // Card 7770001 is not yet known to the service, so the first tap must register it.
            var dir = SignedUp(new JaldariaUser { Id = "2", Name = "Ana", Email = "ana@example.com", Phone = "+37360000102", DiscountCard = "7770001" });

            var first = Phone.RunWith(new[] { "--bonus", _bonus, "--data", dir }, "tap Get bonus");
            // A second run on the same folder must find the card the first run registered, shown
            // by the same number and no toast.
            var again = Phone.RunWith(new[] { "--bonus", _bonus, "--data", dir }, "tap Get bonus");

            Assert.Contains("TextView #bonusCard \"Card: 7770001\"", first);
            Assert.Contains("TextView #bonusBalance \"Bonuses: 0\"", first);
            Assert.Contains("TextView #bonusCard \"Card: 7770001\"", again);
            Assert.DoesNotContain("toast:", again);

            // Another number for the same phone is refused as taken.
            var taken = SignedUp(new JaldariaUser { Id = "3", Name = "Ana", Email = "ana@example.com", Phone = "+37360000102", DiscountCard = "7770002" });
            // The refusal arrives as a toast, and the run itself does not fail.
            Assert.Contains("toast: This login is already taken", Phone.RunWith(new[] { "--bonus", _bonus, "--data", taken }, "tap Get bonus"));

            // Without --data the app has no saved account, so the screen asks to sign up and shows
            // no balance.
            var signedOut = Phone.RunWith(new[] { "--bonus", _bonus }, "tap Get bonus");
            Assert.Contains("Sign up in your profile to collect bonuses", signedOut);
            Assert.DoesNotContain("Bonuses:", signedOut);
        }

        [Fact]
        public void ChosenLanguageNamesTheCatalogueFromTheNextStartOn()
        {
            var dir = Directory.CreateTempSubdirectory("settings-screen-").FullName;
            var locale = SharedTranslationsHelper.Locale;
            try
            {
                // The spinner index is counted from 0, so 2 picks ro from en, ru, ro.
                var chosen = Phone.RunWith(new[] { "--data", dir }, "tap Settings", "select languageSpinner 2");
                // In the run where ro is picked the catalogue keeps its English name; the choice
                // only takes effect at the next start.
                Assert.Contains("TextView #title \"Mushroom pizza\"", chosen);
                Assert.Contains("Spinner #languageSpinner \"ro\" (options: en | ru | ro)", chosen);

                // A new app process starts with the default language.
                SharedTranslationsHelper.Locale = locale;
                // Same data folder, so the saved choice is what turns this title Romanian.
                Assert.Contains("TextView #title \"Pizza cu ciuperci\"", Phone.RunWith(new[] { "--data", dir }));
            }
            finally
            {
                // Restored even when an assertion fails, so other tests keep the language they
                // started with.
                SharedTranslationsHelper.Locale = locale;
            }
        }
    }
}
