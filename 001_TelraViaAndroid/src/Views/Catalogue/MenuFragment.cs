/*
 * The menu: the top-level article groups. A group with sub-groups lists those the same way, any other group lists its
 * articles. A tap on an article opens its details; its order button puts it in the cart, or opens the details when the
 * article has options to choose first.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using PortableServices.Helpers;
using TelraVia.Android.Activities;
using TelraVia.Android.Views.Adapters;
using ValsaVik.Business.Library.Model.Stock;

namespace TelraVia.Android.Views.Catalogue
{
    public class MenuFragment : global::Android.Support.V4.App.Fragment
    {
        private RecyclerView _list;
        private IList<ArticleGroup> _groups;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_catalogue, container, false);

            _list = view.FindViewById<RecyclerView>(Resource.Id.list);
            _list.SetLayoutManager(new LinearLayoutManager(global::Android.App.Application.Context));

            GetGroups();

            return view;
        }

        async void GetGroups()
        {
            _groups = CloudDataHelper.Instance.GetItems<ArticleGroup>();
            if (_groups == null || _groups.Count == 0)
                _groups = await CloudDataHelper.Instance.SyncItems<ArticleGroup>();

            if (_groups == null)
                return;

            ShowGroups(SharedArticleGroupHelper.GetTopLevelGroups(_groups.ToList()));
        }

        async void GetArticles(ArticleGroup group)
        {
            var articles = CloudDataHelper.Instance.GetItems<Article>();
            if (articles == null || articles.Count == 0)
                articles = await CloudDataHelper.Instance.SyncItems<Article>();

            if (articles == null)
                return;

            articles = articles.Where(x => x.DeletedOn == null &&
                                           x.ArticleGroups?.FirstOrDefault(y => y.Id == group.Id) != null)
                               .ToList();
            var adapter = new MyArticleRecyclerViewAdapter(SharedArticleHelper.SortArticles(articles, group));
            adapter.ItemClick += ArticleClick;
            _list.SetAdapter(adapter);
        }

        void ShowGroups(List<ArticleGroup> groups)
        {
            var adapter = new MyArticleGroupRecyclerViewAdapter(groups);
            adapter.ItemClick += GroupClick;
            _list.SetAdapter(adapter);
        }

        void GroupClick(object sender, ArticleGroup group)
        {
            var subGroups = SharedArticleGroupHelper.GetSubGroups(group, _groups);
            if (subGroups != null && subGroups.Count > 0)
                ShowGroups(subGroups);
            else
                GetArticles(group);
        }

        void ArticleClick(object sender, ArticleClickEventArgs e)
        {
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
