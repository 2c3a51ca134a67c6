/*
 * Calls CloudDataHelper directly against a local mobile API server started once for this class,
 * with its SQLite cache in a temp folder. Endpoint, DatabasePath and Reference are static. Each
 * test's constructor points Endpoint back at the server, because one test moves it away. Tests
 * that create orders set Reference to a user of their own first. Call posts a body to an operation
 * under the Jaldaria endpoint and reads the reply as the given type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PortableServices.Extensions;
using PortableServices.Helpers;
using Stubs.MobileApi;
using ValsaVik.Business.Library.Integration.Jaldaria;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Stock;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Starts the mobile API stand-in on a free localhost port, points CloudDataHelper at it and keeps
    /// its SQLite cache in a temporary folder.
    /// </summary>
    public class CloudDataFixture : IDisposable
    {
        private readonly string _dir = Directory.CreateTempSubdirectory("cloud-data-").FullName;

        /// <summary>
        /// Started on construction, with no arguments.
        /// </summary>
        public MobileServer Server { get; } = MobileServer.Start(new string[0]);

        public CloudDataFixture()
        {
            CloudDataHelper.Endpoint = Server.Url;
            // The cache file lives in the fixture's folder and is deleted with it.
            CloudDataHelper.DatabasePath = Path.Combine(_dir, "cloud.db3");
        }

        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(_dir, true);
        }
    }

    public class CloudDataTests : IClassFixture<CloudDataFixture>
    {
        public CloudDataTests(CloudDataFixture fixture)
        {
            // The offline test moves the static Endpoint to a dead port; xUnit makes a new
            // instance for each test, so resetting it here keeps that from reaching the next test.
            CloudDataHelper.Endpoint = fixture.Server.Url;
        }

        private static Task<T> Call<T>(string operation, object body)
        {
            return CloudDataHelper.Instance.PostAsync<T>(CloudDataHelper.JaldariaEndpoint + "/" + operation, body);
        }

        private static Task<JaldariaUser> SignUp(string email)
        {
            // Every account gets city 1 and the same password; only the email varies, because a
            // second sign-up with a used email is refused.
            return Call<JaldariaUser>("UserCreate", new JaldariaCommonRestModel<JaldariaUser>(new JaldariaUser { Email = email, Name = "Ana", Password = "secret", City = 1 }));
        }

        [Fact]
        public async Task SyncedListIsCachedInSqliteAndServedFromThereOffline()
        {
            IList<Article> passed = null;
            var synced = await CloudDataHelper.Instance.SyncItems<Article>(list => passed = list);
            // The callback receives the very list that the sync returns.
            Assert.Same(synced, passed);
            Assert.Contains(synced, a => a.Code == "A-101" && a.ArticleGroups.Any(g => g.Code == "10"));

            // Nothing listens on port 1, so from here on only the cache can answer.
            CloudDataHelper.Endpoint = "http://127.0.0.1:1";
            // A new helper rather than Instance, reading the same database file.
            var helper = new CloudDataHelper();
            var cached = helper.GetItems<Article>();
            // Sync fails offline and falls back to the cached list rather than returning nothing.
            var offline = await helper.SyncItems<Article>();
            Assert.False(helper.HasChanges(synced, cached));
            Assert.False(helper.HasChanges(cached, offline));
            // Posts were never synced, so reading them from the cache gives null, not an empty
            // list.
            Assert.Null(helper.GetItems<Post>());

            // A changed price alone counts as a change, so HasChanges compares field values and
            // not only which items are present.
            cached[0].Price += 1;
            Assert.True(helper.HasChanges(synced, cached));
        }

        [Fact]
        public async Task SignedUpUserIsReadBackAndItsEmailCannotSignUpAgain()
        {
            var created = await SignUp("ana@example.com");
            Assert.False(string.IsNullOrEmpty(created.Uid));

            CloudDataHelper.Reference = created.Id;
            var read = await Call<JaldariaUser>("UserRead", new JaldariaCommonRestModel<JaldariaUser>(new JaldariaUser { Id = created.Id }));
            // Read back by Id, the user has every field as stored except Password, which comes
            // back null.
            Assert.Equal((created.Id, created.Uid, "Ana", 1, "ana@example.com", null), (read.Id, read.Uid, read.Name, read.City, read.Email, read.Password));

            // The email differs only in case and is still refused: the reply carries USEREXIST and
            // no Id.
            var again = await SignUp("ANA@example.com");
            Assert.Equal("USEREXIST", again.Error);
            Assert.Null(again.Id);
        }

        [Fact]
        public async Task CartOrderIsStoredWithItsArticlesAndSearchedNewestFirst()
        {
            var menu = await CloudDataHelper.Instance.SyncItems<Article>();
            // Margherita with one cheese and one garlic sauce: CreditSum 95 + 15 + 8 = 118.
            Article margherita = menu.First(a => a.Code == "A-101"), cheese = menu.First(a => a.Code == "T-201"), garlic = menu.First(a => a.Code == "SAUCE-301");
            var cart = new Document
            {
                CreditSum = 118m,
                Lots = new List<Lot> { new Lot { Article = margherita, Quantity = 1, Lots = new List<Lot> { new Lot { Article = cheese, Quantity = 1 }, new Lot { Article = garlic, Quantity = 1 } } } }
            };
            // A fresh user with an email no other test uses, so the sign-up succeeds whichever
            // test runs first.
            CloudDataHelper.Reference = (await SignUp("ion@example.com")).Id;

            var first = await Call<JaldariaOrder>("OrderCreate", new JaldariaCommonRestModel<JaldariaOrder>(cart.ToJaldariaOrder()));
            var second = await Call<JaldariaOrder>("OrderCreate", new JaldariaCommonRestModel<JaldariaOrder>(cart.ToJaldariaOrder()));
            // Order numbers grow with each create, and the server stamps CreatedOn.
            Assert.True(second.OrderId > first.OrderId);
            Assert.NotEqual(default, second.CreatedOn);

            // Limit 1 returns only the newest order, which must be the second one.
            var found = await Call<JaldariaOrders>("OrderSearch", new JaldariaCommonRestModel<JaldariaOrders>(new JaldariaOrders { Limit = 1 }));
            var order = Assert.Single(found.Orders);
            Assert.Equal(second.Id, order.Id);
            var repeated = order.ToDocument().Lots.Single();
            Assert.Equal(("A-101", 95m), (repeated.Article.Code, repeated.CreditPrice));
            Assert.Equal(new[] { "T-201", "SAUCE-301" }, repeated.Lots.Select(l => l.Article.Code));
        }
    }
}
