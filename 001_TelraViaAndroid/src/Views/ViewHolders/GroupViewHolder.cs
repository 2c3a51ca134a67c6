/*
 * Holds a group row's picture and title, and passes a tap on the row to the listener as the row's
 * current adapter position; a null listener is ignored.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace TelraVia.Android.Views.ViewHolders
{
    public class GroupViewHolder : RecyclerView.ViewHolder
    {
        public ImageView CardImage { get; }
        public TextView Title { get; }

        public GroupViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            CardImage = itemView.FindViewById<ImageView>(Resource.Id.card_image);
            Title = itemView.FindViewById<TextView>(Resource.Id.title);

            itemView.Click += (s, e) => listener?.Invoke(AdapterPosition);
        }
    }
}
