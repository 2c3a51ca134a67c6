// Stand-in of the plug-in libraries the app uses (Square.Picasso, Plugin.CurrentActivity, Plugin.Settings,
// Xamarin.Auth, CheeseBind) for running the app off-device: Picasso records the image source on the view instead of
// downloading, settings and accounts persist as JSON files in the app's data folder (Application.DataDir).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Square.Picasso
{
    public enum NetworkPolicy
    {
        NoCache,
        Offline
    }

    public interface ITransformation
    {
        Bitmap Transform(Bitmap source);

        string Key { get; }
    }

    public class Picasso : Java.Lang.Object
    {
        private static readonly Picasso Instance = new Picasso();

        public static Picasso With(Context context) => Instance;

        public RequestCreator Load(string path) => new RequestCreator(path);

        public RequestCreator Load(int resourceId) =>
            new RequestCreator("@drawable/" + (AppResources.NameOf("Drawable", resourceId) ?? resourceId.ToString(CultureInfo.InvariantCulture)));
    }

    public class RequestCreator : Java.Lang.Object
    {
        private readonly string _source;

        internal RequestCreator(string source)
        {
            _source = source;
        }

        /// <summary>
        /// Both policies are ignored here. In Picasso, NoCache skips reading the memory cache and
        /// Offline serves the image from cache only.
        /// </summary>
        public RequestCreator NetworkPolicy(NetworkPolicy policy, params NetworkPolicy[] additional) => this;

        /// <summary>
        /// Fit and CenterInside change nothing here. Picasso itself waits for the target's size and
        /// scales the image to fit inside it.
        /// </summary>
        public RequestCreator Fit() => this;

        public RequestCreator CenterInside() => this;

        /// <summary>
        /// The transformation is ignored and never called, unlike Picasso, which runs Transform on
        /// the loaded bitmap and adds Key to the request's cache key.
        /// </summary>
        public RequestCreator Transform(ITransformation transformation) => this;

        /// <summary>Records the source (URL or "@drawable/name") as the view's ImageSource; nothing is downloaded.</summary>
        public void Into(ImageView target)
        {
            target.ImageSource = _source;
        }
    }
}

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivity();

        private sealed class CurrentActivity : ICurrentActivity
        {
            /// <summary>
            /// This is a plain settable property. Nothing here tracks activity lifecycle callbacks
            /// the way the plug-in does once it is initialised.
            /// </summary>
            public Activity Activity { get; set; }
        }
    }
}

namespace Plugin.Settings
{
    public interface ISettings
    {
        bool AddOrUpdateValue(string key, string value);

        bool AddOrUpdateValue(string key, bool value);

        bool AddOrUpdateValue(string key, int value);

        string GetValueOrDefault(string key, string defaultValue);

        bool GetValueOrDefault(string key, bool defaultValue);

        int GetValueOrDefault(string key, int defaultValue);
    }

    /// <summary>Settings kept in settings.json in Application.DataDir; a null string value removes the key.</summary>
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new FileSettings();

        private sealed class FileSettings : ISettings
        {
            private static readonly object Gate = new object();

            public bool AddOrUpdateValue(string key, string value) => Put(key, value);

            public bool AddOrUpdateValue(string key, bool value) => Put(key, value.ToString());

            public bool AddOrUpdateValue(string key, int value) => Put(key, value.ToString(CultureInfo.InvariantCulture));

            public string GetValueOrDefault(string key, string defaultValue) => Get(key) ?? defaultValue;

            public bool GetValueOrDefault(string key, bool defaultValue) => bool.TryParse(Get(key), out var value) ? value : defaultValue;

            public int GetValueOrDefault(string key, int defaultValue) =>
                int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : defaultValue;

            private static string FilePath => Path.Combine(Application.DataDir ?? throw new InvalidOperationException("Application.Start was not called."), "settings.json");

            private static Dictionary<string, string> Read() =>
                File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();

            private static bool Put(string key, string value)
            {
                lock (Gate)
                {
                    var values = Read();
                    var changed = values.TryGetValue(key, out var old) ? old != value : value != null;
                    if (value == null) values.Remove(key);
                    else values[key] = value;
                    File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
                    return changed;
                }
            }

            private static string Get(string key)
            {
                lock (Gate) return Read().TryGetValue(key, out var value) ? value : null;
            }
        }
    }
}

namespace Xamarin.Auth
{
    public class Account
    {
        public Account() : this(null, null)
        {
        }

        public Account(string username) : this(username, null)
        {
        }

        public Account(string username, IDictionary<string, string> properties)
        {
            Username = username;
            Properties = properties != null ? new Dictionary<string, string>(properties) : new Dictionary<string, string>();
        }

        public string Username { get; set; }
        public Dictionary<string, string> Properties { get; }
    }

    /// <summary>Accounts kept per service id in accounts.json in Application.DataDir; an account is known by its Username.</summary>
    public class AccountStore
    {
        private static readonly object Gate = new object();

        private AccountStore()
        {
        }

        public static AccountStore Create() => new AccountStore();

        public IEnumerable<Account> FindAccountsForService(string serviceId)
        {
            lock (Gate)
            {
                return Read().TryGetValue(serviceId, out var records)
                    ? records.Select(r => new Account(r.Username, r.Properties)).ToList()
                    : new List<Account>();
            }
        }

        public void Save(Account account, string serviceId)
        {
            lock (Gate)
            {
                var all = Read();
                if (!all.TryGetValue(serviceId, out var records)) all[serviceId] = records = new List<Record>();
                records.RemoveAll(r => r.Username == account.Username);
                records.Add(new Record { Username = account.Username, Properties = account.Properties });
                Write(all);
            }
        }

        public void Delete(Account account, string serviceId)
        {
            lock (Gate)
            {
                var all = Read();
                if (!all.TryGetValue(serviceId, out var records)) return;
                records.RemoveAll(r => r.Username == account.Username);
                Write(all);
            }
        }

        private static string FilePath => Path.Combine(Application.DataDir ?? throw new InvalidOperationException("Application.Start was not called."), "accounts.json");

        private static Dictionary<string, List<Record>> Read() =>
            File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, List<Record>>>(File.ReadAllText(FilePath)) : new Dictionary<string, List<Record>>();

        private static void Write(Dictionary<string, List<Record>> all) => File.WriteAllText(FilePath, JsonSerializer.Serialize(all));

        private sealed class Record
        {
            public string Username { get; set; }
            public Dictionary<string, string> Properties { get; set; }
        }
    }
}

namespace CheeseBind
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class BindViewAttribute : Attribute
    {
        public BindViewAttribute(int id)
        {
            Id = id;
        }

        public int Id { get; }
    }

    public static class Cheeseknife
    {
        /// <summary>Sets each [BindView(id)] field of target (and its base classes) to view.FindViewById(id).</summary>
        public static void Bind(object target, View view)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var bind = field.GetCustomAttribute<BindViewAttribute>();
                    if (bind != null) field.SetValue(target, view.FindViewById(bind.Id));
                }
            }
        }
    }
}
