/*
 * Binds posts into a RecyclerView, giving each row the post's translated title and, when the
 * post's file has a URL, a card image. Tapping a row raises ItemClick with that post.
 */
using System;
using System.Collections.Generic;

using Android.Views;
using Android.Support.V7.Widget;
using ValsaVik.Business.Library.Model.Framework.Owner;
using PortableServices.Helpers;
using TelraVia.Android.Common;
using TelraVia.Android.Views.ViewHolders;

namespace TelraVia.Android.Views.Adapters
{
    class MyPostRecyclerViewAdapter : RecyclerView.Adapter
    {

        public event System.EventHandler<Post> ItemClick;
        private readonly List<Post> _posts;

        public MyPostRecyclerViewAdapter(List<Post> entities)
        {
            _posts = entities;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is PostViewHolder viewHolder)) return;

            var item = _posts[viewHolder.AdapterPosition];
            // A null entry is skipped, so the recycled holder keeps its earlier content.
            if (item == null) return;

            if (viewHolder.Title != null)
            {
                viewHolder.Title.Text = SharedTranslationsHelper.GetSense(item.Titles);
            }

            if (viewHolder.CardImage != null)
            {
                try
                {
                    // A malformed URL is ignored, and the image view keeps whatever it showed
                    // before.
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
            // OnClick is passed to each holder, which calls it with the tapped position.
            return new PostViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.View_Post, parent, false), OnClick);
        }

        void OnClick(int position)
        {
            ItemClick?.Invoke(this, _posts[position]);
        }

        /// <summary>
        /// A null list is reported as zero rows.
        /// </summary>
        public override int ItemCount => _posts?.Count ?? 0;
    }

}
