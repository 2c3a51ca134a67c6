/*
 * Holds the views of one restaurant row and reports a tap on the row to the listener with the
 * row's current adapter position.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace TelraVia.Android.Views.ViewHolders
{
    public class BranchViewHolder : RecyclerView.ViewHolder
    {
        public ImageView CardImage { get; }
        public TextView Title { get; }
        public TextView Distance { get; }
        public TextView Description { get; }
        public LinearLayout ServiceIcons { get; }

        public BranchViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            CardImage = itemView.FindViewById<ImageView>(Resource.Id.card_image);
            Title = itemView.FindViewById<TextView>(Resource.Id.title);
            Distance = itemView.FindViewById<TextView>(Resource.Id.distance);
            Description = itemView.FindViewById<TextView>(Resource.Id.description);
            ServiceIcons = itemView.FindViewById<LinearLayout>(Resource.Id.service_icons);

            // AdapterPosition is read at tap time, so it reflects the row's place after list
            // changes; a null listener is ignored.
            itemView.Click += (s, e) => listener?.Invoke(AdapterPosition);
        }
    }
}
