/*
 * Stand-in for the loyalty SOAP service (ISExternalDiscountManager) that
 * PortableServices.BonusServiceClient calls; it is not the real service. It answers the nine
 * operations as SOAP 1.1 on https://localhost:PORT/ISDiscountServer/soap behind Basic
 * authentication, and keeps logins, tokens, cards, bills and bonus rules in memory.
 * Settings, all on the command line:
 *   --port N               port on 127.0.0.1 (default 0: a free one; the URL is printed)
 *   --cert FILE --key FILE PEM certificate and key (default: a self-signed localhost one is made)
 *   --user U --password P  the Basic credentials (default: the ones the client sends)
 *   --users "L:P;L2:P2"    the logins Authorize accepts (default "demo:demo")
 * Rules: a bill earns Percent of its amount as bonuses, by the rule with the highest MinAmount not
 * above the amount; a bill paid with Bonus spends the card's bonuses as its Discount (up to the
 * amount) and earns only on the rest. AssignBillWithCard books the bill on the card.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Stubs.BonusService
{
    public class BonusServer : IDisposable
    {
        static readonly XNamespace S = "http://schemas.xmlsoap.org/soap/envelope/", E = "http://edi.md/", A = "http://bonus.example", I = "http://www.w3.org/2001/XMLSchema-instance";
        /// <summary>
        /// Answer refuses any operation not named here, or in another namespace than E, with a SOAP
        /// fault instead of an ErrorCode.
        /// </summary>
        static readonly string[] Operations = { "Authorize", "GetClientCard", "RegisterClientCard", "CheckDiscountsForBill", "CheckBonuses", "RequestPin", "GetBonusRules", "AssignBillWithCard", "CombineCards" };

        /// <summary>
        /// Bonuses is the card's spendable balance; CheckDiscountsForBill and AssignBillWithCard
        /// need IsActive, and CombineCards clears it on the source card.
        /// </summary>
        class Card { public Guid Uid; public string Number, Phone, ClientName, Pin; public decimal Bonuses; public bool IsActive; }
        /// <summary>
        /// A bill is stored by CheckDiscountsForBill with its Discount and BonusesAdded already
        /// worked out; AssignBillWithCard applies them to a card and sets Assigned, after which the
        /// bill can be neither checked nor assigned again.
        /// </summary>
        class Bill { public Guid Uid; public decimal Amount, Discount, BonusesAdded; public string Payment; public bool Assigned; }
        class Rule { public string Name; public decimal MinAmount, Percent; }

        /// <summary>A refusal the service reports in the result's ErrorCode and ErrorMessage.</summary>
        class Refusal : Exception
        {
            public string Code { get; }
            /// <summary>
            /// Code becomes the result's ErrorCode and the message its ErrorMessage; Answer catches
            /// it, so the HTTP reply stays 200 with the data member sent as nil.
            /// </summary>
            public Refusal(string code, string message) : base(message) { Code = code; }
        }

        /// <summary>
        /// Kestrel may run requests at once; Handle holds this lock around all of Answer, so every
        /// read and change of the collections below happens under it.
        /// </summary>
        readonly object _lock = new object();
        /// <summary>
        /// The exact "user:password" text that the decoded Basic header must equal.
        /// </summary>
        readonly string _basic;
        readonly Dictionary<string, string> _users = new Dictionary<string, string>();
        /// <summary>
        /// Tokens issued by Authorize; none is ever removed, matching the Unlimited period it
        /// reports.
        /// </summary>
        readonly HashSet<string> _tokens = new HashSet<string>();
        readonly List<Card> _cards = new List<Card>();
        readonly Dictionary<Guid, Bill> _bills = new Dictionary<Guid, Bill>();
        /// <summary>
        /// Check picks the rule by MinAmount, not by list order, so rules may be listed in any
        /// order.
        /// </summary>
        readonly List<Rule> _rules = new List<Rule>
        {
            new Rule { Name = "Base", MinAmount = 0, Percent = 3 },
            new Rule { Name = "Silver", MinAmount = 500, Percent = 5 },
            new Rule { Name = "Gold", MinAmount = 1000, Percent = 10 }
        };
        WebApplication _app;

        public string Url { get; private set; }
        public X509Certificate2 Certificate { get; private set; }

        BonusServer(string user, string password, string users)
        {
            _basic = user + ":" + password;
            // Each pair is split at its first colon, so a password may itself contain colons; a
            // repeated login keeps the last password.
            foreach (var pair in users.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = pair.IndexOf(':');
                _users[pair.Substring(0, colon)] = pair.Substring(colon + 1);
            }
        }

        public static void Main(string[] args)
        {
            var server = Start(args);
            Console.WriteLine("BonusService stand-in listening on " + server.Url);
            // Blocks until the host is shut down, for example by Ctrl+C.
            server._app.WaitForShutdown();
        }

        /// <summary>Starts listening with the command-line settings and returns once it accepts calls.</summary>
        public static BonusServer Start(string[] args)
        {
            var settings = new ConfigurationBuilder().AddCommandLine(args).Build();
            var server = new BonusServer(settings["user"] ?? "ISDiscountUser", settings["password"] ?? "<BONUS_SERVICE_PASSWORD>", settings["users"] ?? "demo:demo");
            server.Certificate = settings["cert"] != null ? X509Certificate2.CreateFromPemFile(settings["cert"], settings["key"]) : MakeCertificate();
            // A free port is found by binding a listener to port 0, reading the port the system
            // gave it and releasing it for Kestrel.
            int port = int.Parse(settings["port"] ?? "0", CultureInfo.InvariantCulture);
            if (port == 0)
            {
                var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            // Rooting the host at the program's folder keeps it independent of the current
            // directory.
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            // Only the loopback address is bound, and only over HTTPS with the chosen certificate.
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port, l => l.UseHttps(server.Certificate)));
            server._app = builder.Build();
            server._app.MapPost("/ISDiscountServer/soap", server.Handle);
            server._app.Start();
            // The URL names localhost, which the generated certificate lists as a DNS name.
            server.Url = "https://localhost:" + port;
            return server;
        }

        public void Dispose()
        {
            // Stops the host synchronously, so the port is released when Dispose returns.
            _app.StopAsync().GetAwaiter().GetResult();
        }

        public static X509Certificate2 MakeCertificate()
        {
            using (var rsa = RSA.Create(2048))
            {
                var request = new CertificateRequest("CN=localhost", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                var names = new SubjectAlternativeNameBuilder();
                names.AddDnsName("localhost");
                names.AddIpAddress(IPAddress.Loopback);
                request.CertificateExtensions.Add(names.Build());
                request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                // The start is set one day back so that a clock slightly behind still accepts the
                // certificate; it expires after a year.
                return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
            }
        }

        async Task Handle(HttpContext context)
        {
            // Wrong or missing credentials give 401 with a Basic challenge and no SOAP body.
            if (!Authorized(context.Request.Headers.Authorization))
            {
                context.Response.StatusCode = 401;
                context.Response.Headers.WWWAuthenticate = "Basic realm=\"ISDiscountServer\"";
                return;
            }
            XElement reply;
            try
            {
                // The call is the first element inside the envelope's Body; a missing Body,
                // unreadable XML or any exception from Answer other than a Refusal ends in the
                // SOAP fault below.
                var call = (await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, context.RequestAborted)).Root.Element(S + "Body").Elements().First();
                lock (_lock)
                {
                    reply = Answer(call);
                }
            }
            catch (Exception e) when (!(e is OperationCanceledException))
            {
                context.Response.StatusCode = 500;
                reply = new XElement(S + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", new XAttribute(XNamespace.Xml + "lang", "en-US"), e.Message));
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            // The reply is written unformatted with the envelope prefix s, whether it carries a
            // result or a fault.
            await context.Response.WriteAsync(new XElement(S + "Envelope", new XAttribute(XNamespace.Xmlns + "s", S), new XElement(S + "Body", reply)).ToString(SaveOptions.DisableFormatting));
        }

        bool Authorized(string header)
        {
            if (header == null || !header.StartsWith("Basic ", StringComparison.Ordinal))
            {
                return false;
            }
            try
            {
                // The text after "Basic " is Base64 of "user:password"; a malformed Base64 string
                // is treated like wrong credentials.
                return Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))) == _basic;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>Builds OpResponse/OpResult: the operation's data member beside ErrorCode and ErrorMessage.</summary>
        XElement Answer(XElement call)
        {
            string op = call.Name.LocalName;
            if (call.Name.Namespace != E || !Operations.Contains(op))
            {
                throw new InvalidOperationException("UNKNOWN_OPERATION");
            }
            // The result's data member is Token for Authorize, Rules for GetBonusRules, Bill for
            // CheckDiscountsForBill and AssignBillWithCard, and Card for the other five
            // operations.
            string member = op == "Authorize" ? "Token" : op == "GetBonusRules" ? "Rules" : op.Contains("Bill") ? "Bill" : "Card";
            object data = null;
            string code = "OK", message = null;
            try
            {
                data = Run(op, call);
            }
            catch (Refusal r)
            {
                code = r.Code;
                message = r.Message;
            }
            // On a refusal data stays null, so the member goes out as i:nil beside the refusal's
            // code; on success ErrorCode is OK and ErrorMessage is nil.
            return new XElement(E + op + "Response", new XElement(E + op + "Result", new XAttribute(XNamespace.Xmlns + "a", A), new XAttribute(XNamespace.Xmlns + "i", I),
                Obj(M(member, data), M("ErrorCode", code), M("ErrorMessage", message))));
        }

        object Run(string op, XElement call)
        {
            if (op == "Authorize")
            {
                var user = call.Element(E + "userData");
                string login = Text(user, "UserId");
                if (login == null || !_users.TryGetValue(login, out var password) || password != Text(user, "Password"))
                {
                    throw new Refusal("SecurityAccessDenied", "ACCESS_DENIED");
                }
                string token = Guid.NewGuid().ToString("N");
                _tokens.Add(token);
                return Obj(M("Period", "Unlimited"), M("TokenString", token), M("TransactionId", Guid.NewGuid().ToString()), M("User", Obj(M("Password", null), M("UserId", login))));
            }
            // Every operation but Authorize needs a token that Authorize issued; a missing token
            // element or TokenString counts as invalid.
            if (!_tokens.Contains(Text(call.Element(E + "token"), "TokenString") ?? ""))
            {
                throw new Refusal("SecurityTokenError", "TOKEN_INVALID");
            }
            var card = call.Element(E + "card");
            switch (op)
            {
                case "GetClientCard":
                case "CheckBonuses":
                    return CardXml(Find(card));
                case "RegisterClientCard":
                    return CardXml(Register(card));
                case "RequestPin":
                    var found = Find(card);
                    // A four-digit PIN from 0000 to 9999, zero-padded, is stored on the card and
                    // sent back in the card's Pin member.
                    found.Pin = RandomNumberGenerator.GetInt32(10000).ToString("D4", CultureInfo.InvariantCulture);
                    return CardXml(found);
                case "GetBonusRules":
                    // The rules are sent as a list of ExternalBonusRule elements inside the Rules
                    // member.
                    return _rules.Select(r => new XElement(A + "ExternalBonusRule", Obj(M("MinAmount", r.MinAmount), M("Name", r.Name), M("Percent", r.Percent)))).ToList();
                case "CheckDiscountsForBill":
                    return BillXml(Check(call.Element(E + "bill"), Active(Find(card))));
                case "AssignBillWithCard":
                    // The bill must already have been stored by CheckDiscountsForBill; an
                    // unreadable billUid throws and becomes a SOAP fault, not a refusal.
                    return BillXml(Assign(Active(Find(card)), Guid.Parse(call.Element(E + "billUid").Value)));
                default:
                    // Only CombineCards reaches this branch; both cards are found by Uid alone,
                    // and neither needs to be active.
                    return CardXml(Combine(ById(Guid.Parse(call.Element(E + "cardFromUid").Value)), ById(Guid.Parse(call.Element(E + "cardIntoUid").Value))));
            }
        }

        /// <summary>Finds a card by Uid, or failing an Uid by Number, or failing a Number by Phone.</summary>
        Card Find(XElement card)
        {
            // An unreadable or missing Uid leaves uid empty, which moves the search on to Number
            // and Phone.
            Guid.TryParse(Text(card, "Uid"), out var uid);
            string number = Text(card, "Number"), phone = Text(card, "Phone");
            if (uid != Guid.Empty)
            {
                return ById(uid);
            }
            // A given Number decides alone: if no card has it, Phone is not tried. With neither
            // given, no card matches and CardNotFound is raised.
            return _cards.FirstOrDefault(c => !string.IsNullOrEmpty(number) ? c.Number == number : !string.IsNullOrEmpty(phone) && c.Phone == phone) ?? throw new Refusal("CardNotFound", "CARD_NOT_FOUND");
        }

        Card ById(Guid uid)
        {
            return _cards.FirstOrDefault(c => c.Uid == uid) ?? throw new Refusal("CardNotFound", "CARD_NOT_FOUND");
        }

        static Card Active(Card card)
        {
            return card.IsActive ? card : throw new Refusal("CardInactive", "CARD_INACTIVE");
        }

        Card Register(XElement card)
        {
            string number = Text(card, "Number"), phone = Text(card, "Phone");
            // A Number or Phone already held by any card, active or not, is refused; empty values
            // are not compared.
            if (_cards.Any(c => (!string.IsNullOrEmpty(number) && c.Number == number) || (!string.IsNullOrEmpty(phone) && c.Phone == phone)))
            {
                throw new Refusal("IncorrectParameter", "USEREXIST");
            }
            // Without a Number one is made from the card count: the first card gets 2000000000001,
            // the second 2000000000002.
            var created = new Card { Uid = Guid.NewGuid(), Number = string.IsNullOrEmpty(number) ? (2000000000000 + _cards.Count + 1).ToString(CultureInfo.InvariantCulture) : number, Phone = phone, ClientName = Text(card, "ClientName"), IsActive = true };
            _cards.Add(created);
            return created;
        }

        Bill Check(XElement bill, Card card)
        {
            Guid.TryParse(Text(bill, "Uid"), out var uid);
            // A bill already assigned is refused, but an unassigned one may be checked again and
            // is replaced by the new result.
            if (_bills.TryGetValue(uid, out var known) && known.Assigned)
            {
                throw new Refusal("IncorrectParameter", "BILL_ALREADY_ASSIGNED");
            }
            // A missing Amount counts as 0, which still falls under the Base rule and earns
            // nothing; an amount below every MinAmount gets no rule and a percent of 0.
            decimal amount = decimal.Parse(Text(bill, "Amount") ?? "0", CultureInfo.InvariantCulture);
            var rule = _rules.Where(r => r.MinAmount <= amount).OrderByDescending(r => r.MinAmount).FirstOrDefault();
            var checkedBill = new Bill { Uid = uid == Guid.Empty ? Guid.NewGuid() : uid, Amount = amount, Payment = Text(bill, "Payment") ?? "Unknown" };
            // Paying with Bonus spends up to the amount: with 750 due and 200 bonuses the Discount
            // is 200, otherwise it is 0.
            checkedBill.Discount = checkedBill.Payment == "Bonus" ? Math.Min(card.Bonuses, amount) : 0;
            // Continuing the example, 750 falls under Silver (500), so 5% of 750 - 200 = 550 gives
            // 27.50. Math.Round on decimal rounds midpoints to even, so 0.125 becomes 0.12.
            checkedBill.BonusesAdded = Math.Round((amount - checkedBill.Discount) * (rule?.Percent ?? 0) / 100, 2);
            _bills[checkedBill.Uid] = checkedBill;
            return checkedBill;
        }

        Bill Assign(Card card, Guid billUid)
        {
            // On a miss TryGetValue leaves bill null, which is what tells BILL_NOT_FOUND apart
            // from BILL_ALREADY_ASSIGNED below.
            if (!_bills.TryGetValue(billUid, out var bill) || bill.Assigned)
            {
                throw new Refusal("IncorrectParameter", bill == null ? "BILL_NOT_FOUND" : "BILL_ALREADY_ASSIGNED");
            }
            // The balance may have dropped since the check, for example through another assigned
            // bill, so the Discount is tested again here.
            if (bill.Discount > card.Bonuses)
            {
                throw new Refusal("NotEnoughBonuses", "NOT_ENOUGH_BONUSES");
            }
            // With 200 bonuses, a Discount of 200 and 27.50 earned, the balance becomes 27.50.
            card.Bonuses += bill.BonusesAdded - bill.Discount;
            bill.Assigned = true;
            return bill;
        }

        Card Combine(Card from, Card into)
        {
            // Both cards come from ById, so the same Uid gives the same instance and reference
            // equality detects it.
            if (from == into)
            {
                throw new Refusal("IncorrectParameter", "SAME_CARD");
            }
            // The whole balance moves and the source card is left empty and inactive, so it can no
            // longer be checked or assigned.
            into.Bonuses += from.Bonuses;
            from.Bonuses = 0;
            from.IsActive = false;
            return into;
        }

        static object CardXml(Card c)
        {
            return Obj(M("Bonuses", c.Bonuses), M("ClientName", c.ClientName), M("IsActive", c.IsActive), M("Number", c.Number), M("Phone", c.Phone), M("Pin", c.Pin), M("Uid", c.Uid));
        }

        static object BillXml(Bill b)
        {
            return Obj(M("Amount", b.Amount), M("BonusesAdded", b.BonusesAdded), M("Discount", b.Discount), M("Payment", b.Payment), M("Uid", b.Uid));
        }

        /// <summary>A data contract's members in the order the client reads them: alphabetical.</summary>
        static List<XElement> Obj(params XElement[] members)
        {
            // Ordinal sort on local names: for example Card, ErrorCode, ErrorMessage in a result,
            // and Bonuses before Uid in a card.
            return members.OrderBy(m => m.Name.LocalName, StringComparer.Ordinal).ToList();
        }

        /// <summary>One member in the contract namespace; null is sent as i:nil.</summary>
        static XElement M(string name, object value)
        {
            // Non-null values are written by XElement in XML form, for example true rather than
            // True for a bool; a list of elements becomes the member's children.
            return value == null ? new XElement(A + name, new XAttribute(I + "nil", "true")) : new XElement(A + name, value);
        }

        static string Text(XElement parent, string name)
        {
            // A missing parent or member, or one marked i:nil="true", reads as null; any other
            // member gives its text, which may be empty.
            var e = parent?.Element(A + name);
            return e == null || (bool?)e.Attribute(I + "nil") == true ? null : e.Value;
        }
    }
}
