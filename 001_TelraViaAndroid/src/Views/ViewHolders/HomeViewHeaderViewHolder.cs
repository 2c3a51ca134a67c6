using System;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace TelraVia.Android.Views.ViewHolders
{
    /// <summary>
    /// The home feed's header: the picture slider, the caption of the shown group and a progress bar while articles load.
    /// </summary>
    public class HomeViewHeaderViewHolder : RecyclerView.ViewHolder
    {
        public ViewPager ViewPager { get; }
        public TextView Caption { get; }
        public ProgressBar ProgressBar { get; }

        public HomeViewHeaderViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            ViewPager = itemView.FindViewById<ViewPager>(Resource.Id.view_pager);
            Caption = itemView.FindViewById<TextView>(Resource.Id.caption);
            ProgressBar = itemView.FindViewById<ProgressBar>(Resource.Id.progress_bar);

            itemView.Click += (s, e) => listener?.Invoke(AdapterPosition);
        }
    }
}
