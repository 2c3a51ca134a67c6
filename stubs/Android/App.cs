// Stand-in of the Android application framework (Android.App, Android.Content, Android.OS, Android.Runtime) for running
// the app off-device: activities live on one in-process stack, dialogs and the UI queue are plain objects the device
// runner inspects and drives.
//
// Start-up, as the device runner and tests use it:
//   Application.Start(typeof(TelraVia.Android.Resource), "<app>/Resources", "<data folder>");
//   Looper.Post(() => Application.Context.StartActivity(new Intent(Application.Context, launcherType)));
//   Looper.RunUntilIdle(5000);
// then read Activity.Current.RootView, Dialog.Current and Toast.Shown, post each user action (view.PerformClick(),
// textView.Text = ..., spinner.SetSelection(n), Activity.Current.OnBackPressed()) with Looper.Post and run until idle.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Metrics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1
    }

    public class Application : Context
    {
        public static Context Context { get; private set; }

        /// <summary>The app's private data folder (account store, settings, databases).</summary>
        public static string DataDir { get; private set; }

        public virtual void OnCreate()
        {
        }

        /// <summary>
        /// Start-up hook: loads the app's resources (resourceClass is its Resource class with nested Layout/Id/String/Drawable
        /// int constants; resourcesDir holds layout/ and values/), makes dataDir the data folder, then creates the app's
        /// Application subclass (if its assembly has one with a parameterless constructor) as Application.Context and runs
        /// its OnCreate.
        /// </summary>
        public static void Start(Type resourceClass, string resourcesDir, string dataDir)
        {
            Activity.Clear();
            Dialog.Clear();
            Looper.TakeHostThreads();
            AppResources.Load(resourceClass, resourcesDir);
            DataDir = Directory.CreateDirectory(dataDir).FullName;
            var appType = resourceClass.Assembly.GetTypes().FirstOrDefault(t => t.IsSubclassOf(typeof(Application)) && !t.IsAbstract);
            var app = appType != null ? (Application)Activator.CreateInstance(appType) : new Application();
            Context = app;
            app.OnCreate();
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        internal ActionBar()
        {
        }

        public void SetDisplayShowHomeEnabled(bool showHome)
        {
        }
    }

    public class Activity : Context
    {
        private static readonly List<Activity> Stack = new List<Activity>();
        private Activity _caller;
        private Support.V4.App.Fragment _callerFragment;
        private int _requestCode = -1;
        private Result _resultCode = Result.Canceled;
        private Intent _resultData;
        private ViewGroup _root;

        /// <summary>The started activities, bottom first.</summary>
        public static IReadOnlyList<Activity> BackStack
        {
            get { lock (Stack) return Stack.ToArray(); }
        }

        /// <summary>Forgets every activity, as a new app process starts with none.</summary>
        internal static void Clear()
        {
            lock (Stack) Stack.Clear();
        }

        /// <summary>The activity on top of the stack (the one on screen), or null.</summary>
        public static Activity Current
        {
            get { lock (Stack) return Stack.LastOrDefault(); }
        }

        public Intent Intent { get; set; }
        public ActionBar ActionBar { get; } = new ActionBar();
        public bool IsFinishing { get; private set; }
        internal bool IsResumed { get; private set; }

        /// <summary>The view that SetContentView fills; the runner prints the screen from here.</summary>
        public ViewGroup RootView => _root ?? (_root = new FrameLayout(this));

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public void SetContentView(int layoutResID)
        {
            RootView.RemoveAllViews();
            LayoutInflater.From(this).Inflate(layoutResID, RootView, true);
        }

        public View FindViewById(int id) => RootView.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => RootView.FindViewById<T>(id);

        /// <summary>Queues the action on the UI queue (see Looper); it never runs inline.</summary>
        public void RunOnUiThread(Action action) => Looper.Post(action);

        public void SetResult(Result resultCode) => SetResult(resultCode, null);

        public void SetResult(Result resultCode, Intent data)
        {
            _resultCode = resultCode;
            _resultData = data;
        }

        public void StartActivityForResult(Intent intent, int requestCode) => Launch(intent, this, null, requestCode);

        /// <summary>Replaces this activity by a new instance of its type (queued, like Android).</summary>
        public void Recreate()
        {
            Looper.Post(() =>
            {
                lock (Stack)
                {
                    if (!Stack.Contains(this)) return;
                }
                var wasResumed = IsResumed;
                if (wasResumed) PerformPause();
                var fresh = Create(GetType(), Intent, _caller, _callerFragment, _requestCode);
                lock (Stack) Stack[Stack.IndexOf(this)] = fresh;
                IsFinishing = true;
                OnDestroy();
                fresh.OnCreate(null);
                if (wasResumed && !fresh.IsFinishing) fresh.PerformResume();
            });
        }

        /// <summary>Pops this activity; its result goes to the activity (or fragment) that started it for a result.</summary>
        public void Finish()
        {
            Activity next;
            lock (Stack)
            {
                var at = Stack.IndexOf(this);
                if (at < 0) return;
                Stack.RemoveAt(at);
                next = at == Stack.Count ? Stack.LastOrDefault() : null;
            }
            IsFinishing = true;
            if (IsResumed) PerformPause();
            bool callerAlive;
            lock (Stack) callerAlive = _caller != null && Stack.Contains(_caller);
            if (_requestCode >= 0 && callerAlive)
            {
                if (_callerFragment != null)
                    _callerFragment.OnActivityResult(_requestCode, (int)_resultCode, _resultData);
                else
                    _caller.OnActivityResult(_requestCode, _resultCode, _resultData);
            }
            if (next != null && !next.IsResumed) next.PerformResume();
            OnDestroy();
        }

        internal virtual void PerformResume()
        {
            IsResumed = true;
            OnResume();
        }

        internal virtual void PerformPause()
        {
            IsResumed = false;
            OnPause();
        }

        /// <summary>
        /// Creates the intent's activity, pauses the current one, stacks the new one and runs OnCreate and OnResume.
        /// ClearTop first finishes an existing instance of the type and everything above it (it is created anew, as
        /// Android does without SingleTop); an activity marked NoHistory is finished when another one starts over it.
        /// </summary>
        internal static void Launch(Intent intent, Activity caller, Support.V4.App.Fragment callerFragment, int requestCode)
        {
            var type = intent.ActivityType ?? throw new InvalidOperationException("The intent names no activity.");
            var leaving = new List<Activity>();
            Activity previous;
            lock (Stack)
            {
                previous = Stack.LastOrDefault();
                if ((intent.Flags & ActivityFlags.ClearTop) != 0)
                {
                    var at = Stack.FindLastIndex(a => a.GetType() == type);
                    if (at >= 0) leaving.AddRange(Enumerable.Reverse(Stack.Skip(at).ToList()));
                }
                if (previous != null && !leaving.Contains(previous) &&
                    previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                {
                    leaving.Insert(0, previous);
                }
                foreach (var activity in leaving) Stack.Remove(activity);
            }
            if (previous != null && previous.IsResumed) previous.PerformPause();
            var started = Create(type, intent, caller, callerFragment, requestCode);
            lock (Stack) Stack.Add(started);
            started.OnCreate(null);
            if (!started.IsFinishing) started.PerformResume();
            foreach (var activity in leaving)
            {
                activity.IsFinishing = true;
                activity.OnDestroy();
            }
        }

        private static Activity Create(Type type, Intent intent, Activity caller, Support.V4.App.Fragment callerFragment, int requestCode)
        {
            var activity = (Activity)Activator.CreateInstance(type,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance | BindingFlags.DoNotWrapExceptions,
                null, null, null);
            activity.Intent = intent;
            activity._caller = caller;
            activity._callerFragment = callerFragment;
            activity._requestCode = requestCode;
            return activity;
        }
    }

    /// <summary>A dialog; the open ones are listed (newest last) for the runner, which shows Message and taps Buttons.</summary>
    public class Dialog : Java.Lang.Object
    {
        private static readonly List<Dialog> Open = new List<Dialog>();
        internal readonly List<Button> ButtonList = new List<Button>();

        public Dialog(Context context)
        {
            Context = context;
        }

        public static IReadOnlyList<Dialog> Showing
        {
            get { lock (Open) return Open.ToArray(); }
        }

        internal static void Clear()
        {
            lock (Open) Open.Clear();
        }

        /// <summary>The dialog on top, or null.</summary>
        public static Dialog Current
        {
            get { lock (Open) return Open.LastOrDefault(); }
        }

        public Context Context { get; }
        public string Title { get; set; }
        public string Message { get; set; }

        /// <summary>Whether Back closes it.</summary>
        public bool Cancelable { get; set; } = true;

        /// <summary>The dialog's buttons in screen order; tapping one runs its handler and closes the dialog.</summary>
        public IReadOnlyList<Button> Buttons => ButtonList;

        public void Show()
        {
            lock (Open)
            {
                if (!Open.Contains(this)) Open.Add(this);
            }
        }

        public void Cancel() => Dismiss();

        public void Dismiss()
        {
            lock (Open) Open.Remove(this);
        }
    }

    public class ProgressDialog : Dialog
    {
        public ProgressDialog(Context context) : base(context)
        {
        }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var dialog = new ProgressDialog(context) { Title = title, Message = message, Cancelable = false };
            dialog.Show();
            return dialog;
        }
    }
}

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string LocationService = "location";

        public Res.Resources Resources => Res.Resources.Instance;

        /// <summary>The app's private files folder, Application.DataDir.</summary>
        public Java.IO.File FilesDir => new Java.IO.File(App.Application.DataDir);

        /// <summary>The one instance of the named service (see Services.cs), or null for a service the stand-in lacks.</summary>
        public Java.Lang.Object GetSystemService(string name) => SystemServices.Get(name);

        public string GetString(int resId) => AppResources.GetString(resId);

        public string GetText(int resId) => AppResources.GetString(resId);

        public void StartActivity(Intent intent) => App.Activity.Launch(intent, this as App.Activity, null, -1);
    }

    public class Intent : Java.Lang.Object
    {
        private readonly Dictionary<string, string> _extras = new Dictionary<string, string>();

        public Intent(Context packageContext, Type type)
        {
            ActivityType = type;
        }

        internal Type ActivityType { get; }
        public ActivityFlags Flags { get; set; }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => _extras.TryGetValue(name, out var value) ? value : null;

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x4000000
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();

        private Resources()
        {
        }

        public string GetString(int id) => AppResources.GetString(id);

        public Util.DisplayMetrics DisplayMetrics => Util.DisplayMetrics.Instance;
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public interface IBinder
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
    }

    /// <summary>
    /// The one UI queue. RunOnUiThread, Recreate and the continuations of async work begun on the queue post here;
    /// posting never runs work inline, so work always runs in posting order, on the thread that drains the queue.
    /// </summary>
    public static class Looper
    {
        private static readonly Queue<Action> Queue = new Queue<Action>();
        private static readonly AutoResetEvent Posted = new AutoResetEvent(false);
        private static readonly UiContext UiSync = new UiContext();
        private static int _operations;
        private static long _requests;
        private static int _hostThreads;

        /// <summary>Counts the app's HTTP requests in flight (HttpClient's active-requests meter), which are background work too.</summary>
        static Looper()
        {
            var listener = new MeterListener();
            listener.InstrumentPublished = (instrument, meters) =>
            {
                if (instrument.Meter.Name == "System.Net.Http" && instrument.Name == "http.client.active_requests") meters.EnableMeasurementEvents(instrument);
            };
            listener.SetMeasurementEventCallback<long>((instrument, change, tags, state) => Interlocked.Add(ref _requests, change));
            listener.Start();
        }

        public static void Post(Action action)
        {
            lock (Queue) Queue.Enqueue(action);
            Posted.Set();
        }

        /// <summary>Queued work plus async void methods begun on the queue that have not finished.</summary>
        public static int PendingWork
        {
            get { lock (Queue) return Queue.Count + Volatile.Read(ref _operations); }
        }

        /// <summary>Runs queued work, including work queued meanwhile, until the queue is empty; returns whether any ran. An exception from the work propagates.</summary>
        public static bool RunPending()
        {
            var ran = false;
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(UiSync);
            try
            {
                while (true)
                {
                    Action next;
                    lock (Queue)
                    {
                        if (Queue.Count == 0) break;
                        next = Queue.Dequeue();
                    }
                    ran = true;
                    next();
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            return ran;
        }

        /// <summary>
        /// Runs queued work until the app is idle: the queue empty, no async work begun on the queue outstanding, no
        /// thread-pool item waiting or running, no HTTP request in flight, and nothing posted for quietMs. Returns false if
        /// timeoutMs passes first.
        /// </summary>
        public static bool RunUntilIdle(int timeoutMs, int quietMs = 100)
        {
            var clock = Stopwatch.StartNew();
            while (true)
            {
                RunPending();
                if (clock.ElapsedMilliseconds >= timeoutMs) return false;
                if (Busy)
                {
                    Posted.WaitOne(10);
                    continue;
                }
                if (!Posted.WaitOne(quietMs) && !Busy && PendingWork == 0) return true;
            }
        }

        private static bool Busy => Volatile.Read(ref _operations) > 0 || ThreadPool.PendingWorkItemCount > 0 || Interlocked.Read(ref _requests) > 0 || PoolThreadsWorking > 0;

        /// <summary>Thread-pool threads running a work item, other than the one waiting here and those the host (a test runner, say) kept busy before the app started.</summary>
        private static int PoolThreadsWorking
        {
            get
            {
                ThreadPool.GetMaxThreads(out var max, out _);
                ThreadPool.GetAvailableThreads(out var available, out _);
                return max - available - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0) - _hostThreads;
            }
        }

        /// <summary>Counts the thread-pool threads busy now as the host's.</summary>
        internal static void TakeHostThreads()
        {
            _hostThreads = 0;
            _hostThreads = Math.Max(0, PoolThreadsWorking);
        }

        private sealed class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Looper.Post(() => d(state));

            public override void OperationStarted() => Interlocked.Increment(ref _operations);

            public override void OperationCompleted() => Interlocked.Decrement(ref _operations);

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}

namespace Android.Runtime
{
    /// <summary>The app's resources: ids from its Resource class (by reflection), strings from values/*.xml, layouts from layout/.</summary>
    public static class AppResources
    {
        private static readonly object Gate = new object();
        private static readonly Dictionary<string, Dictionary<string, int>> Ids = new Dictionary<string, Dictionary<string, int>>();
        private static readonly Dictionary<string, Dictionary<int, string>> Names = new Dictionary<string, Dictionary<int, string>>();
        private static readonly Dictionary<string, string> Strings = new Dictionary<string, string>();
        private static string _dir;
        private static int _nextId = 0x7f7f0000;

        internal static void Load(Type resourceClass, string resourcesDir)
        {
            lock (Gate)
            {
                Ids.Clear();
                Names.Clear();
                Strings.Clear();
                _dir = Path.GetFullPath(resourcesDir);
                foreach (var kind in resourceClass.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
                {
                    foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                        Register(kind.Name, field.Name, (int)field.GetValue(null));
                }
                var values = Path.Combine(_dir, "values");
                if (!Directory.Exists(values)) return;
                foreach (var file in Directory.GetFiles(values, "*.xml"))
                {
                    foreach (var element in XDocument.Load(file).Root.Elements("string"))
                        Strings[(string)element.Attribute("name")] = Unescape(element.Value);
                }
            }
        }

        /// <summary>The name of resource id of a kind ("Id", "Layout", "String", "Drawable"), or null.</summary>
        public static string NameOf(string kind, int id)
        {
            lock (Gate) return Names.TryGetValue(kind, out var names) && names.TryGetValue(id, out var name) ? name : null;
        }

        public static string GetString(int id)
        {
            var name = NameOf("String", id);
            return (name != null ? GetStringByName(name) : null) ?? throw new KeyNotFoundException($"String resource ID #0x{id:x} not found.");
        }

        internal static string GetStringByName(string name)
        {
            lock (Gate) return Strings.TryGetValue(name, out var text) ? text : null;
        }

        /// <summary>The id of a name; an @+id name the Resource class lacks gets a new id of its own.</summary>
        internal static int IdOf(string kind, string name)
        {
            lock (Gate)
            {
                if (Ids.TryGetValue(kind, out var ids) && ids.TryGetValue(name, out var id)) return id;
                id = _nextId++;
                Register(kind, name, id);
                return id;
            }
        }

        internal static string LayoutFile(int layoutId)
        {
            var name = NameOf("Layout", layoutId) ?? throw new KeyNotFoundException($"Layout resource ID #0x{layoutId:x} not found.");
            return Path.Combine(_dir, "layout", name + ".xml");
        }

        private static void Register(string kind, string name, int id)
        {
            if (!Ids.TryGetValue(kind, out var ids)) Ids[kind] = ids = new Dictionary<string, int>();
            if (!Names.TryGetValue(kind, out var names)) Names[kind] = names = new Dictionary<int, string>();
            ids[name] = id;
            names[id] = name;
        }

        private static string Unescape(string raw)
        {
            var text = raw.Trim();
            text = text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"'
                ? text.Substring(1, text.Length - 2)
                : Regex.Replace(text, @"\s+", " ");
            return Regex.Replace(text, @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value == "t" ? "\t" : m.Groups[1].Value);
        }
    }
}
