using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace TelraVia.Android.Views.ViewHolders
{
    /// <summary>
    /// One filter option with a check box. The callback gets (position, selected) each time the box is ticked or
    /// cleared, by a tap on the box or on the row.
    /// </summary>
    public class BranchGroupViewHolder : RecyclerView.ViewHolder
    {
        public CheckBox Check { get; }
        public ImageView CardImage { get; }
        public TextView Title { get; }

        public BranchGroupViewHolder(View itemView, Action<int, bool> listener) : base(itemView)
        {
            Check = itemView.FindViewById<CheckBox>(Resource.Id.check);
            CardImage = itemView.FindViewById<ImageView>(Resource.Id.card_image);
            Title = itemView.FindViewById<TextView>(Resource.Id.title);

            Check.Click += (s, e) => listener?.Invoke(AdapterPosition, Check.Checked);
            itemView.Click += (s, e) =>
            {
                Check.Checked = !Check.Checked;
                listener?.Invoke(AdapterPosition, Check.Checked);
            };
        }
    }
}
