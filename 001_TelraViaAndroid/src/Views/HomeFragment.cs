/*
 * The home feed: the slider and caption of the first menu group over that group's articles (MyHomeViewAdapter
 * loads them once MainActivity has picked the group).
 */
using System.Collections.Generic;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using TelraVia.Android.Views.Adapters;
using ValsaVik.Business.Library.Model.Stock;

namespace TelraVia.Android.Views
{
    public class HomeFragment : global::Android.Support.V4.App.Fragment
    {
        private MyHomeViewAdapter adapter;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_home, container, false);

            RecyclerView recyclerView = view.FindViewById<RecyclerView>(Resource.Id.list);
            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            adapter = new MyHomeViewAdapter(Activity, new List<Article>(), true, false);
            recyclerView.SetAdapter(adapter);

            return view;
        }

        public override void OnDestroyView()
        {
            // The adapter stops listening for the first group.
            adapter?.Dispose();
            base.OnDestroyView();
        }
    }
}
