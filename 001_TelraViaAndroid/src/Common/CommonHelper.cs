/*
 * Small platform helpers the screens share: whether a network is up, the screen width, loading a
 * picture into an image view, the required-field check of the forms and the soft keyboard.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Square.Picasso;

namespace TelraVia.Android.Common
{
    public static class CommonHelper
    {
        public static bool IsNetworkExists
        {
            get
            {
                var manager = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);
                return manager?.ActiveNetworkInfo?.IsConnected == true;
            }
        }

        /// <summary>
        /// The screen width in pixels.
        /// </summary>
        public static int DisplayWidth => Application.Context.Resources.DisplayMetrics.WidthPixels;

        /// <summary>
        /// Offline, the picture comes from the cache only.
        /// </summary>
        public static void LoadImage(ImageView imageView, string url)
        {
            Picasso.With(imageView.Context)
                .Load(url)
                .NetworkPolicy(IsNetworkExists ? NetworkPolicy.NoCache : NetworkPolicy.Offline)
                .Fit()
                .CenterInside()
                .Into(imageView);
        }

        /// <summary>
        /// Blank text shows the required-field error on the layout and returns false; any other text clears the error.
        /// </summary>
        public static bool ValidateText(TextInputLayout layout, TextChangedEventArgs e)
        {
            if (e.Text == null || string.IsNullOrWhiteSpace(string.Concat(e.Text)))
            {
                layout.ErrorEnabled = true;
                layout.Error = Application.Context.GetString(Resource.String.error_field_required);
                return false;
            }
            layout.Error = null;
            layout.ErrorEnabled = false;
            return true;
        }

        public static void ShowKeyboard(View view)
        {
            view.RequestFocus();
            var manager = (InputMethodManager)Application.Context.GetSystemService(Context.InputMethodService);
            manager?.ShowSoftInput(view, ShowFlags.Implicit);
        }

        public static void HideKeyboard(IBinder windowToken)
        {
            var manager = (InputMethodManager)Application.Context.GetSystemService(Context.InputMethodService);
            manager?.HideSoftInputFromWindow(windowToken, HideSoftInputFlags.None);
        }
    }
}
