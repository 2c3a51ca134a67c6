/*
 * One article: its name, description and price, the toppings and sauces it takes, and the button that puts it in the
 * cart with the chosen ones. Opened from the cart (CartHelper.SelectedLot is that line), it shows and saves that line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using PortableServices.Events;
using PortableServices.Extensions;
using PortableServices.Helpers;
using TelraVia.Android.Views.Adapters;
using ValsaVik.Business.Library.Model.Stock;

namespace TelraVia.Android.Activities
{
    /// <summary>
    /// _lot is set only when the screen was opened for a cart line of this same article, and
    /// decides whether the button saves that line or adds a new one.
    /// </summary>
    [Activity(Label = "@string/app_name")]
    public class ArticleDetails : BaseActivity
    {
        private Article _article;
        private Lot _lot;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_article_details);

            // The ArticleId extra must hold a Guid string; Guid.Parse throws when it is missing or
            // malformed.
            Guid id = Guid.Parse(Intent.GetStringExtra("ArticleId"));
            if (CartHelper.Instance.SelectedLot?.Article?.Id == id)
                _lot = CartHelper.Instance.SelectedLot;
            // Cleared after the check so that a later opening from the catalogue does not pick up
            // this line again.
            CartHelper.Instance.SelectedLot = null;
            // The cart line's toppings and sauces, or none chosen yet (not those of a screen left with back).
            CartHelper.Instance.ApplyLot(_lot ?? new Lot());

            FindViewById<Button>(Resource.Id.btn_add_to_cart).Click += AddToCart;
            // The article and its extras are looked up off the UI thread, and the views are filled
            // later through RunOnUiThread.
            ThreadPool.QueueUserWorkItem(o => GetArticle(id));
        }

        private async void GetArticle(Guid id)
        {
            // Only cached articles are searched; an article that is not cached leaves the screen
            // empty and the button inert, because _article stays null.
            IList<Article> articles = CloudDataHelper.Instance.GetItems<Article>();
            Article article = articles?.FirstOrDefault(x => x.Id == id);
            if (article == null) return;

            List<Article> toppings = await SharedArticleHelper.Instance.GetArticlesBySettingsKey(article, "toppings", articles);
            // The settings keys are "toppings" and "souces" exactly as written; each lookup is
            // given the whole cached list.
            List<Article> sauces = await SharedArticleHelper.Instance.GetArticlesBySettingsKey(article, "souces", articles);

            RunOnUiThread(() =>
            {
                // _article is set here, on the UI thread, which is what lets AddToCart act.
                _article = article;
                FindViewById<TextView>(Resource.Id.title).Text = SharedTranslationsHelper.GetSense(article.Names);
                FindViewById<TextView>(Resource.Id.description).Text = Html.FromHtml(SharedTranslationsHelper.GetSense(article.Descriptions)).ToString();
                FindViewById<TextView>(Resource.Id.price).Text = $"{article.Price:f0}";

                var toppingAdapter = new MyToppingRecyclerViewAdapter(toppings, article, _lot);
                // A click passes +1 when the item was added and -1 when it was removed: toppings
                // go through SaveArticleTopping, sauces through SaveArticleOption on
                // ArticleOptions.
                toppingAdapter.ItemClick += (s, e) => CartHelper.Instance.SaveArticleTopping(article, e.Topping, e.Added ? 1 : -1);
                BindList(Resource.Id.toppings_list, Resource.Id.toppings_title, toppingAdapter);

                var sauceAdapter = new MyToppingRecyclerViewAdapter(sauces, article, _lot);
                sauceAdapter.ItemClick += (s, e) => CartHelper.Instance.SaveArticleOption(CartHelper.Instance.ArticleOptions, article, e.Topping, e.Added ? 1 : -1);
                BindList(Resource.Id.sauces_list, Resource.Id.sauces_title, sauceAdapter);
            });
        }

        private void BindList(int listId, int titleId, MyToppingRecyclerViewAdapter adapter)
        {
            var recyclerView = FindViewById<RecyclerView>(listId);
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            recyclerView.SetAdapter(adapter);
            // A list with no items hides its title as well.
            FindViewById<TextView>(titleId).Visibility = adapter.ItemCount > 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        private void AddToCart(object sender, EventArgs e)
        {
            if (_article == null) return;

            // A cart line is saved with its own quantity (0 when null) and its GetCake value;
            // otherwise one unit of the article is added. The screen closes either way.
            if (_lot != null)
                CartHelper.Instance.SaveLot(_lot, _lot.Quantity ?? 0, _lot.GetCake());
            else
                CartHelper.Instance.SaveItem(_article, 1);
            Finish();
        }
    }
}
