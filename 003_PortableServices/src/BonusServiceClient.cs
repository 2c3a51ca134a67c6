/*
 * Wraps the loyalty SOAP service in callback-style calls that share one authorization token and
 * one current card. Each call builds a fresh client over HTTPS with basic credentials, subscribes
 * a Completed handler that passes either the result or the error to the caller's action and then
 * closes the client, and starts the async operation. BonusAuth must succeed first, since it stores
 * the Token that every later call sends, and the card-based calls also read Card, so it must be
 * set beforehand. Callers normally go through the static Client instance, so Token and Card are
 * shared app-wide.
 */
using PortableServices.BonusService;
using System;
using System.ServiceModel;

namespace PortableServices
{
    public class BonusServiceClient
    {
        /// <summary>
        /// Setting Endpoint to null, empty or whitespace makes the getter fall back to this same
        /// default.
        /// </summary>
        private static string _endpoint = "https://bonusapi.example:8992";

        public static string Endpoint
        {
            private get
            {
                return string.IsNullOrWhiteSpace(_endpoint) ? "https://bonusapi.example:8992" : _endpoint;
            }
            set
            {
                _endpoint = value;
            }
        }

        /// <summary>
        /// The service path is appended to Endpoint as plain text, so a trailing slash on Endpoint
        /// would produce a double slash in the address.
        /// </summary>
        SExternalDiscountManagerClient ClientGet()
        {
            var soapBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            soapBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            return new SExternalDiscountManagerClient(soapBinding, new EndpointAddress(new Uri(Endpoint + "/ISDiscountServer/soap"))) { ClientCredentials = { UserName = { UserName = "ISDiscountUser", Password = "<BONUS_SERVICE_PASSWORD>" } } };
        }

        public ExternalSystemAuthToken Token { get; set; }

        ExternalDiscountCard _card;

        public ExternalDiscountCard Card
        {
            get
            {
                return _card;
            }
            set
            {
                _card = value;
            }
        }


        public void BonusAuth(string login, string pwd, Action<AuthorizationResult, Exception> action)
        {
            var client = ClientGet();
            // Token is only overwritten on success, so a failed login keeps any earlier token; on
            // failure the action gets a null result together with the error.
            client.AuthorizeCompleted += (s, e) => { if (e.Error == null) { Token = e.Result.Token; } action(e.Error == null ? e.Result : null, e.Error); client.CloseAsync(); };

            client.AuthorizeAsync(new ExternalUser { UserId = login, Password = pwd });
        }

        public void GetBonusRules(Action<GetBonusRulesOperationResult, Exception> action)
        {
            var client = ClientGet();
            client.GetBonusRulesCompleted += (s, e) => { action(e.Error == null ? e.Result : null, e.Error); client.CloseAsync(); };


            client.GetBonusRulesAsync(Token);
        }

        public void CheckDiscountsForBill(ExternalBill bill, Action<BillOperationResult, Exception> action)
        {
            var client = ClientGet();
            client.CheckDiscountsForBillCompleted += (s, e) => { action(e.Error == null ? e.Result : null, e.Error); client.CloseAsync(); };

            // Sends the shared Card, not one passed in, so Card must be set before a bill is
            // checked.
            client.CheckDiscountsForBillAsync(Token, bill, Card);
        }

        public void GetClientCard(ExternalDiscountCard card, Action<DiscountCardSearchResult, Exception> action)
        {
            var client = ClientGet();
            client.GetClientCardCompleted += (s, e) => { action(e.Error == null ? e.Result : null, e.Error); client.CloseAsync(); };

            // Unlike the card-based calls, this searches with the card passed in and leaves Card
            // unchanged.
            client.GetClientCardAsync(Token, card);
        }

        public void RegisterClientCard(ExternalDiscountCard card, Action<DiscountCardSearchResult, Exception> action)
        {
            var client = ClientGet();
            client.RegisterClientCardCompleted += (s, e) => { action(e.Error == null ? e.Result : null, e.Error); client.CloseAsync(); };

            client.RegisterClientCardAsync(Token, card);
        }

        public void RequestPin(Action<DiscountCardSearchResult, Exception> action)
        {
            var client = ClientGet();
            client.RequestPinCompleted += (s, e) => { action(e.Error == null ? e.Result : null, e.Error); client.CloseAsync(); };

            client.RequestPinAsync(Token, Card);
        }

        public void CheckBonuses(Action<DiscountCardSearchResult, Exception> action)
        {
            var client = ClientGet();
            client.CheckBonusesCompleted += (s, e) => { action(e.Error == null ? e.Result : null, e.Error); client.CloseAsync(); };

            client.CheckBonusesAsync(Token, Card);
        }

        public void AssignBillWithCard(Guid billUid, Action<BillOperationResult, Exception> action)
        {
            var client = ClientGet();
            client.AssignBillWithCardCompleted += (s, e) => { action(e.Error == null ? e.Result : null, e.Error); client.CloseAsync(); };

            client.AssignBillWithCardAsync(Token, Card, billUid);
        }

        public static BonusServiceClient Client { get; } = new BonusServiceClient();

    }
}
