/*
 * One delivery address of the signed-in user: the address chosen in the list (SharedCommonHelper.SelectedAddress),
 * or a new one when none is. Save sends it to the mobile API and returns RESULT_OK so the list reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Widget;
using PortableServices.Helpers;
using ValsaVik.Business.Library.Integration.Jaldaria;
using ValsaVik.Business.Library.Model.Framework.Owner;

namespace TelraVia.Android.Activities
{
    /// <summary>
    /// Holds one address object in _address from OnCreate until SaveAddress writes the form's
    /// fields into that same object and posts it, so the fields and the city list must be bound
    /// before Save can send anything meaningful.
    /// </summary>
    [Activity(Label = "@string/title_my_addresses")]
    public class AddressDetails : BaseActivity
    {
        private JaldariaUserAddress _address;
        /// <summary>
        /// The city branch groups in the spinner's order, so a spinner position is an index into
        /// this list; null until BindCities has loaded them.
        /// </summary>
        private List<BranchGroup> _cities;
        private EditText _name;
        private Spinner _city;
        private EditText _street;
        private EditText _house;
        private EditText _apartment;
        private EditText _access;
        private EditText _floor;
        private EditText _phone;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_address_details);

            // With no address chosen in the list, a blank one is edited and its null fields show
            // as empty texts below.
            _address = SharedCommonHelper.SelectedAddress ?? new JaldariaUserAddress();

            _name = FindViewById<EditText>(Resource.Id.address_name);
            _city = FindViewById<Spinner>(Resource.Id.address_city);
            _street = FindViewById<EditText>(Resource.Id.address_street);
            _house = FindViewById<EditText>(Resource.Id.address_house);
            _apartment = FindViewById<EditText>(Resource.Id.address_apartment);
            _access = FindViewById<EditText>(Resource.Id.address_access);
            _floor = FindViewById<EditText>(Resource.Id.address_floor);
            _phone = FindViewById<EditText>(Resource.Id.address_phone);

            _name.Text = _address.Name ?? string.Empty;
            _street.Text = _address.Street ?? string.Empty;
            _house.Text = _address.House ?? string.Empty;
            _apartment.Text = _address.Apartment ?? string.Empty;
            _access.Text = _address.Access ?? string.Empty;
            _floor.Text = _address.Floor ?? string.Empty;
            _phone.Text = _address.Phone ?? string.Empty;

            // Save is wired before the cities arrive, so it can run while the spinner still has no
            // items.
            FindViewById<Button>(Resource.Id.btn_save_address).Click += (s, e) => SaveAddress();

            BindCities();
        }

        /// <summary>
        /// Runs without being awaited by OnCreate: the cached cities are used first, and the server
        /// is asked only when the cache returns null or an empty list.
        /// </summary>
        async void BindCities()
        {
            var cities = CloudDataHelper.Instance.GetItems<BranchGroup>();
            if (cities == null || cities.Count == 0)
                cities = await CloudDataHelper.Instance.SyncItems<BranchGroup>();

            // Neither source has cities: the spinner stays empty and Save keeps the address's
            // current city.
            if (cities == null || cities.Count == 0)
                return;

            // Only groups whose split type is City are offered, in the order
            // SharedBranchGroupHelper.Sort gives, labelled by their translated names.
            _cities = SharedBranchGroupHelper.Sort(cities.Where(x => x.BranchSplit?.SplitBranchType == SplitBranchType.City).ToList());
            _city.Adapter = new ArrayAdapter<string>(this, Resource.Layout.spinner_item, _cities.Select(x => SharedTranslationsHelper.GetSense(x.Names)).ToList());

            // Selects the address's own city by code; a new address matches none, so the spinner
            // stays on its first item and that city is what Save sends.
            var selected = _cities.FindIndex(x => x.Code == _address.City);
            if (selected >= 0)
                _city.SetSelection(selected);
        }

        async void SaveAddress()
        {
            var address = _address;
            address.Name = _name.Text;
            // SelectedItemPosition is -1 while the spinner has no items, and then the address
            // keeps the city it had.
            address.City = _city.SelectedItemPosition >= 0 ? _cities[_city.SelectedItemPosition].Code : address.City;
            address.Street = _street.Text;
            address.House = _house.Text;
            address.Apartment = _apartment.Text;
            address.Access = _access.Text;
            address.Floor = _floor.Text;
            address.Phone = _phone.Text;

            var dialog = ProgressDialog.Show(this, null, GetString(Resource.String.title_please_wait), true);
            try
            {
                var result = await CloudDataHelper.Instance.PostAsync<JaldariaUserAddress>(CloudDataHelper.JaldariaEndpoint + "/UserAddressSave", new { address });
                dialog.Dismiss();

                // A null result closes the dialog but leaves the screen open without a message.
                if (result != null)
                {
                    SetResult(Result.Ok);
                    Finish();
                }
            }
            catch (Exception ex)
            {
                // A failed save is only logged; the form keeps what was typed, so Save can be
                // pressed again.
                System.Console.WriteLine(ex);

                dialog.Dismiss();
            }
        }
    }
}
