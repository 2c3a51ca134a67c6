/*
 * Tests the loyalty service client against a local HTTPS server started once for the "Bonus
 * service" collection. The fixture builds a certificate and makes this process trust it, then
 * starts the server with two logins and points BonusServiceClient.Endpoint at it. It also signs in
 * a shared client and registers that client's card. The tests here and the bonus screen tests
 * reuse that client or build their own. Every service call goes through Call, which turns the
 * client's callback into a blocking result.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using PortableServices;
using PortableServices.BonusService;
using Stubs.BonusService;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Starts the loyalty service stand-in on a free localhost port with a certificate made here,
    /// and trusts that certificate in this process only: SSL_CERT_FILE names the system CA file plus
    /// the certificate. It is set with the C library's setenv, because the certificate store reads the
    /// native environment once, at its first use, which the server's start already is. Then it signs
    /// in and registers the shared Card. It accepts the app's login too, and one instance serves every test class of
    /// the "Bonus service" collection.
    /// </summary>
    public class BonusServiceFixture : IDisposable
    {
        /// <summary>
        /// Binds the C library's setenv; overwrite 1 replaces any value already set.
        /// </summary>
        [DllImport("libc")]
        private static extern int setenv(string name, string value, int overwrite);

        /// <summary>
        /// Holds the certificate, key and trust bundle for as long as the fixture lives.
        /// </summary>
        private readonly string _dir = Directory.CreateTempSubdirectory("bonus-service-").FullName;

        public BonusServer Server { get; }
        public BonusServiceClient Client { get; } = new BonusServiceClient();

        public BonusServiceFixture()
        {
            string dir = _dir, system = "/etc/ssl/certs/ca-certificates.crt";
            using (var certificate = BonusServer.MakeCertificate())
            {
                // The certificate and key are written as PEM files for the server's --cert and
                // --key options; the key is in PKCS#8 form.
                File.WriteAllText(Path.Combine(dir, "cert.pem"), certificate.ExportCertificatePem() + "\n");
                File.WriteAllText(Path.Combine(dir, "key.pem"), certificate.GetRSAPrivateKey().ExportPkcs8PrivateKeyPem() + "\n");
                // The system CA file is copied in when present, so the new certificate is trusted
                // alongside the usual roots instead of in their place.
                File.WriteAllText(Path.Combine(dir, "bundle.pem"), (File.Exists(system) ? File.ReadAllText(system) + "\n" : "") + certificate.ExportCertificatePem() + "\n");
            }
            setenv("SSL_CERT_FILE", Path.Combine(dir, "bundle.pem"), 1);
            // The users option lists name:password pairs separated by ';'; the cashier login is
            // the one signed in below.
            Server = BonusServer.Start(new[] { "--users", "cashier:secret;demo:demo", "--cert", Path.Combine(dir, "cert.pem"), "--key", Path.Combine(dir, "key.pem") });
            // Endpoint is static, so every client made afterwards, in any test, talks to this
            // server.
            BonusServiceClient.Endpoint = Server.Url;

            BonusServiceTests.Call<AuthorizationResult>(a => Client.BonusAuth("cashier", "secret", a));
            // This becomes the shared client's Card, the card that RequestPin and CheckBonuses
            // report on in the tests.
            Client.Card = BonusServiceTests.Call<DiscountCardSearchResult>(a => Client.RegisterClientCard(new ExternalDiscountCard { Phone = "+37360000001", ClientName = "Ana" }, a)).Card;
        }

        public void Dispose()
        {
            Server.Dispose();
            // Removes the PEM files with the folder.
            Directory.Delete(_dir, true);
        }
    }

    /// <summary>
    /// xUnit builds a single BonusServiceFixture for this collection, hands it to the constructor
    /// of every class marked with its name and disposes it after the last of them.
    /// </summary>
    [CollectionDefinition("Bonus service")]
    public class BonusServiceCollection : ICollectionFixture<BonusServiceFixture>
    {
    }

    [Collection("Bonus service")]
    public class BonusServiceTests
    {
        /// <summary>
        /// Shared with the other tests of the collection, so its card may already carry bonuses;
        /// tests read values before they change them.
        /// </summary>
        private readonly BonusServiceClient _client;

        public BonusServiceTests(BonusServiceFixture fixture)
        {
            _client = fixture.Client;
        }

        /// <summary>
        /// Gives the client method a callback that completes a task with the error when one is
        /// passed, else with the result, then blocks for up to 30 seconds. TrySet makes a second
        /// callback harmless. GetResult rethrows the call's own exception, or a TimeoutException
        /// when no answer comes in time.
        /// </summary>
        internal static T Call<T>(Action<Action<T, Exception>> call)
        {
            var done = new TaskCompletionSource<T>();
            call((result, error) => { if (error != null) done.TrySetException(error); else done.TrySetResult(result); });
            return done.Task.WaitAsync(TimeSpan.FromSeconds(30)).GetAwaiter().GetResult();
        }

        [Fact]
        public void BonusAuthStoresTheTokenForTheRightPasswordOnly()
        {
            // A fresh client, so the Token checks are not affected by the shared one that is
            // already signed in.
            var client = new BonusServiceClient();

            var denied = Call<AuthorizationResult>(a => client.BonusAuth("cashier", "wrong", a));
            Assert.Equal(EErrorCode.SecurityAccessDenied, denied.ErrorCode);
            // A refused sign-in leaves no token behind.
            Assert.Null(client.Token);

            var granted = Call<AuthorizationResult>(a => client.BonusAuth("cashier", "secret", a));
            Assert.Equal(EErrorCode.OK, granted.ErrorCode);
            Assert.False(string.IsNullOrEmpty(client.Token.TokenString));
            Assert.Equal("cashier", client.Token.User.UserId);
        }

        [Fact]
        public void CardsAreRegisteredFoundByNumberOrPhoneAndGetAPin()
        {
            var registered = Call<DiscountCardSearchResult>(a => _client.RegisterClientCard(new ExternalDiscountCard { Phone = "+37360000002", ClientName = "Ion" }, a));
            Assert.Equal(EErrorCode.OK, registered.ErrorCode);
            Assert.True(registered.Card.IsActive);
            // Registering another phone makes a new card, distinct from the fixture's.
            Assert.NotEqual(_client.Card.Uid, registered.Card.Uid);

            var byNumber = Call<DiscountCardSearchResult>(a => _client.GetClientCard(new ExternalDiscountCard { Number = registered.Card.Number }, a));
            var byPhone = Call<DiscountCardSearchResult>(a => _client.GetClientCard(new ExternalDiscountCard { Phone = "+37360000002" }, a));
            Assert.Equal(registered.Card.Uid, byNumber.Card.Uid);
            Assert.Equal("Ion", byPhone.Card.ClientName);

            // RequestPin takes no card and answers for the client's own Card, not the card just
            // registered.
            var pin = Call<DiscountCardSearchResult>(a => _client.RequestPin(a));
            Assert.Equal(_client.Card.Uid, pin.Card.Uid);
            Assert.Matches("^[0-9]{4}$", pin.Card.Pin);
        }

        [Fact]
        public void CheckedBillEarnsBonusesByTheRulesAndAssigningBooksThemOnTheCard()
        {
            // The rules are fetched and kept on the static BonusWorker.Worker.
            BonusWorker.Worker.Rules = Call<GetBonusRulesOperationResult>(a => _client.GetBonusRules(a)).Rules;
            Assert.Contains(BonusWorker.Worker.Rules, r => r.MinAmount == 500 && r.Percent == 5);

            // Read first because the shared card may already hold bonuses from other tests.
            decimal before = Call<DiscountCardSearchResult>(a => _client.CheckBonuses(a)).Card.Bonuses;
            var bill = new ExternalBill { Uid = Guid.NewGuid(), Amount = 600m, Payment = EPayment.Cash };
            var checkedBill = Call<BillOperationResult>(a => _client.CheckDiscountsForBill(bill, a));
            Assert.Equal(EErrorCode.OK, checkedBill.ErrorCode);
            Assert.Equal(bill.Uid, checkedBill.Bill.Uid);
            // 600 reaches the 500 tier at 5%: 600 × 5% = 30, with no discount.
            Assert.Equal(30m, checkedBill.Bill.BonusesAdded);
            Assert.Equal(0m, checkedBill.Bill.Discount);

            // Checking alone books nothing; only the assignment adds the 30 to the card.
            var assigned = Call<BillOperationResult>(a => _client.AssignBillWithCard(bill.Uid, a));
            Assert.Equal(EErrorCode.OK, assigned.ErrorCode);
            Assert.Equal(before + 30m, Call<DiscountCardSearchResult>(a => _client.CheckBonuses(a)).Card.Bonuses);
        }

        [Fact]
        public void UnknownCardsAndMissingTokensAreErrorCodes()
        {
            var unknown = Call<DiscountCardSearchResult>(a => _client.GetClientCard(new ExternalDiscountCard { Number = "999" }, a));
            Assert.Equal(EErrorCode.CardNotFound, unknown.ErrorCode);
            Assert.Null(unknown.Card);

            // A client that never signed in gets an error code and null Rules back instead of an
            // exception.
            var noToken = Call<GetBonusRulesOperationResult>(a => new BonusServiceClient().GetBonusRules(a));
            Assert.Equal(EErrorCode.SecurityTokenError, noToken.ErrorCode);
            Assert.Null(noToken.Rules);
        }
    }
}
