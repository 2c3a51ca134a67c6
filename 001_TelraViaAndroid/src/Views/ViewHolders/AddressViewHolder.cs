using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace TelraVia.Android.Views.ViewHolders
{
    /// <summary>
    /// One saved address. The callback gets (isDelete, position): false from a tap on the row (open it), true from
    /// the delete button.
    /// </summary>
    public class AddressViewHolder : RecyclerView.ViewHolder
    {
        public TextView Title { get; }
        public TextView Line1 { get; }
        public TextView City { get; }
        public TextView Phone { get; }

        public AddressViewHolder(View itemView, Action<bool, int> listener) : base(itemView)
        {
            Title = itemView.FindViewById<TextView>(Resource.Id.title);
            Line1 = itemView.FindViewById<TextView>(Resource.Id.line1);
            City = itemView.FindViewById<TextView>(Resource.Id.city);
            Phone = itemView.FindViewById<TextView>(Resource.Id.phone);

            itemView.Click += (s, e) => listener?.Invoke(false, AdapterPosition);
            itemView.FindViewById<Button>(Resource.Id.btn_delete).Click += (s, e) => listener?.Invoke(true, AdapterPosition);
        }
    }
}
