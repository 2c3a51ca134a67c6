/*
 * A header row with no views to fill; tapping it passes its current adapter position to the
 * listener.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;

namespace TelraVia.Android.Views.ViewHolders
{
    public class ShoppingCartHeaderViewHolder : RecyclerView.ViewHolder
    {
        public ShoppingCartHeaderViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            itemView.Click += (s, e) => listener?.Invoke(AdapterPosition);
        }
    }
}
