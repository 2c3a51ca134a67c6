/*
 * Drives the home list: a header row with the post slider and group caption, then the articles of
 * the first article group. The constructor subscribes to SharedArticleGroupHelper's first-group
 * change and, on a pool thread, loads the articles and the slider posts. Each load reads
 * CloudDataHelper's cached items, awaits a sync when the cache is empty, binds, then starts
 * another sync whose results rebind through the same callback. Views are touched only inside
 * RunOnUiThread, and posts that arrive before the header row is bound wait in _posts. Dispose
 * unsubscribes from the change event.
 */
namespace TelraVia.Android.Views.Adapters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Activities;
    using PortableServices.Events;
    using PortableServices.Helpers;
    using ValsaVik.Business.Library.Model.Framework.Owner;
    using ValsaVik.Business.Library.Model.Stock;
    using ViewHolders;
    using Application = global::Android.App.Application;

    internal class MyHomeViewAdapter : HfRecyclerView<Article>
    {
        private readonly global::Android.Support.V4.App.FragmentActivity _activity;
        private global::Android.Content.Context _context;
        /// <summary>
        /// Set when the header row is bound; until then header updates are skipped.
        /// </summary>
        private HomeViewHeaderViewHolder _header;

        /// <summary>
        /// The group whose articles are listed; GetArticles sets it, and BindArticles filters and
        /// sorts by it.
        /// </summary>
        private ArticleGroup _group;
        /// <summary>
        /// The last list passed to SetData, compared with new data so that an unchanged sync does
        /// not reset the rows.
        /// </summary>
        private IList<Article> _articles;
        private IList<Post> _posts;
        private IList<Article> products;
        public MyHomeViewAdapter(global::Android.Support.V4.App.FragmentActivity activity, List<Article> articles, bool header, bool footer) : base(articles, header, footer)
        {
            _activity = activity;

            SharedArticleGroupHelper.OnFirstGroupChangedEvent += SharedArticleGroupHelper_OnFirstGroupChangedEvent;
            // If no first group is known yet, its articles arrive later through the change event.
            ThreadPool.QueueUserWorkItem(o =>
            {
                if (SharedArticleGroupHelper.FirstGroup != null)
                    GetArticles(SharedArticleGroupHelper.FirstGroup);

                BindSlider();
            });

        }
        /// <summary>
        /// Shows cached posts, or awaits a first sync when none are cached, then starts a sync
        /// whose results rebind the slider through BindHeader.
        /// </summary>
        private async void BindSlider()
        {
            IList<Post> posts = CloudDataHelper.Instance.GetItems<Post>();
            if (posts == null || posts.Count == 0)
                posts = await CloudDataHelper.Instance.SyncItems<Post>(BindHeader);

            BindHeader(posts);
            CloudDataHelper.Instance.SyncItems<Post>(BindHeader);
        }

        private void SharedArticleGroupHelper_OnFirstGroupChangedEvent(object sender, ArticleGroup group)
        {
            if (group == null) return;
            // A reload runs when no group is set yet or the Id differs; a repeat of the current
            // group is ignored.
            if (_group == null || _group?.Id != group?.Id)
            {
                ThreadPool.QueueUserWorkItem(o =>
                {
                    GetArticles(group);
                });
            }
        }

        private void BindArticles(IList<Article> articles)
        {
            if (articles != null && _group != null)
            {
                // Keeps articles that are not deleted and belong to the current group. For
                // example, of three articles where one is deleted and one lists only another
                // group, one remains.
                articles = articles.Where(x => x.DeletedOn == null &&
                                               x.ArticleGroups?.FirstOrDefault(y => y.Id == _group.Id) != null)
                                               .ToList();

                _activity?.RunOnUiThread(() =>
                {
                    // By the time this runs the adapter may be disposed; a zero Handle means its
                    // Java peer is gone, so nothing is touched.
                    if (Handle == IntPtr.Zero)
                    {
                        return;
                    }

                    if (_header != null)
                        _header.ProgressBar.Visibility = global::Android.Views.ViewStates.Gone;
                    // The progress bar is hidden even when nothing changed, so a repeat sync still
                    // ends the loading state.
                    if (_articles != null &&
                        !CloudDataHelper.Instance.HasChanges(_articles, articles)) return;

                    // The sorted list is kept so that the next sync compares against what is
                    // shown.
                    _articles = SharedArticleHelper.SortArticles(articles, _group);
                    SetData(_articles);
                });
            }
        }

        /// <summary>
        /// Shows the group's caption and records the group as current, then loads articles
        /// cache-then-sync as BindSlider does. A load error hides the progress bar and shows the
        /// message.
        /// </summary>
        private async void GetArticles(ArticleGroup group)
        {
            if (Handle == IntPtr.Zero)
            {
                return;
            }
            _activity?.RunOnUiThread(() =>
            {
                if (_header != null)
                    _header.Caption.Text = group.Names.GetSense();
            });
            // This must be set before BindArticles runs, because BindArticles does nothing while
            // _group is null.
            _group = group;
            try
            {
                products = CloudDataHelper.Instance.GetItems<ValsaVik.Business.Library.Model.Stock.Article>();
                if (products == null || products.Count == 0)
                {
                    products =
                        await CloudDataHelper.Instance.SyncItems<ValsaVik.Business.Library.Model.Stock.Article>(
                            BindArticles);
                }

                BindArticles(products);
                CloudDataHelper.Instance.SyncItems<ValsaVik.Business.Library.Model.Stock.Article>(BindArticles);
            }
            catch (Exception ex)
            {
                _activity?.RunOnUiThread(() => { if (_header != null) _header.ProgressBar.Visibility = global::Android.Views.ViewStates.Gone; });
                Common.MessageHelper.Instance.ShowError(new ValsaVik.Business.Library.Common.FaultExceptionDetail { Message = ex.Message }, _activity);
            }
        }

        /// <summary>
        /// Keeps only posts placed in a slider split. On the UI thread it then rebuilds the pager's
        /// ImageAdapter from the posts that have a file and are not deleted, and sets the caption
        /// from the first group.
        /// </summary>
        private void BindHeader(IList<Post> posts)
        {
            posts = posts?.Where(x => x.PostGroups?.FirstOrDefault(y => y.PostSplit?.SplitPostType == SplitPostType.Slider) != null).ToList();
            // Posts that come before the header is bound are stored here so that OnBindViewHolder
            // can show them later.
            if (_posts == null)
                _posts = posts;

            _activity?.RunOnUiThread(() =>
            {
                if (_posts != null && _header != null)
                {
                    // check: posts already exist!!
                    if (_header.ViewPager?.Adapter != null &&
                        (_header.ViewPager?.Adapter?.Count > 0 && posts == null ||
                         _posts != null && !CloudDataHelper.Instance.HasChanges(_posts, posts)))
                    {
                           return;
                    };

                    // When the pager already has an adapter, the slider is rebuilt only if
                    // HasChanges reports a difference from _posts. It is not rebuilt when the
                    // pager already shows pictures and posts is null.
                    _posts = posts;

                    if (_posts != null)
                    {
                        ImageAdapter<string> adapter = new ImageAdapter<string>(Application.Context);
                        foreach (var post in _posts.Where(p => p.Filestream != null && p.DeletedOn == null))
                        {
                            adapter.AddItem(post.Filestream.GetImageUrl()); ;
                        }
                        if (_header.ViewPager != null)
                        {
                            _header.ViewPager.Adapter = adapter;
                            adapter.NotifyDataSetChanged();
                        }
                    }

                    if (SharedArticleGroupHelper.FirstGroup != null)
                        _header.Caption.Text = SharedArticleGroupHelper.FirstGroup.Names.GetSense();
                }
            });
        }

        public override void OnBindViewHolder(global::Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            // The header holder is remembered on every bind so that later loads can update it, and
            // the stored posts are shown at once.
            if (holder is HomeViewHeaderViewHolder header)
            {
                _header = header;
                BindHeader(_posts);
                return;
            }

            if (!(holder is ArticleViewHolder viewHolder)) return;
            MyArticleRecyclerViewAdapter.BindArticle(GetItem(position), viewHolder);

        }

        protected override global::Android.Support.V7.Widget.RecyclerView.ViewHolder GetItemView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup parent)
        {
            // A card tap opens the details activity, and so does an order tap on an article with
            // options. Any other order tap saves the article to the cart with quantity 1.
            return new ArticleViewHolder(global::Android.Views.LayoutInflater.From(parent.Context)
                   .Inflate(Resource.Layout.card_article, parent, false), (index, isOrder) =>
                   {
                       Article article = GetItem(index);
                       if (article != null)
                       {
                           if (!isOrder || SharedArticleHelper.IsArticleHasOptions(article))
                           {
                               global::Android.Content.Intent intent = new global::Android.Content.Intent(_activity, typeof(ArticleDetails));
                               intent.PutExtra("ArticleId", article.Id.ToString());
                               _activity.StartActivity(intent);
                           }
                           else
                               CartHelper.Instance.SaveItem(article, 1);

                       }
                   });
        }

        protected override global::Android.Support.V7.Widget.RecyclerView.ViewHolder GetHeaderView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup parent)
        {
            return new HomeViewHeaderViewHolder(global::Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.fragment_home_header, parent, false), null);
        }

        protected override global::Android.Support.V7.Widget.RecyclerView.ViewHolder GetFooterView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup parent)
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // A zero Handle means the Java peer is already released; the unsubscribe is
                // skipped then, but base.Dispose still runs.
                if (Handle == IntPtr.Zero)
                {
                     return;
                }
                SharedArticleGroupHelper.OnFirstGroupChangedEvent -= SharedArticleGroupHelper_OnFirstGroupChangedEvent;
            }
            catch (Exception e) { }
            base.Dispose(disposing);
        }
    }
}
