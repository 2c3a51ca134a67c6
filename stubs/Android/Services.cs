// Stand-in of the Android system services the app asks its context for (Android.Net connectivity, Android.Locations
// location manager, Android.Views.InputMethods soft keyboard, Android.Util display metrics) for running the app
// off-device: each keeps a plain state that the device runner or a test sets and the app reads.
using System.Collections.Generic;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Content
{
    internal static class SystemServices
    {
        internal static Java.Lang.Object Get(string name)
        {
            switch (name)
            {
                case Context.ConnectivityService:
                    return ConnectivityManager.Instance;
                case Context.LocationService:
                    return LocationManager.Instance;
                case Context.InputMethodService:
                    return InputMethodManager.Instance;
                default:
                    return null;
            }
        }
    }
}

namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        internal static readonly ConnectivityManager Instance = new ConnectivityManager();

        private ConnectivityManager()
        {
        }

        /// <summary>Whether the device has a network (true unless the runner or a test turns it off).</summary>
        public static bool Connected { get; set; } = true;

        /// <summary>The connected network, or null without one.</summary>
        public NetworkInfo ActiveNetworkInfo => Connected ? new NetworkInfo() : null;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo()
        {
        }

        public bool IsConnected => true;
    }
}

namespace Android.Locations
{
    /// <summary>The providers' last known fixes, none until the runner or a test sets one.</summary>
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        internal static readonly LocationManager Instance = new LocationManager();
        private static readonly Dictionary<string, Location> LastKnown = new Dictionary<string, Location>();

        private LocationManager()
        {
        }

        /// <summary>Sets (or with null clears) the provider's last known fix.</summary>
        public static void SetLastKnownLocation(string provider, Location location)
        {
            lock (LastKnown)
            {
                if (location == null) LastKnown.Remove(provider);
                else LastKnown[provider] = location;
            }
        }

        /// <summary>Both providers count as enabled.</summary>
        public IList<string> GetProviders(bool enabledOnly) => new List<string> { GpsProvider, NetworkProvider };

        public Location GetLastKnownLocation(string provider)
        {
            lock (LastKnown) return LastKnown.TryGetValue(provider, out var location) ? location : null;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ShowFlags
    {
        Implicit = 1,
        Forced = 2
    }

    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2
    }

    public class InputMethodManager : Java.Lang.Object
    {
        internal static readonly InputMethodManager Instance = new InputMethodManager();

        private InputMethodManager()
        {
        }

        /// <summary>The view the soft keyboard types into while it is shown, else null.</summary>
        public static View KeyboardTarget { get; private set; }

        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            KeyboardTarget = view;
            return true;
        }

        /// <summary>Hides the keyboard; returns whether it was shown.</summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            var shown = KeyboardTarget != null;
            KeyboardTarget = null;
            return shown;
        }
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        internal static readonly DisplayMetrics Instance = new DisplayMetrics();

        private DisplayMetrics()
        {
        }

        /// <summary>A common phone screen unless the runner or a test sets another.</summary>
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
    }
}
