using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace TelraVia.Android.Views.ViewHolders
{
    /// <summary>
    /// One past order: its number, date, total and one row per dish, which the adapter adds to Dishes.
    /// </summary>
    public class JaldariaOrderViewHolder : RecyclerView.ViewHolder
    {
        public TextView Code { get; }
        public TextView Date { get; }
        public TextView Amount { get; }
        public LinearLayout Dishes { get; }

        public JaldariaOrderViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            Code = itemView.FindViewById<TextView>(Resource.Id.code);
            Date = itemView.FindViewById<TextView>(Resource.Id.date);
            Amount = itemView.FindViewById<TextView>(Resource.Id.amount);
            Dishes = itemView.FindViewById<LinearLayout>(Resource.Id.dishes);

            itemView.Click += (s, e) => listener?.Invoke(AdapterPosition);
        }
    }
}
