/*
 * The news: the posts that are not deleted.
 */
using System;
using System.Linq;
using System.Threading;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using PortableServices.Helpers;
using TelraVia.Android.Views.Adapters;
using ValsaVik.Business.Library.Model.Framework.Owner;

namespace TelraVia.Android.Views.Catalogue
{
    public class NewsFragment : global::Android.Support.V4.App.Fragment
    {
        private RecyclerView _list;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_catalogue, container, false);

            _list = view.FindViewById<RecyclerView>(Resource.Id.list);
            _list.SetLayoutManager(new LinearLayoutManager(global::Android.App.Application.Context));

            // Posts load on a pool thread, and the list adapter is set back on the UI thread.
            ThreadPool.QueueUserWorkItem(o => GetPosts());

            return view;
        }

        /// <summary>
        /// Cached posts are used when present, otherwise a sync is awaited. A null result shows
        /// nothing, and any exception is swallowed.
        /// </summary>
        async void GetPosts()
        {
            try
            {
                var posts = CloudDataHelper.Instance.GetItems<Post>();
                if (posts == null || posts.Count == 0)
                    posts = await CloudDataHelper.Instance.SyncItems<Post>();

                if (posts == null)
                    return;

                // Only posts without a DeletedOn value are listed, in the order received.
                var list = posts.Where(x => x.DeletedOn == null).ToList();
                // The null check skips the adapter when the fragment no longer has an activity.
                Activity?.RunOnUiThread(() => _list.SetAdapter(new MyPostRecyclerViewAdapter(list)));
            }
            catch (Exception)
            {
                // ignored
            }
        }
    }
}
