/*
 * Lists branches ordered by their distance from the device's last known location. Each row shows
 * the address as its title, the distance, a plain-text description, a row of service icons and a
 * card image. The constructor sorts once without notifying, before any RecyclerView reads the
 * list. Callers can later run SortByDistance(true) to recompute, re-sort and refresh. Sorting
 * builds a new list into _branches, so the list passed in keeps its own order. Tapping a row
 * raises ItemClick with the branch at that position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Support.V4.Content;
using ValsaVik.Business.Library.Model.Framework.Owner;
using PortableServices.Extensions;
using PortableServices.Helpers;
using Plugin.CurrentActivity;
using Square.Picasso;
using TelraVia.Android.Common;
using TelraVia.Android.Views.ViewHolders;

namespace TelraVia.Android.Views.Adapters
{
    class MyBranchRecyclerViewAdapter : RecyclerView.Adapter
    {
        public event System.EventHandler<Branch> ItemClick;
        private List<Branch> _branches;
        /// <summary>
        /// The full catalog of branch groups, searched by Id to find the icon for each of a
        /// branch's service groups.
        /// </summary>
        IList<BranchGroup> _branchGroups;

        public MyBranchRecyclerViewAdapter(List<Branch> entities, IList<BranchGroup> branchGroups)
        {
            _branches = entities;
            _branchGroups = branchGroups;
            // No notify here because the adapter has not been attached to a view yet.
            SortByDistance(false);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is BranchViewHolder viewHolder)) return;

            var item = _branches[viewHolder.AdapterPosition];

            if (viewHolder.Title != null)
            {
                try
                {
                    viewHolder.Title.Text = SharedTranslationsHelper.GetSense(item.Addresses);
                }
                catch (Exception)
                {
                    // ignored
                }
            }
            if (viewHolder.Distance != null)
            {
                viewHolder.Distance.Text = string.Empty;
                // A distance of zero or below leaves the field empty. 3.456 is shown as "3.46"
                // followed by the unit string.
                if (item.Distance > 0)
                {
                    viewHolder.Distance.Text = $"{item.Distance:f2}{CrossCurrentActivity.Current.Activity.GetString(Resource.String.hert)}";
                }

            }
            if (viewHolder.Description != null)
            {
                // The field is cleared first so a recycled row does not keep the previous branch's
                // text when this one has none.
                viewHolder.Description.Text = string.Empty;
                if (item.Descriptions != null)
                {
                    var description = SharedTranslationsHelper.GetSense(item.Descriptions);
                    if (!string.IsNullOrEmpty(description))
                    {
                        viewHolder.Description.Text = Html.FromHtml(description).ToString();
                    }
                }
            }
            if (viewHolder.ServiceIcons != null && item.BranchGroups != null)
            {
                // Icons are rebuilt on every bind; without clearing, a recycled row would pile up
                // icons from earlier branches.
                viewHolder.ServiceIcons.RemoveAllViews();
                foreach (var branchGroup in item.BranchGroups.Where(x => x.BranchSplit?.SplitBranchType == SplitBranchType.Service))
                {
                    // The catalog entry with the same Id supplies the image. When there is none,
                    // or no catalog at all, the branch's own group file is used.
                    var image = _branchGroups?.FirstOrDefault(x => x.Id == branchGroup.Id);
                    var url = SharedCommonHelper.GetImageUrl(image == null ? branchGroup.Filestream : image.Filestream);
                    if (!string.IsNullOrEmpty(url))
                    {
                        var imageView = new ImageView(viewHolder.ServiceIcons.Context);
                        imageView.SetScaleType(ImageView.ScaleType.CenterInside);
                        // The sizes are in pixels: 48 by 48, dropping to 32 by 32 when the display
                        // is narrower than 640. Each icon has a 10-pixel margin on every side.
                        var par = new LinearLayout.LayoutParams(48, 48);

                        if (CommonHelper.DisplayWidth < 640)
                        {
                            par = new LinearLayout.LayoutParams(32, 32);
                        }
                        par.SetMargins(10, 10, 10, 10);
                        imageView.LayoutParameters = par;
                        imageView.Visibility = ViewStates.Visible;

                        Picasso.With(imageView.Context)
                                .Load(url)
                                .NetworkPolicy(CommonHelper.IsNetworkExists ? NetworkPolicy.NoCache : NetworkPolicy.Offline)
                                .Fit()
                                .CenterInside()
                                .Into(imageView);
                        viewHolder.ServiceIcons.AddView(imageView);
                    }
                }
            }
            if (viewHolder.CardImage != null)
            {
                try
                {
                    // Unlike the other card images, this one is cleared when there is no URL, so a
                    // recycled row does not show a stale picture.
                    if (item.Filestream?.Url != null)
                        CommonHelper.LoadImage(viewHolder.CardImage, SharedCommonHelper.GetImageUrl(item.Filestream));
                    else
                        viewHolder.CardImage.SetImageDrawable(null);
                }
                catch (Java.Net.MalformedURLException)
                {
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new BranchViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_branch, parent, false), OnClick);

        }

        void OnClick(int position)
        {
            ItemClick?.Invoke(this, _branches[position]);
        }

        public override int ItemCount => _branches?.Count ?? 0;


        /// <summary>
        /// Distances are recomputed only when a last location is available; otherwise the list is
        /// sorted by the Distance values it already has. OrderBy keeps equal distances in their
        /// existing order, and a null list stays null.
        /// </summary>
        public void SortByDistance(bool notify)
        {
            var loc = LocationHelper.GetLastBestLocation(Application.Context);
            if (loc != null)
            {
                SharedBranchHelper.BindDistance(_branches, loc.Latitude, loc.Longitude);
            }
            _branches = _branches?.OrderBy(x => x.Distance).ToList();
            // Pass true whenever the list is already on screen, or the view will keep showing the
            // old order.
            if (notify) NotifyDataSetChanged();
        }
    }

}
