using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ValsaVik.Business.Library.Model.Stock;

namespace TelraVia.Android.Views.ViewHolders
{
    /// <summary>
    /// One topping with its count (starting at "0") and plus/minus buttons. The adapter wires the buttons itself and
    /// calls the same (position, add) callback from them, so the holder leaves them to it.
    /// </summary>
    public class ToppingViewHolder : RecyclerView.ViewHolder
    {
        public TextView Title { get; }
        public TextView Price { get; }
        public TextView Quantity { get; }
        public Button ButtonMinus { get; }
        public Button ButtonPlus { get; }
        public Article Topping { get; set; }

        public ToppingViewHolder(View itemView, Action<int, bool> listener) : base(itemView)
        {
            Title = itemView.FindViewById<TextView>(Resource.Id.title);
            Price = itemView.FindViewById<TextView>(Resource.Id.price);
            Quantity = itemView.FindViewById<TextView>(Resource.Id.quantity);
            ButtonMinus = itemView.FindViewById<Button>(Resource.Id.btn_minus);
            ButtonPlus = itemView.FindViewById<Button>(Resource.Id.btn_plus);
        }
    }
}
