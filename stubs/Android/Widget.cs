// Stand-in of Android.Widget and Android.Text for running the app off-device: widgets keep their state (text, checked,
// selection, image source) as plain properties for the device runner; shown toasts are recorded in Toast.Shown.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class TextView : View
    {
        private string _text = string.Empty;

        public TextView(Context context) : base(context)
        {
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        /// <summary>Setting it (null reads back as "") raises TextChanged.</summary>
        public string Text
        {
            get => _text;
            set
            {
                var before = _text.Length;
                _text = value ?? string.Empty;
                TextChanged?.Invoke(this, new TextChangedEventArgs(_text, 0, before, _text.Length));
            }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class CompoundButton : Button
    {
        private bool _checked;

        public CompoundButton(Context context) : base(context)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        /// <summary>Raises CheckedChange when the value changes.</summary>
        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        /// <summary>Toggles Checked, then raises Click, as a tap does.</summary>
        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        /// <summary>What the view shows: a URL or "@drawable/name" (from Picasso or android:src), or null.</summary>
        public string ImageSource { get; set; }

        /// <summary>
        /// The scale type is ignored; Android stores it and uses it to scale and place the image.
        /// </summary>
        public void SetScaleType(ScaleType scaleType)
        {
        }

        public void SetImageDrawable(Drawable drawable)
        {
            // Only the drawable's ToString() is kept as ImageSource; Android draws the drawable
            // itself.
            ImageSource = drawable?.ToString();
        }

        public enum ScaleType
        {
            CenterInside
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public interface ISpinnerAdapter
    {
        int Count { get; }

        object GetItem(int position);
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }

    /// <summary>Setting Adapter selects item 0 (or -1 when empty) without an event; SetSelection raises ItemSelected on a change.</summary>
    public class Spinner : AdapterView
    {
        private ISpinnerAdapter _adapter;

        public Spinner(Context context) : base(context)
        {
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public ISpinnerAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter = value;
                // Android also notifies ItemSelected of this first selection once the spinner is
                // laid out; here no event is raised.
                SelectedItemPosition = value != null && value.Count > 0 ? 0 : -1;
            }
        }

        public int SelectedItemPosition { get; private set; } = -1;

        public object SelectedItem => SelectedItemPosition >= 0 ? _adapter.GetItem(SelectedItemPosition) : null;

        public void SetSelection(int position)
        {
            if (position == SelectedItemPosition) return;
            SelectedItemPosition = position;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
        }
    }

    public class ArrayAdapter<T> : Java.Lang.Object, ISpinnerAdapter
    {
        private readonly IList<T> _objects;

        /// <summary>
        /// The context and item layout id are ignored; Android uses the layout id to make each
        /// item's view.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            _objects = objects;
        }

        public int Count => _objects.Count;

        public T GetItem(int position) => _objects[position];

        object ISpinnerAdapter.GetItem(int position) => GetItem(position);
    }

    public class Toast : Java.Lang.Object
    {
        private static readonly List<string> Log = new List<string>();

        private Toast(string text)
        {
            Text = text;
        }

        /// <summary>The texts of every toast shown so far, oldest first.</summary>
        public static IReadOnlyList<string> Shown
        {
            get { lock (Log) return Log.ToArray(); }
        }

        public string Text { get; }

        /// <summary>
        /// The duration is ignored and nothing is displayed; Show only appends the text to the
        /// static log read through Shown.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show()
        {
            lock (Log) Log.Add(Text);
        }
    }
}

namespace Android.Text
{
    public interface ISpanned
    {
    }

    public static class Html
    {
        /// <summary>The text with the markup gone: whitespace collapsed, br a line break, p a paragraph, entities decoded.</summary>
        public static ISpanned FromHtml(string source)
        {
            var text = Regex.Replace(source ?? string.Empty, @"\s+", " ");
            text = Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</p\s*>", "\n\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", string.Empty);
            return new Spanned(WebUtility.HtmlDecode(text).Trim());
        }

        private sealed class Spanned : ISpanned
        {
            private readonly string _text;

            public Spanned(string text)
            {
                _text = text;
            }

            public override string ToString() => _text;
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text;
            Start = start;
            BeforeCount = before;
            AfterCount = after;
        }

        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }
}
