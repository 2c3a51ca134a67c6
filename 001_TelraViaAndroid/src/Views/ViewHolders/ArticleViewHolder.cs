using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace TelraVia.Android.Views.ViewHolders
{
    /// <summary>
    /// One article card. A tap on the card reports (position, false), a tap on the order button (position, true).
    /// </summary>
    public class ArticleViewHolder : RecyclerView.ViewHolder
    {
        public ImageView CardImage { get; }
        public ImageView NewImage { get; }
        public TextView Title { get; }
        public TextView Description { get; }
        public TextView Price { get; }
        public Button ButtonOrder { get; }
        private readonly TextView _overlay;

        public ArticleViewHolder(View itemView, Action<int, bool> listener) : base(itemView)
        {
            CardImage = itemView.FindViewById<ImageView>(Resource.Id.card_image);
            NewImage = itemView.FindViewById<ImageView>(Resource.Id.new_image);
            Title = itemView.FindViewById<TextView>(Resource.Id.title);
            Description = itemView.FindViewById<TextView>(Resource.Id.description);
            Price = itemView.FindViewById<TextView>(Resource.Id.price);
            ButtonOrder = itemView.FindViewById<Button>(Resource.Id.btn_order);
            _overlay = itemView.FindViewById<TextView>(Resource.Id.overlay_text);

            itemView.Click += (s, e) => listener?.Invoke(AdapterPosition, false);
            ButtonOrder.Click += (s, e) => listener?.Invoke(AdapterPosition, true);
        }

        /// <summary>
        /// Shows the text over the picture; null or empty hides it.
        /// </summary>
        public void SetOverlayText(string text)
        {
            _overlay.Text = text;
            _overlay.Visibility = string.IsNullOrEmpty(text) ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
