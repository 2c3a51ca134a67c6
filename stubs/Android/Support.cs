// Stand-in of the Android support libraries (Support.V4 App/Content/View, Support.V7 App/Widget/Preferences,
// Support.Design.Widget) for running the app off-device: fragments, the app-compat activity and action bar, AlertDialog,
// RecyclerView (a holder created and bound for every item, kept as its children), ViewPager and the design widgets.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    using View = global::Android.Views.View;

    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        public View View { get; internal set; }
        internal int ContainerId { get; set; }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnResume()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
        }

        public string GetString(int resId) => AppResources.GetString(resId);

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);

        /// <summary>The started activity's result comes back to this fragment's OnActivityResult.</summary>
        public void StartActivityForResult(Intent intent, int requestCode) => global::Android.App.Activity.Launch(intent, Activity, this, requestCode);
    }

    public class FragmentActivity : global::Android.App.Activity
    {
        public FragmentActivity()
        {
            SupportFragmentManager = new FragmentManager(this);
        }

        public FragmentManager SupportFragmentManager { get; }

        /// <summary>After the activity's OnResume its fragments get theirs.</summary>
        internal override void PerformResume()
        {
            base.PerformResume();
            foreach (var fragment in SupportFragmentManager.Fragments.ToArray()) fragment.OnResume();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity _activity;

        internal FragmentManager(FragmentActivity activity)
        {
            _activity = activity;
        }

        /// <summary>The added fragments, oldest first.</summary>
        public IList<Fragment> Fragments { get; } = new List<Fragment>();

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        /// <summary>Detaches the container's fragments (OnDestroyView), then attaches the new one: OnCreateView, its view into the container, and OnResume if the activity is resumed.</summary>
        internal void Replace(int containerViewId, Fragment fragment)
        {
            var container = _activity.FindViewById(containerViewId) as ViewGroup
                ?? throw new ArgumentException($"No view found for id 0x{containerViewId:x} ({AppResources.NameOf("Id", containerViewId)}) for fragment {fragment.GetType().Name}");
            foreach (var old in Fragments.Where(f => f.ContainerId == containerViewId).ToList())
            {
                Fragments.Remove(old);
                old.View?.Parent?.RemoveView(old.View);
                old.OnDestroyView();
                old.View = null;
                old.Activity = null;
            }
            fragment.Activity = _activity;
            fragment.ContainerId = containerViewId;
            Fragments.Add(fragment);
            fragment.View = fragment.OnCreateView(LayoutInflater.From(_activity), container, null);
            if (fragment.View != null) container.AddView(fragment.View);
            if (_activity.IsResumed) fragment.OnResume();
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager _manager;
        private readonly List<Action> _operations = new List<Action>();

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            _operations.Add(() => _manager.Replace(containerViewId, fragment));
            return this;
        }

        /// <summary>Runs the operations at once; returns -1 (no back-stack entry).</summary>
        public int Commit()
        {
            foreach (var operation in _operations) operation();
            return -1;
        }
    }
}

namespace Android.Support.V4.Content
{
    /// <summary>Present so the app's using of this namespace resolves; the app calls nothing in it.</summary>
    public static class ContextCompat
    {
    }
}

namespace Android.Support.V4.View
{
    /// <summary>Shows its adapter's first page (position 0) as its child.</summary>
    public class ViewPager : ViewGroup
    {
        private PagerAdapter _adapter;
        private Java.Lang.Object _page;

