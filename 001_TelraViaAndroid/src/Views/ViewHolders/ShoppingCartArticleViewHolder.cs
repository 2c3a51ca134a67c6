/*
 * Keeps one cart row's views and the Lot last bound to them. Every click handler works on that
 * Lot, so BindData must run before a tap. Plus and minus write through the shared CartHelper
 * instance, then redraw or report removal.
 */
using System;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using PortableServices.Helpers;
using ValsaVik.Business.Library.Model.Stock;

namespace TelraVia.Android.Views.ViewHolders
{
    /// <summary>
    /// One cart line: the article, its toppings, quantity and sum. Plus and minus change the quantity in the cart;
    /// when minus takes it to zero the cart drops the line and onRemoved gets its position. A tap on the row hands
    /// the line to onClick.
    /// </summary>
    public class ShoppingCartArticleViewHolder : RecyclerView.ViewHolder
    {
        public TextView Title { get; }
        public TextView Toppings { get; }
        public TextView Price { get; }
        public TextView Quantity { get; }
        public Button ButtonMinus { get; }
        public Button ButtonPlus { get; }
        /// <summary>
        /// Set only by BindData, so after recycling the handlers act on the newly bound line.
        /// </summary>
        private Lot _lot;

        public ShoppingCartArticleViewHolder(View itemView, Action<Lot> onClick, Action<int> onRemoved) : base(itemView)
        {
            Title = itemView.FindViewById<TextView>(Resource.Id.title);
            Toppings = itemView.FindViewById<TextView>(Resource.Id.toppings);
            Price = itemView.FindViewById<TextView>(Resource.Id.price);
            Quantity = itemView.FindViewById<TextView>(Resource.Id.quantity);
            ButtonMinus = itemView.FindViewById<Button>(Resource.Id.btn_minus);
            ButtonPlus = itemView.FindViewById<Button>(Resource.Id.btn_plus);

            itemView.Click += (s, e) => onClick?.Invoke(_lot);
            ButtonPlus.Click += (s, e) =>
            {
                CartHelper.Instance.SaveItem(_lot, 1);
                BindData(_lot);
            };
            ButtonMinus.Click += (s, e) =>
            {
                // Taken before the cart changes, so onRemoved gets the index the row had when
                // tapped.
                var position = AdapterPosition;
                CartHelper.Instance.SaveItem(_lot, -1);
                // Zero or below means the line is gone, so the row is not redrawn; a Lot left at 0
                // goes to onRemoved.
                if (_lot.Quantity <= 0)
                    onRemoved?.Invoke(position);
                else
                    BindData(_lot);
            };
        }

        public void BindData(Lot lot)
        {
            _lot = lot;
            Title.Text = lot.Article?.Names.GetSense();
            // '0.##' drops trailing zeros: 2 shows "2", 1.257 shows "1.26".
            Quantity.Text = $"{lot.Quantity:0.##}";
            // f0 shows no decimals: 12.4 shows "12".
            Price.Text = $"{lot.CreditSum:f0}";

            // Null Lots gives null; children without an Article are skipped, others become "name x
            // qty".
            var toppings = lot.Lots?.Where(x => x.Article != null).Select(x => $"{x.Article.Names.GetSense()} x {x.Quantity:0.##}").ToList();
            Toppings.Text = toppings == null ? null : string.Join(", ", toppings);
            // Hidden when there are no child lots or none has an Article.
            Toppings.Visibility = toppings == null || toppings.Count == 0 ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
