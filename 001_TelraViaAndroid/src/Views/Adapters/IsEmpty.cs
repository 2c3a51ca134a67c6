/*
 * Declares a delegate type taking a sender object and one boolean value.
 */
using Android.OS;
using Android.Support.V7.Widget;

namespace TelraVia.Android.Views.Adapters
{
    internal delegate void IsEmpty(object sender, bool value);
}
