/*
 * Two RecyclerView adapters for a shopping cart screen. The cart adapter lists cart lots through
 * the HfRecyclerView base and subscribes to the shared CartHelper's item-changed event, so every
 * cart change rewrites the totals row with the cart's CreditSum. Tapping a lot stores it as the
 * helper's SelectedLot and opens ArticleDetails. The topping adapter lists the articles that can
 * be added to a parent article, seeds each row's count from the matching child lot, and raises
 * ItemClick with the topping and direction on each plus or minus tap.
 */
namespace TelraVia.Android.Views.Adapters
{
    using System;
    using System.Collections.Generic;
    using PortableServices.Events;
    using PortableServices.Helpers;
    using ValsaVik.Business.Library.Model.Stock;
    using global::Android.Content;
    using TelraVia.Android.Activities;
    using global::Android.Support.V7.Widget;
    using ViewHolders;
    using global::Android.Support.V4.App;
    using global::Android.Views;
    using PortableServices;
    using Application = global::Android.App.Application;
    using System.Linq;

    internal class MyShoppingCartRecyclerViewAdapter : HfRecyclerView<Lot>
    {
        #region Vars
        /// <summary>
        /// Singleton shared with the rest of the app; the event handler added in the constructors
        /// keeps this adapter referenced by it until Dispose removes the handler.
        /// </summary>
        private readonly CartHelper _cartHelper = CartHelper.Instance;
        private readonly FragmentActivity _activity;
        /// <summary>
        /// Last totals holder that was bound. It stays null until OnBindViewHolder meets a
        /// ShoppingCartTotalViewHolder, so cart events before that change nothing on screen.
        /// </summary>
        private ShoppingCartTotalViewHolder totals;
        private Context _context;

        #endregion Vars

        #region Contructors

        /// <summary>
        /// The activity is used by BindTotals to reach the UI thread, and the context is used by
        /// the item click callback to start ArticleDetails.
        /// </summary>
        public MyShoppingCartRecyclerViewAdapter(FragmentActivity activity, Context context, List<Lot> entities) : base(entities, true, false)
        {
            _activity = activity;
            _context = context;
            _cartHelper.ECartItemChangedEvent += Instance_ECartItemChangedEvent;
        }

        public MyShoppingCartRecyclerViewAdapter(List<Lot> entities, bool header, bool footer) : base(entities, header, footer)
        {
            _cartHelper.ECartItemChangedEvent += Instance_ECartItemChangedEvent;
        }

        #endregion Contructors

        /// <summary>
        /// The setter does not rebind anything, so rows already on screen keep their buttons until
        /// they are bound again.
        /// </summary>
        public bool ReadOnly { get; set; }

        #region Events

        public event EventHandler<Lot> ItemClick;

        /// <summary>
        /// Whichever item changed, only the totals are refreshed; the article rows are not rebound
        /// here.
        /// </summary>
        private void Instance_ECartItemChangedEvent(object sender, CartItemChangedEventArgs args)
        {
            BindTotals();
        }