        public ViewPager(Context context) : base(context)
        {
        }

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null) _adapter.Pager = null;
                Clear();
                _adapter = value;
                if (value != null) value.Pager = this;
                Populate();
            }
        }

        internal void Populate()
        {
            Clear();
            if (_adapter != null && _adapter.Count > 0) _page = _adapter.InstantiateItem(this, 0);
        }

        private void Clear()
        {
            if (_page != null) _adapter?.DestroyItem(this, 0, _page);
            _page = null;
            RemoveAllViews();
        }
    }

    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal ViewPager Pager { get; set; }

        public abstract int Count { get; }

        /// <summary>Whether the view is the page whose key object InstantiateItem returned.</summary>
        public virtual bool IsViewFromObject(global::Android.Views.View view, Java.Lang.Object @object) => view == @object;

        /// <summary>Adds the page's view to the container and returns the page's key object.</summary>
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) =>
            throw new NotSupportedException("Required method InstantiateItem was not overridden");

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
        }

        public void NotifyDataSetChanged() => Pager?.Populate();
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Toolbar toolbar)
        {
            SupportActionBar = toolbar != null ? new ActionBar(toolbar) : null;
        }
    }

    /// <summary>The action bar of a toolbar: its Title is the toolbar's.</summary>
    public class ActionBar : Java.Lang.Object
    {
        private readonly Toolbar _toolbar;

        internal ActionBar(Toolbar toolbar)
        {
            _toolbar = toolbar;
        }

        public string Title
        {
            get => _toolbar.Title;
            set => _toolbar.Title = value;
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
        }
    }

    public class AlertDialog : global::Android.App.Dialog
    {
        private AlertDialog(Context context) : base(context)
        {
        }

        private void AddButton(string text, EventHandler<DialogClickEventArgs> handler, int which)
        {
            var button = new Button(Context) { Text = text };
            button.Click += (s, e) =>
            {
                handler?.Invoke(this, new DialogClickEventArgs(which));
                Dismiss();
            };
            ButtonList.Add(button);
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Context _context;
            private string _message;
            private bool _cancelable = true;
            private string _positiveText;
            private string _negativeText;
            private EventHandler<DialogClickEventArgs> _positive;
            private EventHandler<DialogClickEventArgs> _negative;

            public Builder(Context context)
            {
                _context = context;
            }

            public Builder SetMessage(string message)
            {
                _message = message;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                _cancelable = cancelable;
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                _positiveText = AppResources.GetString(textId);
                _positive = handler;
                return this;
            }

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                _negativeText = AppResources.GetString(textId);
                _negative = handler;
                return this;
            }

            /// <summary>A dialog with the message and the buttons set so far (negative first, as on screen).</summary>
            public AlertDialog Create()
            {
                var dialog = new AlertDialog(_context) { Message = _message, Cancelable = _cancelable };
                if (_negativeText != null) dialog.AddButton(_negativeText, _negative, -2);
                if (_positiveText != null) dialog.AddButton(_positiveText, _positive, -1);
                return dialog;
            }
        }
    }
}

namespace Android.Support.V7.Widget
{
    /// <summary>
    /// On SetAdapter and every Notify* it drops its holders and, for each position, creates a holder
    /// (GetItemViewType, OnCreateViewHolder), binds it (OnBindViewHolder) and keeps its ItemView as a child.
    /// </summary>
    public class RecyclerView : ViewGroup
    {
        private readonly List<ViewHolder> _holders = new List<ViewHolder>();
        private Adapter _adapter;
        private bool _binding;

        public RecyclerView(Context context) : base(context)
        {
        }

        public void SetLayoutManager(LayoutManager layout)
        {
        }

        public void SetAdapter(Adapter adapter)
        {
            _adapter?.Attached.Remove(this);
            _adapter = adapter;
            adapter?.Attached.Add(this);
            Rebuild();
        }

        internal void Rebuild()
        {
            if (_binding) throw new InvalidOperationException("Cannot call this method while RecyclerView is computing a layout");
            _binding = true;
            try
            {
                foreach (var old in _holders) old.Position = -1;
                _holders.Clear();
                RemoveAllViews();
                var count = _adapter?.ItemCount ?? 0;
                for (var position = 0; position < count; position++)
                {
                    var holder = _adapter.OnCreateViewHolder(this, _adapter.GetItemViewType(position));
                    if (holder == null) continue;
                    holder.Position = position;
                    _holders.Add(holder);
                    _adapter.OnBindViewHolder(holder, position);
                    AddView(holder.ItemView);
                }
            }
            finally
            {
                _binding = false;
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Attached = new List<RecyclerView>();

            public abstract int ItemCount { get; }

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public virtual int GetItemViewType(int position) => 0;

            public void NotifyDataSetChanged()
            {
                foreach (var view in Attached.ToArray()) view.Rebuild();
            }

            public void NotifyItemRemoved(int position) => NotifyDataSetChanged();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView ?? throw new ArgumentNullException(nameof(itemView));
            }

            public View ItemView { get; }

            /// <summary>The holder's position in the adapter, or -1 once the list was rebuilt without it.</summary>
            public int AdapterPosition => Position;

            internal int Position { get; set; } = -1;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context)
        {
        }
    }

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }

        public string Title { get; set; }
    }

    public class AppCompatButton : Button
    {
        public AppCompatButton(Context context) : base(context)
        {
        }
    }
}

namespace Android.Support.V7.Preferences
{
    public class PreferenceFragmentCompat : Fragment
    {
    }
}

namespace Android.Support.Design.Widget
{
    public class FloatingActionButton : ImageView
    {
        public FloatingActionButton(Context context) : base(context)
        {
        }
    }

    /// <summary>Error reads null while ErrorEnabled is off; setting a non-empty Error turns it on, turning it off clears it.</summary>
    public class TextInputLayout : LinearLayout
    {
        private string _error;
        private bool _errorEnabled;

        public TextInputLayout(Context context) : base(context)
        {
        }

        public bool ErrorEnabled
        {
            get => _errorEnabled;
            set
            {
                _errorEnabled = value;
                if (!value) _error = null;
            }
        }

        public string Error
        {
            get => _errorEnabled ? _error : null;
            set
            {
                if (!_errorEnabled && string.IsNullOrEmpty(value)) return;
                _errorEnabled = true;
                _error = value;
            }
        }
    }
}
