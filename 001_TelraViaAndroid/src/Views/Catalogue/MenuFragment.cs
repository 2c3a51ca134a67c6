/*
 * The menu: the top-level article groups. A group with sub-groups lists those the same way, any other group lists its
 * articles. A tap on an article opens its details; its order button puts it in the cart, or opens the details when the
 * article has options to choose first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using PortableServices.Helpers;
using TelraVia.Android.Activities;
using TelraVia.Android.Views.Adapters;
using ValsaVik.Business.Library.Model.Stock;

namespace TelraVia.Android.Views.Catalogue
{
    /// <summary>
    /// _list shows either groups or articles, switched by giving it a new adapter. _groups holds
    /// every loaded group so that sub-groups can be looked up on each tap.
    /// </summary>
    public class MenuFragment : global::Android.Support.V4.App.Fragment
    {
        private RecyclerView _list;
        private IList<ArticleGroup> _groups;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_catalogue, container, false);

            _list = view.FindViewById<RecyclerView>(Resource.Id.list);
            _list.SetLayoutManager(new LinearLayoutManager(global::Android.App.Application.Context));

            // Loading runs on a pool thread; the adapter is set back on the UI thread.
            ThreadPool.QueueUserWorkItem(o => GetGroups());

            return view;
        }

        /// <summary>
        /// Uses cached groups, or awaits a sync when none are cached, then shows only the top-level
        /// ones. Any exception is swallowed, so a failed load shows nothing.
        /// </summary>
        async void GetGroups()
        {
            try
            {
                _groups = CloudDataHelper.Instance.GetItems<ArticleGroup>();
                if (_groups == null || _groups.Count == 0)
                    _groups = await CloudDataHelper.Instance.SyncItems<ArticleGroup>();

                // A sync can still give null, and then nothing is shown.
                if (_groups == null)
                    return;

                var groups = SharedArticleGroupHelper.GetTopLevelGroups(_groups.ToList());
                Activity?.RunOnUiThread(() => ShowGroups(groups));
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Loads articles cache-then-sync and keeps those that are not deleted and are linked to
        /// the tapped group, sorted for that group. A new article adapter with click handling then
        /// replaces the group list.
        /// </summary>
        async void GetArticles(ArticleGroup group)
        {
            try
            {
                var articles = CloudDataHelper.Instance.GetItems<Article>();
                if (articles == null || articles.Count == 0)
                    articles = await CloudDataHelper.Instance.SyncItems<Article>();

                if (articles == null)
                    return;

                articles = articles.Where(x => x.DeletedOn == null &&
                                               x.ArticleGroups?.FirstOrDefault(y => y.Id == group.Id) != null)
                                   .ToList();
                var sorted = SharedArticleHelper.SortArticles(articles, group);
                Activity?.RunOnUiThread(() =>
                {
                    var adapter = new MyArticleRecyclerViewAdapter(sorted);
                    adapter.ItemClick += ArticleClick;
                    _list.SetAdapter(adapter);
                });
            }
            catch (Exception)
            {
                // ignored
            }
        }

        void ShowGroups(List<ArticleGroup> groups)
        {
            var adapter = new MyArticleGroupRecyclerViewAdapter(groups);
            adapter.ItemClick += GroupClick;
            _list.SetAdapter(adapter);
        }

        /// <summary>
        /// Goes one level down: a group with sub-groups replaces the list with them, and any other
        /// group loads its articles off the UI thread.
        /// </summary>
        void GroupClick(object sender, ArticleGroup group)
        {
            var subGroups = SharedArticleGroupHelper.GetSubGroups(group, _groups);
            if (subGroups != null && subGroups.Count > 0)
                ShowGroups(subGroups);
            else
                ThreadPool.QueueUserWorkItem(o => GetArticles(group));
        }

        void ArticleClick(object sender, ArticleClickEventArgs e)
        {
            // A card tap opens the details, and so does an order tap on an article with options.
            // Any other order tap saves the article to the cart with quantity 1.
            if (!e.IsOrderButtonClicked || SharedArticleHelper.IsArticleHasOptions(e.Article))
            {
                var intent = new global::Android.Content.Intent(Context, typeof(ArticleDetails));
                intent.PutExtra("ArticleId", e.Article.Id.ToString());
                StartActivity(intent);
            }
            else
                CartHelper.Instance.SaveItem(e.Article, 1);
        }
    }
}
