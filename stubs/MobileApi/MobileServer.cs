/*
 * Stand-in for the mobile API that PortableServices.Helpers.CloudDataHelper talks to; it is not the
 * real service. It listens on http://127.0.0.1:PORT and speaks JSON the way the client does
 * (Newtonsoft.Json with PortableServices' DateTimeOffsetContractResolver):
 *   GET  /sync/{Type}?organisationId=ID   the catalogue list of Article, ArticleGroup, Branch,
 *        BranchGroup or Post, read at start from data/{Type}.json. An article's ArticleGroups and a
 *        branch's BranchGroups are written there by Id and answered as the full groups.
 *   POST /jaldaria/{Operation}            UserCreate, UserRead, UserUpdate, OrderSearch, OrderCreate
 *        (body {"Model": ...}); UserAddressSearch, UserAddressSave, UserAddressDelete
 *        (body {"address": ...}); CombineCards (body {"jaldariaCardsCombine": ...}).
 * Users, addresses, orders and card links are kept in memory (and in a file with --state). The
 * signed-in user is the one whose Id the "Reference" header carries; the address, order search and
 * card calls answer 401 without one.
 * Settings, on the command line:
 *   --port N       port on 127.0.0.1 (default 0: a free one; the URL is printed)
 *   --state FILE   users, addresses, orders, card links and the address counter: read from FILE at
 *                  start when it exists, written back to it after each call that changes them
 * Rules: an e-mail belongs to one user (else Error "USEREXIST"); a new user gets the next numeric Id
 * and a new Uid. An order takes the next OrderId and the time it was made, and each dish, sauce and
 * topping gets its catalogue article by the code's digits. A card keeps the Uid it was first combined
 * under; a new card gets a new one; either becomes the combining user's Uid.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PortableServices.Converters;
using PortableServices.Extensions;
using ValsaVik.Business.Library.Integration.Jaldaria;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Stock;

namespace Stubs.MobileApi
{
    public class MobileServer : IDisposable
    {
        static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { ContractResolver = new DateTimeOffsetContractResolver() };
        static readonly JsonSerializer Serializer = JsonSerializer.Create(Settings);

        /// <summary>A refusal answered with an HTTP status and the message as text.</summary>
        class Fault : Exception
        {
            public int Status { get; }
            public Fault(int status, string message) : base(message) { Status = status; }
        }

        readonly object _lock = new object();
        readonly Dictionary<string, string> _lists = new Dictionary<string, string>();
        readonly List<Article> _articles;
        readonly List<JaldariaUser> _users = new List<JaldariaUser>();
        readonly List<JaldariaUserAddress> _addresses = new List<JaldariaUserAddress>();
        readonly List<JaldariaOrder> _orders = new List<JaldariaOrder>();
        readonly Dictionary<string, string> _cardUids = new Dictionary<string, string>();
        int _lastAddress;
        string _state, _stored;
        WebApplication _app;

        public string Url { get; private set; }

        MobileServer(string data)
        {
            var groups = Load<ArticleGroup>(data);
            var branchGroups = Load<BranchGroup>(data);
            var branches = Load<Branch>(data);
            _articles = Load<Article>(data);
            foreach (var article in _articles)
            {
                article.ArticleGroups = article.ArticleGroups?.Select(g => groups.First(x => x.Id == g.Id)).ToList();
            }
            foreach (var branch in branches)
            {
                branch.BranchGroups = branch.BranchGroups?.Select(g => branchGroups.First(x => x.Id == g.Id)).ToList();
            }
            Keep(groups);
            Keep(branchGroups);
            Keep(branches);
            Keep(_articles);
            Keep(Load<Post>(data));
        }

        public static void Main(string[] args)
        {
            var server = Start(args);
            Console.WriteLine("MobileApi stand-in listening on " + server.Url);
            server._app.WaitForShutdown();
        }

        /// <summary>Starts listening with the command-line settings and returns once it accepts calls.</summary>
        public static MobileServer Start(string[] args)
        {
            var settings = new ConfigurationBuilder().AddCommandLine(args).Build();
            var server = new MobileServer(Path.Combine(AppContext.BaseDirectory, "data")) { _state = settings["state"] };
            server.Restore();
            int port = int.Parse(settings["port"] ?? "0", CultureInfo.InvariantCulture);
            if (port == 0)
            {
                var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port));
            server._app = builder.Build();
            server._app.MapGet("/sync/{type}", server.Sync);
            server._app.MapPost("/jaldaria/{operation}", server.Call);
            server._app.Start();
            server.Url = "http://127.0.0.1:" + port;
            return server;
        }

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
        }

        static List<T> Load<T>(string data)
        {
            return JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(Path.Combine(data, typeof(T).Name + ".json")), Settings);
        }

        void Keep<T>(List<T> list)
        {
            _lists[typeof(T).Name] = JsonConvert.SerializeObject(list, Settings);
        }

        /// <summary>What --state FILE keeps between runs.</summary>
        class State
        {
            public List<JaldariaUser> Users;
            public List<JaldariaUserAddress> Addresses;
            public List<JaldariaOrder> Orders;
            public Dictionary<string, string> CardUids;
            public int LastAddress;
        }

        string Snapshot()
        {
            return JsonConvert.SerializeObject(new State { Users = _users, Addresses = _addresses, Orders = _orders, CardUids = _cardUids, LastAddress = _lastAddress }, Settings);
        }

        void Restore()
        {
            if (_state != null && File.Exists(_state))
            {
                var state = JsonConvert.DeserializeObject<State>(File.ReadAllText(_state), Settings);
                _users.AddRange(state.Users);
                _addresses.AddRange(state.Addresses);
                _orders.AddRange(state.Orders);
                foreach (var card in state.CardUids)
                {
                    _cardUids[card.Key] = card.Value;
                }
                _lastAddress = state.LastAddress;
            }
            _stored = Snapshot();
        }

        /// <summary>With --state, writes the state to FILE when a call has changed it.</summary>
        void Store()
        {
            var json = _state == null ? null : Snapshot();
            if (json != null && json != _stored)
            {
                File.WriteAllText(_state, _stored = json);
            }
        }

        async Task Sync(HttpContext context)
        {
            if (!_lists.TryGetValue((string)context.Request.RouteValues["type"], out var json))
            {
                context.Response.StatusCode = 404;
                return;
            }
            context.Response.ContentType = "application/json; charset=utf-8";
            await context.Response.WriteAsync(json);
        }

        async Task Call(HttpContext context)
        {
            string answer;
            try
            {
                var body = JObject.Parse(await new StreamReader(context.Request.Body).ReadToEndAsync());
                lock (_lock)
                {
                    answer = JsonConvert.SerializeObject(Run((string)context.Request.RouteValues["operation"], body, context.Request.Headers["Reference"].ToString()), Settings);
                    Store();
                }
                context.Response.ContentType = "application/json; charset=utf-8";
            }
            catch (Exception e) when (e is Fault || e is JsonException)
            {
                context.Response.StatusCode = (e as Fault)?.Status ?? 400;
                answer = e.Message;
            }
            await context.Response.WriteAsync(answer);
        }

        object Run(string operation, JObject body, string reference)
        {
            switch (operation)
            {
                case "UserCreate":
                    return Create(Read<JaldariaUser>(body, "Model"));
                case "UserRead":
                    return Copy(UserById(Read<JaldariaUser>(body, "Model").Id));
                case "UserUpdate":
                    return Update(Read<JaldariaUser>(body, "Model"));
                case "UserAddressSearch":
                    var owner = Caller(reference);
                    return _addresses.Where(a => a.UserId == owner.Id).ToList();
                case "UserAddressSave":
                    return Save(Caller(reference), Read<JaldariaUserAddress>(body, "address"));
                case "UserAddressDelete":
                    var user = Caller(reference);
                    var address = Read<JaldariaUserAddress>(body, "address");
                    return _addresses.RemoveAll(a => a.UserId == user.Id && a.Id == address.Id) > 0;
                case "OrderSearch":
                    return Search(Caller(reference), Read<JaldariaOrders>(body, "Model").Limit);
                case "OrderCreate":
                    return Order(string.IsNullOrEmpty(reference) ? null : Caller(reference), Read<JaldariaOrder>(body, "Model"));
                case "CombineCards":
                    return Combine(Caller(reference), Read<JaldariaCombineCards>(body, "jaldariaCardsCombine"));
                default:
                    throw new Fault(404, "UNKNOWN_OPERATION");
            }
        }

        static T Read<T>(JObject body, string key)
        {
            var value = body[key];
            return value == null || value.Type == JTokenType.Null ? throw new Fault(400, "NO_" + key.ToUpperInvariant()) : value.ToObject<T>(Serializer);
        }

        JaldariaUser UserById(string id)
        {
            return _users.FirstOrDefault(u => u.Id == id) ?? throw new Fault(404, "USER_NOT_FOUND");
        }

        JaldariaUser Caller(string reference)
        {
            return _users.FirstOrDefault(u => !string.IsNullOrEmpty(reference) && u.Id == reference) ?? throw new Fault(401, "NOT_SIGNED_IN");
        }

        bool EmailTaken(string email, JaldariaUser except)
        {
            return !string.IsNullOrEmpty(email) && _users.Any(u => u != except && string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The user as answered: everything but the password.</summary>
        static JaldariaUser Copy(JaldariaUser u)
        {
            return new JaldariaUser { Id = u.Id, Uid = u.Uid, Name = u.Name, City = u.City, Phone = u.Phone, Email = u.Email, DiscountCard = u.DiscountCard };
        }

        JaldariaUser Create(JaldariaUser user)
        {
            if (EmailTaken(user.Email, null))
            {
                return new JaldariaUser { Error = "USEREXIST" };
            }
            user.Id = (_users.Count + 1).ToString(CultureInfo.InvariantCulture);
            user.Uid = Guid.NewGuid().ToString();
            user.Error = user.Result = null;
            _users.Add(user);
            return Copy(user);
        }

        /// <summary>Fields the request leaves out (null, or City 0) keep their stored values.</summary>
        JaldariaUser Update(JaldariaUser changes)
        {
            var user = UserById(changes.Id);
            if (EmailTaken(changes.Email, user))
            {
                return new JaldariaUser { Error = "USEREXIST" };
            }
            user.Name = changes.Name ?? user.Name;
            user.City = changes.City != 0 ? changes.City : user.City;
            user.Phone = changes.Phone ?? user.Phone;
            user.Email = changes.Email ?? user.Email;
            user.DiscountCard = changes.DiscountCard ?? user.DiscountCard;
            user.Password = string.IsNullOrEmpty(changes.Password) ? user.Password : changes.Password;
            return Copy(user);
        }

        /// <summary>An address without Id is added under a new one; with an Id it replaces the user's address.</summary>
        JaldariaUserAddress Save(JaldariaUser user, JaldariaUserAddress address)
        {
            address.UserId = user.Id;
            if (string.IsNullOrEmpty(address.Id))
            {
                address.Id = (++_lastAddress).ToString(CultureInfo.InvariantCulture);
                _addresses.Add(address);
                return address;
            }
            int index = _addresses.FindIndex(a => a.UserId == user.Id && a.Id == address.Id);
            _addresses[index < 0 ? throw new Fault(404, "ADDRESS_NOT_FOUND") : index] = address;
            return address;
        }

        /// <summary>The user's orders, newest first, at most limit of them (all when limit is 0).</summary>
        JaldariaOrders Search(JaldariaUser user, int limit)
        {
            var orders = _orders.Where(o => o.UserId == user.Id).OrderByDescending(o => o.OrderId);
            return new JaldariaOrders { UserId = user.Id, Limit = limit, Orders = (limit > 0 ? orders.Take(limit) : orders).ToList() };
        }

        /// <summary>A signed-in caller owns the order; otherwise it keeps the UserId it carries.</summary>
        JaldariaOrder Order(JaldariaUser user, JaldariaOrder order)
        {
            foreach (var dish in order.Dishes ?? new List<JaldariaOrderDish>())
            {
                dish.ArticleDish = ByCode(dish.Id);
                dish.ArticleSauce = dish.SauseId == 0 ? null : ByCode(dish.SauseId.ToString(CultureInfo.InvariantCulture));
                dish.ArticleSauceTwo = dish.SauseTwoId == 0 ? null : ByCode(dish.SauseTwoId.ToString(CultureInfo.InvariantCulture));
                foreach (var topping in dish.Toppings ?? new List<JaldariaOrderDishTopping>())
                {
                    topping.ArticleTopping = ByCode(topping.Id);
                }
            }
            order.UserId = user?.Id ?? order.UserId;
            order.OrderId = _orders.Count + 1;
            order.Id = order.OrderId.ToString(CultureInfo.InvariantCulture);
            order.CreatedOn = DateTime.Now;
            order.Error = order.Result = null;
            _orders.Add(order);
            return order;
        }

        /// <summary>The catalogue article whose code, stripped of non-digits as the app does, is the given one.</summary>
        Article ByCode(string digits)
        {
            return _articles.FirstOrDefault(a => a.GetCode() == digits) ?? throw new Fault(400, "ARTICLE_NOT_FOUND " + digits);
        }

        JaldariaCombineCards Combine(JaldariaUser user, JaldariaCombineCards request)
        {
            string card = request.Card ?? "";
            if (!_cardUids.TryGetValue(card, out var uid))
            {
                uid = _cardUids[card] = Guid.NewGuid().ToString();
            }
            user.Uid = uid;
            user.Phone = request.Phone;
            user.DiscountCard = request.Card;
            return new JaldariaCombineCards { UserId = user.Id, Uid = request.Uid, Card = request.Card, Phone = request.Phone, CombinedUid = uid };
        }
    }
}
