/*
 * Base of the app's screens. As each screen comes up it becomes the current activity, which adapters and fragments
 * read their strings from, and the one MessageHelper builds its dialogs on.
 */
using Android.OS;
using Android.Support.V7.App;
using Plugin.CurrentActivity;
using TelraVia.Android.Common;

namespace TelraVia.Android.Activities
{
    public class BaseActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetCurrent();
        }

        protected override void OnResume()
        {
            base.OnResume();
            SetCurrent();
        }

        private void SetCurrent()
        {
            CrossCurrentActivity.Current.Activity = this;
            MessageHelper.Instance.Activity = this;
            MessageHelper.Instance.Builder = new AlertDialog.Builder(this);
        }
    }
}
