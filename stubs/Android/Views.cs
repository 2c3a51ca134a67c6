// Stand-in of Android.Views (View, ViewGroup, LayoutInflater) for running the app off-device: views are plain objects
// the device runner walks (Id, Visibility, Enabled, children) and clicks (PerformClick); LayoutInflater builds them from
// the app's layout XML.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class View : Java.Lang.Object
    {
        private static readonly IBinder Token = new Binder();

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        /// <summary>The resource id (AppResources.NameOf("Id", Id) gives its name); -1 when it has none.</summary>
        public int Id { get; set; } = -1;
        public ViewGroup Parent { get; internal set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        /// <summary>
        /// Each view returns the same static Binder, even when it was never added to a window; on
        /// Android the token is null until the view is attached.
        /// </summary>
        public IBinder WindowToken => Token;

        public event EventHandler Click;

        /// <summary>Raises Click as a tap does; returns whether a handler ran.</summary>
        public virtual bool PerformClick()
        {
            var click = Click;
            if (click == null) return false;
            click(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Always reports success; Android returns false when the view cannot take focus, such as
        /// when it is not focusable.
        /// </summary>
        public bool RequestFocus() => true;

        /// <summary>This view or the first descendant (depth first) with the id, or null.</summary>
        public View FindViewById(int id) => Find(id);

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        /// <summary>
        /// Views without an id keep Id -1, so FindViewById(-1) matches the first of them; Android
        /// returns null for View.NO_ID.
        /// </summary>
        internal virtual View Find(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => _children.Count;

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        public void AddView(View child)
        {
            if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent.");
            child.Parent = this;
            _children.Add(child);
        }

        public void RemoveView(View child)
        {
            if (_children.Remove(child)) child.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var child in _children) child.Parent = null;
            _children.Clear();
        }

        internal override View Find(int id)
        {
            if (Id == id) return this;
            foreach (var child in _children)
            {
                var found = child.Find(id);
                if (found != null) return found;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    /// <summary>
    /// Builds views from res/layout/&lt;name&gt;.xml, the name found from the layout id through the app's Resource class.
    /// Tags map by their last dotted part (android.support.v7.widget.RecyclerView -> RecyclerView); an unknown tag becomes
    /// a plain ViewGroup. Attributes read: android:id, text (@string/ or plain), visibility, enabled, checked, src.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private static readonly Dictionary<string, Func<Context, View>> Tags = new Dictionary<string, Func<Context, View>>
        {
            { "View", c => new View(c) },
            { "TextView", c => new TextView(c) },
            { "EditText", c => new EditText(c) },
            { "Button", c => new Button(c) },
            { "AppCompatButton", c => new AppCompatButton(c) },
            { "CheckBox", c => new CheckBox(c) },
            { "ImageView", c => new ImageView(c) },
            { "ProgressBar", c => new ProgressBar(c) },
            { "Spinner", c => new Spinner(c) },
            { "LinearLayout", c => new LinearLayout(c) },
            { "FrameLayout", c => new FrameLayout(c) },
            { "RecyclerView", c => new RecyclerView(c) },
            { "Toolbar", c => new Toolbar(c) },
            { "ViewPager", c => new ViewPager(c) },
            { "TextInputLayout", c => new TextInputLayout(c) },
            { "FloatingActionButton", c => new FloatingActionButton(c) }
        };
        private readonly Context _context;

        private LayoutInflater(Context context)
        {
            _context = context;
        }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        /// <summary>Returns the layout's top view, or root when the view is attached to it.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Build(XDocument.Load(AppResources.LayoutFile(resource)).Root);
            // With a root but attachToRoot false, root is ignored and the view gets no
            // LayoutParameters; Android builds them from root and the layout's attributes.
            if (root == null || !attachToRoot) return view;
            root.AddView(view);
            return root;
        }

        private View Build(XElement element)
        {
            var tag = element.Name.LocalName;
            // On Android an unknown class name throws instead, and merge and include tags are
            // expanded rather than built as views.
            var view = Tags.TryGetValue(tag.Substring(tag.LastIndexOf('.') + 1), out var create) ? create(_context) : new ViewGroup(_context);
            var id = (string)element.Attribute(AndroidNs + "id");
            if (id != null) view.Id = AppResources.IdOf("Id", id.Substring(id.IndexOf('/') + 1));
            var visibility = (string)element.Attribute(AndroidNs + "visibility");
            if (visibility == "gone") view.Visibility = ViewStates.Gone;
            if (visibility == "invisible") view.Visibility = ViewStates.Invisible;
            if ((string)element.Attribute(AndroidNs + "enabled") == "false") view.Enabled = false;
            var text = (string)element.Attribute(AndroidNs + "text");
            if (text != null && view is TextView textView)
                textView.Text = text.StartsWith("@string/") ? AppResources.GetStringByName(text.Substring(8)) ?? text : text;
            if (view is CompoundButton check) check.Checked = (string)element.Attribute(AndroidNs + "checked") == "true";
            if (view is ImageView image) image.ImageSource = (string)element.Attribute(AndroidNs + "src");
            if (view is ViewGroup group)
            {
                foreach (var child in element.Elements()) group.AddView(Build(child));
            }
            return view;
        }
    }
}
