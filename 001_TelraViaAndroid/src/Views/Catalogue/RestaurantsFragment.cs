/*
 * The restaurants, nearest first, with a filter of the services they offer: the ticked services become
 * SharedBranchHelper.SelectedOptions, and the filter button then lists only the restaurants that have all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using PortableServices.Helpers;
using TelraVia.Android.Views.Adapters;
using ValsaVik.Business.Library.Model.Framework.Owner;

namespace TelraVia.Android.Views.Catalogue
{
    /// <summary>
    /// _filter is created only after loading, so until then ShowBranches does nothing, even for
    /// taps on the filter button.
    /// </summary>
    public class RestaurantsFragment : global::Android.Support.V4.App.Fragment
    {
        private RecyclerView _list;
        private RecyclerView _services;
        private MyBranchGroupRecyclerViewAdapter _filter;
        private IList<Branch> _branches;
        private IList<BranchGroup> _branchGroups;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_restaurants, container, false);

            _services = view.FindViewById<RecyclerView>(Resource.Id.services);
            _services.SetLayoutManager(new LinearLayoutManager(global::Android.App.Application.Context));
            _list = view.FindViewById<RecyclerView>(Resource.Id.list);
            _list.SetLayoutManager(new LinearLayoutManager(global::Android.App.Application.Context));
            // The filter button reapplies the ticked options; before the data loads it has no
            // effect.
            view.FindViewById<Button>(Resource.Id.btn_filter).Click += (s, e) => ShowBranches();

            ThreadPool.QueueUserWorkItem(o => GetBranches());

            return view;
        }

        /// <summary>
        /// Loads branch groups and branches cache-then-sync. Only a missing branch list stops here,
        /// so the branch groups may still be null.
        /// </summary>
        async void GetBranches()
        {
            try
            {
                var branchGroups = CloudDataHelper.Instance.GetItems<BranchGroup>();
                if (branchGroups == null || branchGroups.Count == 0)
                    branchGroups = await CloudDataHelper.Instance.SyncItems<BranchGroup>();

                var branches = CloudDataHelper.Instance.GetItems<Branch>();
                if (branches == null || branches.Count == 0)
                    branches = await CloudDataHelper.Instance.SyncItems<Branch>();

                if (branches == null)
                    return;

                // The fields are set on the UI thread, the same thread the filter button's handler
                // runs on.
                Activity?.RunOnUiThread(() =>
                {
                    _branchGroups = branchGroups;
                    _branches = branches;
                    // The filter offers each service once, as collected from all branches.
                    _filter = new MyBranchGroupRecyclerViewAdapter(SharedBranchHelper.GetDistinctServices(_branches));
                    _services.SetAdapter(_filter);
                    ShowBranches();
                });
            }
            catch (Exception)
            {
                // ignored
            }
        }

        void ShowBranches()
        {
            if (_filter == null)
                return;

            // The ticked options are set on SharedBranchHelper before it builds the list, so this
            // line must come before the queries below.
            SharedBranchHelper.SelectedOptions = _filter.SelectedOptions;
            // Branches are gathered city by city in the order GetCities returns, so two cities
            // with three and two branches give five rows.
            var branches = SharedBranchHelper.GetCities(_branches)
                .SelectMany(city => SharedBranchHelper.GetBranchesByCity(city, _branches))
                .ToList();
            // The branch groups go with the branches to the row adapter.
            _list.SetAdapter(new MyBranchRecyclerViewAdapter(branches, _branchGroups));
        }
    }
}
