/*
 * Fills AddressViewHolder rows with a user's saved addresses. Each row gets a name, a combined
 * street line and a phone line, plus a city line that is shown only when the address's city code
 * matches a branch city loaded once in the constructor. The holder reports clicks as a flag and a
 * position. OnClick resolves that position to the address and raises ItemClick with the flag
 * unchanged. IsEmptyList is raised only through OnIsEmptyList.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using TelraVia.Android.Views.ViewHolders;
using Plugin.CurrentActivity;
using PortableServices.Helpers;
using ValsaVik.Business.Library.Integration.Jaldaria;
using ValsaVik.Business.Library.Model.Framework.Owner;

namespace TelraVia.Android.Views.Adapters
{
    class MyAddressRecyclerViewAdapter : RecyclerView.Adapter
    {
        public event Action<bool, JaldariaUserAddress> ItemClick;
        public event IsEmpty IsEmptyList;

        private readonly Collection<JaldariaUserAddress> _addresses;
        private List<BranchGroup> cities;


        public MyAddressRecyclerViewAdapter(Collection<JaldariaUserAddress> entities)
        {
            _addresses = entities;
            // If loading the branch cities fails, the exception is swallowed and cities stays
            // null, so every row keeps its city line hidden.
            try
            {
                cities = SharedBranchHelper.GetCities(CloudDataHelper.Instance.GetItems<Branch>());
            }
            catch (Exception e)
            {

            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is AddressViewHolder viewHolder)) return;
            // The address is looked up with the holder's AdapterPosition rather than the position
            // argument.
            var address = _addresses[viewHolder.AdapterPosition];

            if (address == null) return;
            viewHolder.Title.Text = address.Name;
            // The street line is built as street, house, then the localized apartment label and
            // the apartment number. Access and floor are appended only when they are non-empty.
            viewHolder.Line1.Text = address.Street + ", " + address.House
                                    + ", " + CrossCurrentActivity.Current.Activity.GetString(Resource.String.apartament) + " "
                                    + address.Apartment;
            if (!string.IsNullOrEmpty(address.Access))
            {
                viewHolder.Line1.Text = viewHolder.Line1.Text + ", " + CrossCurrentActivity.Current.Activity.GetText(Resource.String.access) + " " + address.Access;
            }
            if (!string.IsNullOrEmpty(address.Floor))
            {
                viewHolder.Line1.Text = viewHolder.Line1.Text + ", " + CrossCurrentActivity.Current.Activity.GetText(Resource.String.floor) + " " + address.Floor;
            }
            // Hidden first because holders are reused. It becomes visible again only on a match,
            // so a city left over from an earlier row never remains.
            viewHolder.City.Visibility = ViewStates.Gone;
            if (!string.IsNullOrWhiteSpace(address.City) && cities != null)
            {
                // The city code is compared as text, so a branch with Code 12 matches an address
                // City of "12".
                var city = cities.FirstOrDefault(x => x.Code.ToString() == address.City);
                if (city != null)
                {
                    viewHolder.City.Visibility = ViewStates.Visible;
                    viewHolder.City.Text = SharedTranslationsHelper.GetSense(city.Names);
                }
            }
            viewHolder.Phone.Text = CrossCurrentActivity.Current.Activity.GetText(Resource.String.phone) + " : " + address.Phone;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new AddressViewHolder(LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.view_item_list_address, parent, false), OnClick);
        }

        private void OnClick(bool b, int i)
        {
            // The index from the holder is used directly in _addresses.
            ItemClick?.Invoke(b, _addresses[i]);
        }

        public override int ItemCount => _addresses?.Count ?? 0;



        protected virtual void OnIsEmptyList(bool value)
        {
            IsEmptyList?.Invoke(this, value);
        }
    }
}
