/*
 * The device's position for sorting restaurants by distance, from the fixes the location providers
 * already have; it never waits for a new fix.
 */
using Android.Content;
using Android.Locations;

namespace TelraVia.Android.Common
{
    public static class LocationHelper
    {
        /// <summary>
        /// The newest last-known fix of the enabled providers, or null when none has one.
        /// </summary>
        public static Location GetLastBestLocation(Context context)
        {
            var manager = (LocationManager)context.GetSystemService(Context.LocationService);
            Location best = null;
            foreach (var provider in manager.GetProviders(true))
            {
                var location = manager.GetLastKnownLocation(provider);
                if (location != null && (best == null || location.Time > best.Time))
                {
                    best = location;
                }
            }
            return best;
        }
    }
}
