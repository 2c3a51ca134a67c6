/*
 * Holds the cart's total-amount text view, found once in the row; this holder registers no click
 * handler.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace TelraVia.Android.Views.ViewHolders
{
    public class ShoppingCartTotalViewHolder : RecyclerView.ViewHolder
    {
        public TextView TotalAmount { get; }

        public ShoppingCartTotalViewHolder(View itemView) : base(itemView)
        {
            TotalAmount = itemView.FindViewById<TextView>(Resource.Id.total_amount);
        }
    }
}
