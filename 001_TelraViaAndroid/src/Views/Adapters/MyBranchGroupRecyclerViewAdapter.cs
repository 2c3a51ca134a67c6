/*
 * Shows branch groups as checkable cards with a translated title and an image loaded through
 * Picasso. The set of selected groups is kept in a list shared with
 * SharedBranchHelper.SelectedOptions. Binding reads the checked state from that shared list by Id.
 * Clicks reported by the holder add a group to the list or remove it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using TelraVia.Android.Common;
using TelraVia.Android.Views.ViewHolders;
using Newtonsoft.Json;
using PortableServices.Helpers;
using Plugin.Settings;
using ValsaVik.Business.Library.Model.Framework.Owner;
using Square.Picasso;

namespace TelraVia.Android.Views.Adapters
{
    class MyBranchGroupRecyclerViewAdapter : RecyclerView.Adapter
    {
        public List<BranchGroup> SelectedOptions { get; set; }

        private readonly List<BranchGroup> _branchGroups;

        public MyBranchGroupRecyclerViewAdapter(List<BranchGroup> entities)
        {
            _branchGroups = entities;
            // This keeps the same list reference as the helper, so additions and removals in
            // OnClick are seen there too. If the helper's list is null, OnClick creates one and
            // assigns it to both.
            SelectedOptions = SharedBranchHelper.SelectedOptions;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is BranchGroupViewHolder viewHolder)) return;
            var branchGroup = _branchGroups[viewHolder.AdapterPosition];

            if (branchGroup == null) return;

            // The box is checked when the shared list holds a group with the same Id. A null list
            // leaves it unchecked.
            viewHolder.Check.Checked = SharedBranchHelper.SelectedOptions?.FirstOrDefault(x => x.Id == branchGroup.Id) != null;
            if (viewHolder.Title != null)
            {
              
                try
                {
                    // A failing translation is swallowed, and the title keeps whatever text the
                    // holder had before.
                    viewHolder.Title.Text = SharedTranslationsHelper.GetSense(branchGroup.Names);
                }
                catch (Exception e)
                {
                }
            }

            if (viewHolder.CardImage != null)
            {
                try
                {
                    // The image loads only when the file has a URL. Online it skips the cache;
                    // offline it reads only from the cache. Fit and CenterInside scale the image
                    // to lie within the view's bounds. Only a malformed URL is caught here.
                    if (branchGroup.Filestream?.Url != null)
                        Picasso.With(viewHolder.CardImage.Context)
                            .Load(SharedCommonHelper.GetImageUrl(branchGroup.Filestream))
                            .NetworkPolicy(CommonHelper.IsNetworkExists ? NetworkPolicy.NoCache : NetworkPolicy.Offline)
                            .Fit()
                            .CenterInside()
                            .Into(viewHolder.CardImage);
                }
                catch (Java.Net.MalformedURLException e)
                {

                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new BranchGroupViewHolder(LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.card_item_branch_group, parent, false), OnClick);
        }

        private void OnClick(int position, bool selected)
        {
            // Creating the list here also assigns it to the helper, so both keep pointing at one
            // list.
            if (SelectedOptions == null) SelectedOptions = SharedBranchHelper.SelectedOptions = new List<BranchGroup>();
            if (_branchGroups == null || ItemCount < position) return;
            var branch = _branchGroups[position];
            if (branch == null) return;
            if (selected)
            {
                // Adding does not check for an existing entry with the same Id.
                SelectedOptions.Add(branch);
            }
            else
            {
                // Removal matches by Id and takes out only the first match.
                var b = SelectedOptions.FirstOrDefault(x => x.Id == branch.Id);
                if (b != null) SelectedOptions.Remove(b);
            }

        }

        public override int ItemCount => _branchGroups?.Count ?? 0;
    }
}
