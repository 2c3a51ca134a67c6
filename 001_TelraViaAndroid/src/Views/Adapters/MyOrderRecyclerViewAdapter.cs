/*
 * Shows a user's orders. Each row gets the order code, its local creation time, the total with
 * currency, and one inflated sub-view per distinct dish. Dishes that repeat the same article are
 * merged before display so each appears once with a summed quantity. The holder reports clicks by
 * position. OnClick turns that position into the order and raises ItemClick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using TelraVia.Android.Views.ViewHolders;
using Plugin.CurrentActivity;
using PortableServices.Helpers;
using ValsaVik.Business.Library.Integration.Jaldaria;

namespace TelraVia.Android.Views.Adapters
{
    class MyOrderRecyclerViewAdapter : RecyclerView.Adapter
    {
        public event EventHandler<JaldariaOrder> ItemClick;

        private readonly List<JaldariaOrder> _orders;


        public MyOrderRecyclerViewAdapter(List<JaldariaOrder> entities)
        {
            _orders = entities;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is JaldariaOrderViewHolder viewHolder)) return;
            var jaldariaOrder = _orders[viewHolder.AdapterPosition];
            if (jaldariaOrder == null) return;

            // Merges dish lines by article Id. For example, lines for the same dish with
            // quantities 2 and 1 become one entry shown as "Name x 3". Lines without an article Id
            // are skipped.
            var od = new Dictionary<Guid, JaldariaOrderDish>();
            if (jaldariaOrder.Dishes != null)
                foreach (var dish in jaldariaOrder.Dishes)
                {
                    if (dish.ArticleDish?.Id != null)
                    {
                        if (od.ContainsKey(dish.ArticleDish.Id.Value))
                        {
                            od[dish.ArticleDish.Id.Value].Quantity += dish.Quantity;
                        }
                        else
                        {
                            // A new JaldariaOrderDish is stored, so summing into it leaves the
                            // order's own dish objects unchanged. Toppings are kept only from the
                            // first line seen for that article.
                            od.Add(dish.ArticleDish.Id.Value, new JaldariaOrderDish { ArticleDish = dish.ArticleDish, Quantity = dish.Quantity, Toppings = dish.Toppings });
                        }
                    }
                }

            try
            {
                if (viewHolder.Dishes != null)
                {
                    // A reused holder still holds the previous order's dish views, so they are
                    // cleared before the new ones are added.
                    viewHolder.Dishes.RemoveAllViews();
                    foreach (var keyValuePair in od)
                    {
                        // Each dish view is inflated with the application context and no parent,
                        // then attached with AddView.
                        var view = LayoutInflater.From(global::Android.App.Application.Context).Inflate(Resource.Layout.view_order_dish, null);
                        if (view != null)
                        {
                            view.FindViewById<TextView>(Resource.Id.dishName).Text = $"{SharedTranslationsHelper.GetSense(keyValuePair.Value.ArticleDish.Names)} x {keyValuePair.Value.Quantity} ";
                            var t = view.FindViewById<TextView>(Resource.Id.toppingName);
                            if (t != null)
                            {
                                if (keyValuePair.Value.Toppings != null && keyValuePair.Value.Toppings.Count > 0)
                                {
                                    foreach (var jaldariaOrderDishTopping in keyValuePair.Value.Toppings.Where(x => x.ArticleTopping != null))
                                    {
                                        // Each topping adds its own line, "Name x quantity", to
                                        // the freshly inflated topping text.
                                        t.Text += $"{SharedTranslationsHelper.GetSense(jaldariaOrderDishTopping.ArticleTopping.Names)} x {jaldariaOrderDishTopping.Quantity} {Environment.NewLine}";
                                    }
                                    t.Visibility = ViewStates.Visible;
                                }
                                else
                                {
                                    t.Visibility = ViewStates.Gone;
                                }
                            }
                            view.Visibility = ViewStates.Visible;

                            viewHolder.Dishes.AddView(view);
                        }
                    }
                }
                // The code shows the order Id after "#", the date is converted to local time and
                // shown as day.month.year hours:minutes, and the total is shown with two decimals
                // (12.5 becomes "12.50").
                viewHolder.Code.Text = "#" + jaldariaOrder.Id;
                viewHolder.Date.Text = jaldariaOrder.CreatedOn.ToLocalTime().ToString("dd.MM.yyyy HH:mm");
                viewHolder.Amount.Text = $"{jaldariaOrder.Total:f2} {CrossCurrentActivity.Current.Activity.GetString(Resource.String.currency)}";
            }
            catch (Exception e)
            {
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new JaldariaOrderViewHolder(LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.view_item_list_order, parent, false), OnClick);
        }

        private void OnClick(int position)
        {
            // The holder's position is used directly as the index into _orders.
            ItemClick?.Invoke(this, _orders[position]);
        }

        public override int ItemCount => _orders?.Count ?? 0;
    }
}