        #endregion Events

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is ShoppingCartArticleViewHolder viewHolder)
            {
                viewHolder.BindData(GetItem(viewHolder.AdapterPosition));
                // When ReadOnly is set, plus and minus are hidden together, and Gone also drops
                // the space they take.
                viewHolder.ButtonMinus.Visibility = viewHolder.ButtonPlus.Visibility = ReadOnly ? ViewStates.Gone : ViewStates.Visible;
            }
            else if (holder is ShoppingCartTotalViewHolder)
            {
                // The reference is kept so later cart events can update this holder in place.
                totals = holder as ShoppingCartTotalViewHolder;
                if (totals == null) return;

                BindTotals();
            }
        }

        private void BindTotals()
        {
            // A zero Handle means the Java side of the adapter is already released, so a cart
            // event arriving after disposal is ignored.
            if (Handle == IntPtr.Zero)
            {
                return;
            }
            // The text is written inside RunOnUiThread, so the TextView is changed on the UI
            // thread whichever thread raised the cart event.
            _activity.RunOnUiThread(() =>
            {
                if (totals != null)
                {
                    Document document = _cartHelper.GetCart();
                    // The f0 format shows no decimals, so a CreditSum of 12.6 is shown as "13".
                    totals.TotalAmount.Text = $"{document.CreditSum:f0}";
                }
            });
        }

        /// <summary>
        /// SelectedLot is set before ArticleDetails starts so that screen can read the lot, and the
        /// article id travels as a string extra. A null lot does nothing. base.NotifyItemRemoved is
        /// passed to the holder for reporting removed rows.
        /// </summary>
        protected override RecyclerView.ViewHolder GetItemView(LayoutInflater inflater, ViewGroup parent)
        {
            return new ShoppingCartArticleViewHolder(LayoutInflater.From(parent.Context)
                   .Inflate(Resource.Layout.card_shopping_cart, parent, false),
                   lot =>
                   {
                       if (lot != null)
                       {
                           Intent intent = new Intent(Application.Context, typeof(ArticleDetails));
                           intent.PutExtra("ArticleId", lot.Article.Id.ToString());
                           CartHelper.Instance.SelectedLot = lot;
                           _context.StartActivity(intent);
                       }
                   }, base.NotifyItemRemoved);
        }

        protected override RecyclerView.ViewHolder GetHeaderView(LayoutInflater inflater, ViewGroup parent)
        {
            return new ShoppingCartHeaderViewHolder(LayoutInflater.From(parent.Context)
                   .Inflate(Resource.Layout.card_shopping_cart_header, parent, false), null
                   );
        }

        protected override RecyclerView.ViewHolder GetFooterView(LayoutInflater inflater, ViewGroup parent)
        {
            return new ShoppingCartTotalViewHolder(LayoutInflater.From(parent.Context)
                   .Inflate(Resource.Layout.card_shopping_cart_total, parent, false));
        }

        /// <summary>
        /// The handler is removed from the singleton so it stops calling BindTotals. The step is
        /// skipped if the handle is already zero, any exception while removing it is discarded, and
        /// base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (Handle == IntPtr.Zero)
                {
                    return;
                }
                if (_cartHelper != null)
                {
                    _cartHelper.ECartItemChangedEvent -= Instance_ECartItemChangedEvent;
                }
            }
            catch (Exception e) { }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Repeats the steps of the item click callback built in GetItemView.
        /// </summary>
        void OnCustomClickItem(Lot lot)
        {
            if (lot != null)
            {
                Intent intent = new Intent(Application.Context, typeof(ArticleDetails));
                intent.PutExtra("ArticleId", lot.Article.Id.ToString());
                CartHelper.Instance.SelectedLot = lot;
                _context.StartActivity(intent);
            }
        }

    }

    internal class MyToppingRecyclerViewAdapter : global::Android.Support.V7.Widget.RecyclerView.Adapter
    {

        private readonly List<Article> _articles;
        private readonly Article _parent;
        /// <summary>
        /// Cart lot whose child Lots hold the chosen toppings. When it is null, every row starts at
        /// "0".
        /// </summary>
        private readonly Lot _lot;

        public event EventHandler<ToppingChangedEventArgs> ItemClick;

        public MyToppingRecyclerViewAdapter(List<Article> entities, Article parent, Lot lot = null)
        {
            _articles = entities;
            _parent = parent;
            _lot = lot;
        }

        public override void OnBindViewHolder(global::Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            ToppingViewHolder viewHolder = (ToppingViewHolder)holder;
            if (viewHolder == null) return;

            Article article = _articles[viewHolder.AdapterPosition];
            if (article == null) return;
            
            // The first child lot with the same article id gives the count; with no match the row
            // shows "0".
            Lot cartlot = _lot?.Lots?.FirstOrDefault(x => x.Article.Id == article.Id);
            if (cartlot != null)
            { viewHolder.Quantity.Text = cartlot.Quantity.ToString(); }
            else
            { viewHolder.Quantity.Text = "0"; }

            // Minus is disabled at zero, so button taps cannot take the count below zero.
            viewHolder.ButtonMinus.Enabled = viewHolder.Quantity.Text != "0";
            // A recycled holder (one that shows a topping already) keeps the handlers wired at its first bind.
            if (viewHolder.Topping == null) viewHolder.ButtonPlus.Click += (s, e) =>
            {
                // The count lives only in the TextView text and is parsed on each tap, so "2"
                // becomes "3". OnClick then reports the change.
                viewHolder.Quantity.Text = (int.Parse(viewHolder.Quantity.Text) + 1).ToString();
                // AdapterPosition is read when the tap happens, not at bind time, so the event
                // names the row the holder shows now.
                OnClick(viewHolder.AdapterPosition, true);
                viewHolder.ButtonMinus.Enabled = viewHolder.Quantity.Text != "0";
            };
            if (viewHolder.Topping == null) viewHolder.ButtonMinus.Click += (s, e) =>
            {
                viewHolder.Quantity.Text = (int.Parse(viewHolder.Quantity.Text) - 1).ToString();
                OnClick(viewHolder.AdapterPosition, false);
                viewHolder.ButtonMinus.Enabled = viewHolder.Quantity.Text != "0";
            };

            // Topping is assigned after the wiring above, so the null checks pass only on the
            // holder's first bind.
            viewHolder.Topping = article;
            viewHolder.Price.Text = $"{article.Price:f0}";

            if (viewHolder.Title != null)
            {
                try
                {
                    // If GetSense throws, the title keeps whatever text the holder already had.
                    viewHolder.Title.Text = article.Names.GetSense();
                }
                catch (Exception ex) { }
            }
        }

        public override global::Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new ToppingViewHolder(LayoutInflater.From(parent.Context)
                   .Inflate(Resource.Layout.card_topping, parent, false), OnClick);
        }

        private void OnClick(int position, bool add)
        {
            // The position indexes _articles directly, so it must be a valid list index.
            ItemClick?.Invoke(this, new ToppingChangedEventArgs { Topping = _articles[position], Added = add });
        }

        /// <summary>
        /// A null list counts as zero rows.
        /// </summary>
        public override int ItemCount => _articles?.Count ?? 0;
    }
}
