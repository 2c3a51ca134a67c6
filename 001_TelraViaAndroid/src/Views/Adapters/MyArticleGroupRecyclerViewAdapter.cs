/*
 * Binds a list of article groups into a RecyclerView. Each row shows the group's translated name
 * and, when the group's file has a URL, a loaded card image. Tapping a row raises ItemClick with
 * the group at that position. The adapter keeps the list it was given, so later changes to that
 * list are only shown after the RecyclerView is told about them.
 */
using System;
using System.Collections.Generic;

using Android.Views;
using Android.Support.V7.Widget;
using ValsaVik.Business.Library.Model.Stock;
using PortableServices.Helpers;
using TelraVia.Android.Common;
using TelraVia.Android.Views.ViewHolders;

namespace TelraVia.Android.Views.Adapters
{
    class MyArticleGroupRecyclerViewAdapter : RecyclerView.Adapter
    {

        public event System.EventHandler<ArticleGroup> ItemClick;
        private readonly List<ArticleGroup> _articleGroupes;

        public MyArticleGroupRecyclerViewAdapter(List<ArticleGroup> entities)
        {
            _articleGroupes = entities;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Holders of any other type are returned without binding.
            if (!(holder is GroupViewHolder viewHolder)) return;

            var item = _articleGroupes[viewHolder.AdapterPosition];

            if (viewHolder.Title != null)
            {
                try
                {
                    // Any exception from the translation lookup is swallowed, and the title keeps
                    // the text it already had.
                    viewHolder.Title.Text = SharedTranslationsHelper.GetSense(item.Names);
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            if (viewHolder.CardImage != null)
            {
                try
                {
                    // The image is loaded only when the file has a URL; otherwise the image view
                    // is left as it was.
                    if (item.Filestream?.Url != null)
                        CommonHelper.LoadImage(viewHolder.CardImage, SharedCommonHelper.GetImageUrl(item.Filestream));
                }
                catch (Java.Net.MalformedURLException)
                {
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each holder gets OnClick as its callback, which it calls with the tapped row's
            // position.
            return new GroupViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.View_Group, parent, false), OnClick);
        }

        void OnClick(int position)
        {
            ItemClick?.Invoke(this, _articleGroupes[position]);
        }

        /// <summary>
        /// A null list counts as zero rows.
        /// </summary>
        public override int ItemCount => _articleGroupes?.Count ?? 0;
    }

}
