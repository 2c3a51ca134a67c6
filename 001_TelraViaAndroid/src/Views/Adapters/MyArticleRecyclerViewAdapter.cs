/*
 * Shows articles as order cards, with a "new" badge, description, date overlay, price, title,
 * order button and image. The static BindArticle does all the filling from an article and a holder
 * alone, so it uses no adapter state; OnBindViewHolder only looks up the article and hands it
 * over. Clicks go through OnClick, which drops them for articles whose CanOrderToday setting is
 * "False". For all other articles it raises ItemClick with an ArticleClickEventArgs saying whether
 * the order button was the part tapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Text;
using Android.Views;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Plugin.CurrentActivity;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Stock;
using PortableServices;
using PortableServices.Extensions;
using PortableServices.Helpers;
using Square.Picasso;
using TelraVia.Android.Common;
using TelraVia.Android.Views.ViewHolders;
using Button = Android.Support.V7.Widget.AppCompatButton;
using TextView = Android.Widget.TextView;

namespace TelraVia.Android.Views.Adapters
{
    class MyArticleRecyclerViewAdapter : RecyclerView.Adapter
    {

        public event System.EventHandler<ArticleClickEventArgs> ItemClick;
        private readonly List<Article> _articles;

        public MyArticleRecyclerViewAdapter(List<Article> entities)
        {
            _articles = entities;
        }

        /// <summary>
        /// The whole body sits in a catch-all, so a failure at any step stops binding there and
        /// leaves the later fields unchanged.
        /// </summary>
        public static void BindArticle(Article article, ArticleViewHolder holder)
        {
            try
            {
                // The badge shows only when the "is_new" setting is exactly "1"; null Settings or
                // a missing key gives null and hides it.
                var isNew = article.Settings?.FirstOrDefault(x => x.Key == "is_new")?.Value;
                if (isNew == "1")
                {
                    var res = 0;
                    // Each app type has its own badge drawable. Any other type leaves res at 0, so
                    // no drawable is loaded, but the badge view is still made visible below.
                    switch (SharedConfig.AppType)
                    {
                        case ApplicationType.DalraLix:
                            res = Resource.Drawable.raltavionew;
                            break;
                        case ApplicationType.Jaldaria:
                            res = Resource.Drawable.andysnewnotransparent;
                            break;
                    }
                    if (res != 0)
                    {
                        // The network policy follows connectivity: NoCache when a network exists,
                        // Offline otherwise.
                        Picasso
                        .With(holder.NewImage.Context)
                        .Load(res)
                        .NetworkPolicy(CommonHelper.IsNetworkExists ? NetworkPolicy.NoCache : NetworkPolicy.Offline)
                        .Fit()
                        .Into(holder.NewImage);
                    }

                    holder.NewImage.Visibility = ViewStates.Visible;
                }
                else
                {
                    holder.NewImage.Visibility = ViewStates.Gone;
                }


                // The HTML description is turned into plain text through ToString, so its
                // formatting spans are dropped.
                holder.Description.Text = Html.FromHtml(SharedTranslationsHelper.GetSense(article.Descriptions)).ToString();

                // When Find returns null, the overlay is given null.
                var date = KeyValue.Find(article.Settings, "date");
                holder.SetOverlayText(date?.Value);

                if (article.Price != null)
                {
                    // The "f0" format rounds to a whole number, so a price of 12.6 shows as "13".
                    holder.Price.Text = $"{article.Price:f0}";
                }
                else
                {
                    holder.Price.Text = string.Empty;
                }
                if (holder.Title != null)
                {
                    holder.Title.Text = SharedTranslationsHelper.GetSense(article.Names);
                }
                // The label needs an activity to read string resources; with no current activity
                // it keeps its previous text.
                if (CrossCurrentActivity.Current.Activity != null)
                {
                    holder.ButtonOrder.Text = article.IsDelivery()
                        ? CrossCurrentActivity.Current.Activity.GetString(Resource.String.AUCTION_ORDER)
                        : CrossCurrentActivity.Current.Activity.GetString(Resource.String.visit);
                }
                // The button is enabled first so that a recycled holder does not stay disabled;
                // only the exact string "False" disables it.
                holder.ButtonOrder.Enabled = true;
                if (article.SettingValue("CanOrderToday") == "False")
                {
                    holder.ButtonOrder.Enabled = false;
                }
                try
                {
                    if (holder.CardImage != null)
                    {
                        if (article.Filestream?.Url != null)
                            CommonHelper.LoadImage(holder.CardImage, SharedCommonHelper.GetImageUrl(article.Filestream));
                    }
                }
                catch (Java.Net.MalformedURLException)
                {
                }
            }
            catch (Exception)
            {
            }

        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is ArticleViewHolder viewHolder)) return;

            // A null entry returns before binding, so the holder keeps whatever it showed before.
            var item = _articles[viewHolder.AdapterPosition];
            if (item == null) return;
            BindArticle(item, viewHolder);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new ArticleViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.View_Article, parent, false), OnClick);
        }

        void OnClick(int position, bool order)
        {
            // This is the same CanOrderToday check as the button, but it blocks every click on the
            // row. A null entry gives null here and passes, so the event then carries a null
            // Article.
            var set = _articles[position]?.SettingValue("CanOrderToday");
            if (set == "False")
            {
                return;
            }
            ItemClick?.Invoke(this, new ArticleClickEventArgs
            {
                Article = _articles[position],
                IsOrderButtonClicked = order,
            });
        }

        public override int ItemCount => _articles?.Count ?? 0;
    }
    /// <summary>
    /// The payload of ItemClick: the clicked article and whether the order button, rather than the
    /// rest of the card, was tapped.
    /// </summary>
    public class ArticleClickEventArgs
    {
        public Article Article { get; set; }
        public bool IsOrderButtonClicked { get; set; }
    }

}
