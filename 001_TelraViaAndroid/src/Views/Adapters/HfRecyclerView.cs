/*
 * An abstract RecyclerView adapter that wraps a list and can add a header row at position 0 and a
 * footer row at the last position. ItemCount adds one row for each enabled extra, and
 * GetItemViewType maps each position to a header, item or footer code. OnCreateViewHolder passes
 * that code to the matching abstract factory, which subclasses implement to inflate their own
 * views. GetItem turns an adapter position into a list index by removing the header offset.
 * SetData swaps the list and asks the view to rebind every row.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;

namespace TelraVia.Android.Views.Adapters
{
    public abstract class HfRecyclerView<T> : RecyclerView.Adapter
    {

        /// <summary>
        /// These are the view type codes returned by GetItemViewType and matched again in
        /// OnCreateViewHolder, where any other code yields null.
        /// </summary>
        private static int TYPE_HEADER = 0;
        private static int TYPE_ITEM = 1;
        private static int TYPE_FOOTER = 2;
        private IList<T> data;
        private readonly bool mWithHeader;
        private readonly bool mWithFooter;

        protected HfRecyclerView(List<T> data, bool withHeader, bool withFooter)
        {
            this.data = data;
            mWithHeader = withHeader;
            mWithFooter = withFooter;
        }

        #region MyRegion

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);
            if (viewType == TYPE_ITEM) return GetItemView(inflater, parent);
            if (viewType == TYPE_HEADER) return GetHeaderView(inflater, parent);
            return viewType == TYPE_FOOTER ? GetFooterView(inflater, parent) : null;
        }

        public override int ItemCount
        {
            get
            {
                // For example, 3 items with both header and footer enabled give 5 rows, and the
                // footer sits at position 4.
                var count = data.Count;
                if (mWithHeader) count++;
            
                if (mWithFooter) count++;
                return count;
            }
        }

        public override int GetItemViewType(int position)
        {
            // The header is tested first, so with both extras and empty data (2 rows), position 0
            // is the header and position 1 is the footer.
            if (mWithHeader && isPositionHeader(position))
                return TYPE_HEADER;
            if (mWithFooter && IsPositionFooter(position))
                return TYPE_FOOTER;
            return TYPE_ITEM;
        }

        private bool isPositionHeader(int position)
        {
            return position == 0;
        }

        private bool IsPositionFooter(int position)
        {
            return position == ItemCount - 1;
        }

        protected T GetItem(int position)
        {
            int headerCount = 0;
            if (mWithHeader) headerCount++;
            // With a header, position 1 maps to index 0. With 3 items, position 4 gives index 3,
            // which is past the end, so default(T) is returned.
            var itemPos = position - headerCount;
            if (itemPos >= data.Count) return default(T);
            return (itemPos < 0) ? data[position] : data[itemPos];
        }

        protected void SetData(IList<T> data)
        {
            this.data = data;
            // This triggers a full rebind, because no finer change information is passed on.
            NotifyDataSetChanged();
        }

        protected abstract RecyclerView.ViewHolder GetItemView(LayoutInflater inflater, ViewGroup parent);

        protected abstract RecyclerView.ViewHolder GetHeaderView(LayoutInflater inflater, ViewGroup parent);

        protected abstract RecyclerView.ViewHolder GetFooterView(LayoutInflater inflater, ViewGroup parent);

        #endregion
    }
}
