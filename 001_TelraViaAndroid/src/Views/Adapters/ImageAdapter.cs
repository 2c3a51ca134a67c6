/*
 * Feeds a ViewPager with one ImageView per item. Items are added with AddItem, InstantiateItem
 * builds a new view for a position and loads the picture from the item's ToString text, and
 * DestroyItem removes that same view. IsViewFromObject matches by identity because the view itself
 * is the key object.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using TelraVia.Android.Common;

namespace TelraVia.Android.Views.Adapters
{
    /// <summary>
    /// Pages of a slider, one picture per item; an item's text is the picture's address.
    /// </summary>
    public class ImageAdapter<T> : PagerAdapter
    {
        private readonly Context _context;
        private readonly List<T> _items = new List<T>();

        public ImageAdapter(Context context)
        {
            _context = context;
        }

        public void AddItem(T item)
        {
            _items.Add(item);
        }

        public override int Count => _items.Count;

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var imageView = new ImageView(_context);
            // A null item passes a null address to LoadImage rather than throwing here.
            CommonHelper.LoadImage(imageView, _items[position]?.ToString());
            container.AddView(imageView);
            return imageView;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            container.RemoveView((View)@object);
        }
    }
}
