/*
 * Stand-in for the phone: runs the app in this console on the Android stand-in (stubs/Android). It starts the
 * activity marked MainLauncher, prints the screen as text and plays the user's commands read from standard input.
 * Options:
 *   --api URL            the mobile API (CloudDataHelper.Endpoint)
 *   --bonus URL          the loyalty service (BonusServiceClient.Endpoint)
 *   --location LAT,LON   the phone's last known position
 *   --data DIR           the app's data folder, kept between runs (default: a new temp folder, removed at the end)
 * After start and after each command it runs the app until it is idle (at most IdleMs) and prints the screen:
 *   [ActivityName]
 *   [dialog] message           when a dialog is open, its buttons under it
 *   Type #idname "text" ...    one line per visible view, indented by depth, with (disabled), (checked),
 *                              (error: ...), (image: source), (options: a | b) where they apply; list items are
 *                              numbered 1., 2., ... under their RecyclerView; layout containers with no id are left out
 *   toast: text                each toast shown meanwhile
 *   (still busy)               when the app was not idle within IdleMs
 * and an empty line. Commands, one a line: tap X[#N], type X[#N] TEXT, select X[#N] N (0-based), back, quit.
 * X is an id name or, failing that, a visible text; #N takes the N-th match (1-based). While a dialog is open only
 * its buttons take taps. A command that is unknown or matches nothing prints "error: ..." and an empty line.
 * A crash of the app prints "crash: ..." (the whole exception on standard error) and ends with exit code 1.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using PortableServices;
using PortableServices.Helpers;

namespace Stubs.Device
{
    public static class Program
    {
        const int IdleMs = 10000;
        static int _toasts;
        static TextReader In;
        static TextWriter Out;

        /// <summary>A visible view in screen order, with its printed line.</summary>
        class Entry
        {
            public View View;
            public string Line;
        }

        public static int Main(string[] args) => Run(args, Console.In, Console.Out);

        /// <summary>Runs the phone with the commands read from input and the screens written to output.</summary>
        public static int Run(string[] args, TextReader input, TextWriter output)
        {
            In = input;
            Out = output;
            _toasts = Toast.Shown.Count;
            var options = new Dictionary<string, string>();
            for (var i = 0; i < args.Length; i += 2)
            {
                if (i + 1 == args.Length || !new[] { "--api", "--bonus", "--location", "--data" }.Contains(args[i])) return Usage();
                options[args[i]] = args[i + 1];
            }
            if (options.ContainsKey("--location") && !SetLocation(options["--location"])) return Usage();
            var temp = options.ContainsKey("--data") ? null : Directory.CreateTempSubdirectory("device-").FullName;
            var data = Directory.CreateDirectory(options.GetValueOrDefault("--data") ?? temp).FullName;
            try
            {
                if (options.ContainsKey("--api")) CloudDataHelper.Endpoint = options["--api"];
                if (options.ContainsKey("--bonus")) BonusServiceClient.Endpoint = options["--bonus"];
                var app = typeof(TelraVia.Android.Resource).Assembly;
                Application.Start(typeof(TelraVia.Android.Resource), Path.Combine(Path.GetDirectoryName(app.Location), "Resources"), data);
                var launcher = app.GetTypes().FirstOrDefault(t => t.IsSubclassOf(typeof(Activity)) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                    ?? throw new InvalidOperationException("The app has no activity marked MainLauncher.");
                Looper.Post(() => Application.Context.StartActivity(new Intent(Application.Context, launcher)));
                if (!Show()) return 0;
                string line;
                while ((line = In.ReadLine()) != null && line.Trim() != "quit")
                {
                    if (line.Trim().Length == 0) continue;
                    Looper.RunPending();
                    var error = Perform(line.Trim());
                    if (error != null) Out.WriteLine("error: " + error + Environment.NewLine);
                    else if (!Show()) break;
                }
                return 0;
            }
            catch (Exception e)
            {
                Out.WriteLine($"crash: {e.GetType().Name}: {e.Message}");
                Console.Error.WriteLine(e);
                return 1;
            }
            finally
            {
                if (temp != null) Directory.Delete(temp, true);
            }
        }

        static int Usage()
        {
            Console.Error.WriteLine("usage: Device [--api URL] [--bonus URL] [--location LAT,LON] [--data DIR]");
            return 2;
        }

        /// <summary>Makes "LAT,LON" the phone's last known position (a GPS fix taken now); false if it is no such pair.</summary>
        static bool SetLocation(string value)
        {
            var parts = value.Split(',');
            if (parts.Length != 2 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
                || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude)) return false;
            LocationManager.SetLastKnownLocation(LocationManager.GpsProvider, new Location(LocationManager.GpsProvider)
            {
                Latitude = latitude,
                Longitude = longitude,
                Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
            });
            return true;
        }

        /// <summary>Runs the app until idle and prints the screen; false once no activity is left (the app closed).</summary>
        static bool Show()
        {
            var idle = Looper.RunUntilIdle(IdleMs);
            var activity = Activity.Current;
            Out.WriteLine(activity == null ? "[closed]" : "[" + activity.GetType().Name + "]");
            var dialog = Dialog.Current;
            if (dialog != null)
            {
                Out.WriteLine("[dialog] " + (dialog.Message ?? dialog.Title));
                foreach (var button in dialog.Buttons) Out.WriteLine("  " + Describe(button));
            }
            foreach (var entry in activity == null ? new List<Entry>() : Screen(activity.RootView)) Out.WriteLine(entry.Line);
            var toasts = Toast.Shown;
            for (; _toasts < toasts.Count; _toasts++) Out.WriteLine("toast: " + toasts[_toasts]);
            if (!idle) Out.WriteLine("(still busy)");
            Out.WriteLine();
            return activity != null;
        }

        /// <summary>Checks the command against the screen and queues it; returns the error, or null.</summary>
        static string Perform(string line)
        {
            var verb = line.Split(' ')[0];
            var rest = line.Substring(verb.Length).Trim();
            var dialog = Dialog.Current;
            if (line == "back")
            {
                if (dialog == null) Looper.Post(() => Activity.Current?.OnBackPressed());
                else if (dialog.Cancelable) Looper.Post(dialog.Cancel);
                return null;
            }
            if (verb != "tap" && verb != "type" && verb != "select") return "unknown command: " + line;
            if (rest.Length == 0) return "usage: tap X[#N] | type X[#N] TEXT | select X[#N] N";
            if (verb != "tap" && dialog != null) return "a dialog is open";
            var target = verb == "type" ? rest.Split(' ')[0] : verb == "select" ? Regex.Replace(rest, @"\s+\S+$", "") : rest;
            var candidates = dialog != null
                ? dialog.Buttons.Select(b => new Entry { View = b }).ToList()
                : Screen(Activity.Current.RootView);
            var view = Find(candidates, target, out var error);
            if (view == null) return error;
            if (!view.Enabled) return target + " is disabled";
            if (verb == "tap")
            {
                Looper.Post(() => Tap(view));
                return null;
            }
            if (verb == "type")
            {
                if (!(view is EditText edit)) return target + " is not a text field";
                var text = rest.Substring(target.Length).TrimStart();
                Looper.Post(() => edit.Text = text);
                return null;
            }
            if (!(view is Spinner spinner)) return target + " is not a spinner";
            var count = spinner.Adapter?.Count ?? 0;
            if (!int.TryParse(rest.Substring(target.Length).Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out var position) || position >= count)
                return $"{target} has no position {rest.Substring(target.Length).Trim()} (0 to {count - 1})";
            Looper.Post(() => spinner.SetSelection(position));
            return null;
        }

        /// <summary>The match for X[#N]: views with the id name X, or if none, views showing the text X.</summary>
        static View Find(List<Entry> entries, string target, out string error)
        {
            var match = Regex.Match(target, @"^(.+)#(\d+)$");
            var name = match.Success ? match.Groups[1].Value : target;
            var nth = match.Success ? int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture) : 1;
            var views = entries.Select(e => e.View).Where(v => IdName(v) == name).ToList();
            if (views.Count == 0) views = entries.Select(e => e.View).Where(v => Text(v) == name).ToList();
            error = views.Count == 0 ? (Dialog.Current != null ? "a dialog is open and none of its buttons is " : "nothing on screen is ") + name
                : views.Count < nth || nth < 1 ? $"{name} has {views.Count} match(es), not #{nth}"
                : null;
            return error == null ? views[nth - 1] : null;
        }

        /// <summary>Clicks the view; a view with no click handler passes the tap to its parent, as a touch does, unless it is a button or a field.</summary>
        static void Tap(View view)
        {
            for (var v = view; v != null && v.Enabled; v = v.Parent)
            {
                if (v.PerformClick() || v is Button || v is EditText) return;
            }
        }

        /// <summary>The visible views under root in screen order, each with its indented line.</summary>
        static List<Entry> Screen(View root)
        {
            var entries = new List<Entry>();
            Walk(root, 0, null, entries);
            return entries;
        }

        static void Walk(View view, int depth, string number, List<Entry> entries)
        {
            if (view.Visibility != ViewStates.Visible) return;
            var line = Describe(view);
            var plain = view is ViewGroup && !(view is RecyclerView) && !(view is AdapterView) && line == TypeName(view);
            var shown = number != null || !plain;
            if (shown) entries.Add(new Entry { View = view, Line = new string(' ', 2 * depth) + (number == null ? line : plain ? number : number + " " + line) });
            if (!(view is ViewGroup group)) return;
            for (var i = 0; i < group.ChildCount; i++)
                Walk(group.GetChildAt(i), shown ? depth + 1 : depth, view is RecyclerView ? (i + 1) + "." : null, entries);
        }

        /// <summary>Type #idname "text" (disabled) (checked) (error: ...) (image: ...) (options: ...).</summary>
        static string Describe(View view)
        {
            var parts = new List<string> { TypeName(view) };
            var id = IdName(view);
            if (id != null) parts.Add("#" + id);
            var text = Text(view);
            if (!string.IsNullOrEmpty(text) || view is EditText) parts.Add("\"" + text.Replace("\n", "\\n") + "\"");
            if (!view.Enabled) parts.Add("(disabled)");
            if (view is CompoundButton check && check.Checked) parts.Add("(checked)");
            if (view is TextInputLayout input && input.Error != null) parts.Add("(error: " + input.Error + ")");
            if (view is ImageView image && image.ImageSource != null) parts.Add("(image: " + image.ImageSource + ")");
            if (view is Spinner spinner && spinner.Adapter != null)
                parts.Add("(options: " + string.Join(" | ", Enumerable.Range(0, spinner.Adapter.Count).Select(i => spinner.Adapter.GetItem(i))) + ")");
            return string.Join(" ", parts);
        }

        static string TypeName(View view) => Regex.Replace(view.GetType().Name, "`.*", "");

        static string IdName(View view) => view.Id == -1 ? null : AppResources.NameOf("Id", view.Id) ?? view.Id.ToString(CultureInfo.InvariantCulture);

        static string Text(View view) =>
            view is TextView textView ? textView.Text
            : view is Toolbar toolbar ? toolbar.Title
            : view is Spinner spinner ? spinner.SelectedItem?.ToString()
            : null;
    }
}
