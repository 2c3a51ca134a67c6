/*
 * Lets a user create an account or edit an existing one through a form of name, phone, email,
 * discount card, password with repeat, and city. A pending social account or the stored account
 * prefills the form and turns the save into a UserUpdate post; without either, the save posts to
 * UserCreate. On save the fields are validated in order, a progress dialog covers the request, and
 * a successful result is read back from UserRead and stored locally. Cities are bound on resume,
 * and the stored city code is selected whenever both the list and the code are present.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using TelraVia.Android.Common;
using PortableServices.Helpers;
using ValsaVik.Business.Library.Integration.Jaldaria;
using System.Collections.Generic;
using ValsaVik.Business.Library.Model.Framework.Owner;
using System.Linq;
using System.Threading.Tasks;
using TelraVia.Android.Activities;
using Android.Content;
using Android.Text;
using PortableServices;
using Plugin.CurrentActivity;
using Android.Support.Design.Widget;
using Xamarin.Auth;
using ValsaVik.Business.Library.Common;

namespace TelraVia.Android.Views.Account
{
    public class AccountPersonalInfoFragment : Fragment
    {
        /// <summary>
        /// Shown while a save request runs; the request methods dismiss it, and the click handler
        /// cancels it if building the request throws.
        /// </summary>
        private global::Android.App.ProgressDialog dialog;
        private EditText _name;
        private TextInputLayout _nameLabel;
        private EditText _phone;
        private TextInputLayout _phoneLabel;
        private EditText _email;
        private TextInputLayout _emailLabel;
        private EditText _discountCard;

        public string Social { get; set; }

        private TextInputLayout _discountCardLabel;
        private EditText _password;
        private TextInputLayout _passwordLabel;
        private EditText _passwordRepeat;
        private TextInputLayout _passwordRepeatLabel;
        private global::Android.Widget.Spinner _citiesSpinner;
        private global::Android.Widget.Spinner _langSpinner;
        /// <summary>
        /// City-type branch groups in display order; spinner positions index straight into this
        /// list.
        /// </summary>
        private List<BranchGroup> _citiesList;
        /// <summary>
        /// City code from the account's properties, kept so the selection can be applied once the
        /// cities arrive on resume.
        /// </summary>
        private string _cityCode;


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_account_personal_info, container, false);

            _citiesSpinner = view.FindViewById<global::Android.Widget.Spinner>(Resource.Id.citiesSpinner_account);

            _name = view.FindViewById<EditText>(Resource.Id.edittext_thai);
            // This handler is attached before _nameLabel is looked up, but it reads the field only
            // when it runs, by which time the label is set.
            _name.TextChanged += (s, e) => CommonHelper.ValidateText(_nameLabel, e);
            _nameLabel = view.FindViewById<TextInputLayout>(Resource.Id.textinputlayout_userName);

            CommonHelper.ShowKeyboard(_name);

            _phone = view.FindViewById<EditText>(Resource.Id.edittext_phone);
            _phoneLabel = view.FindViewById<TextInputLayout>(Resource.Id.textinputlayout_phone);

            _discountCard = view.FindViewById<EditText>(Resource.Id.editText_DiscountCard);
            _email = view.FindViewById<EditText>(Resource.Id.edittext_email);
            _emailLabel = view.FindViewById<TextInputLayout>(Resource.Id.textinputlayout_email);

            _password = view.FindViewById<EditText>(Resource.Id.edittext_create_password);
            _passwordLabel = view.FindViewById<TextInputLayout>(Resource.Id.textinputlayout_create_password);

            _passwordRepeat = view.FindViewById<EditText>(Resource.Id.edittext_repeat_password);
            _passwordRepeatLabel = view.FindViewById<TextInputLayout>(Resource.Id.textinputlayout_repeat_password);

            // A pending social account takes precedence over the stored one; either being non-null
            // puts the form in edit mode.
            var account = AccountStorage.TempSocialAccount ?? AccountStorage.Instance.GetAccount();

            var signUp = view.FindViewById<Button>(Resource.Id.btnSignUp);
            if (signUp != null)
            {
                if(account != null)
                    signUp.Text = GetString(Resource.String.btnProfileSave);

                signUp.Click += (sender, args) =>
                {
                    try
                    {
                        // Fields are checked one at a time, stopping at the first failure and
                        // focusing that field; the synthetic TextChangedEventArgs let the same
                        // validator check the current text.
                        if (!CommonHelper.ValidateText(_nameLabel, new TextChangedEventArgs(_name.Text, 0, 0, 0)))
                        {
                            _name.RequestFocus();
                            return;
                        }

                        if(!CommonHelper.ValidateText(_phoneLabel, new TextChangedEventArgs(_phone.Text, 0, 0, 0)))
                        {
                            _phone.RequestFocus();
                            return;
                        }

                        if (!CommonHelper.ValidateText(_emailLabel, new TextChangedEventArgs(_email.Text, 0, 0, 0)))
                        {
                            _email.RequestFocus();
                            return;
                        }

                        // Once the email is non-empty, its format is checked separately and gets
                        // its own error message.
                        if (!SharedCommonHelper.EmailIsValid(_email.Text))
                        {
                            _emailLabel.ErrorEnabled = true;
                            _emailLabel.Error = global::Android.App.Application.Context.GetText(Resource.String.invalidEmail);
                            _email.RequestFocus();
                            return;
                        }

                        if (!CommonHelper.ValidateText(_passwordLabel, new TextChangedEventArgs(_password.Text, 0, 0, 0)))
                        {
                            _password.RequestFocus();
                            return;
                        }

                        if (!CommonHelper.ValidateText(_passwordRepeatLabel, new TextChangedEventArgs(_passwordRepeat.Text, 0, 0, 0)))
                        {
                            _passwordRepeat.RequestFocus();
                            return;
                        }

                        // A mismatch between the two password entries marks the repeat field
                        // rather than the first one.
                        if (!string.Equals(_password.Text, _passwordRepeat.Text))
                        {
                            _passwordRepeatLabel.ErrorEnabled = true;
                            _passwordRepeatLabel.Error = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.GetText(Resource.String.passwordRepeatNotValid);
                            _passwordRepeat.RequestFocus();
                            return;
                        }

                        dialog = global::Android.App.ProgressDialog.Show(Activity, null, Activity.GetString(Resource.String.signupInProgress), true);

                        // Before the cities load, _citiesList is null and City becomes 0;
                        // afterwards the spinner position indexes the list, and int.Parse throws
                        // on a non-numeric code, which the catch below reports.
                        var selectedCity = _citiesList?[_citiesSpinner.SelectedItemPosition];

                        var jaldariaUserToSave = new JaldariaUser
                                    {
                                        Email = _email.Text,
                                        Password = _password.Text,
                                        City = selectedCity != null ? int.Parse(selectedCity.Code) : 0,
                                        DiscountCard = _discountCard.Text,
                                        Name = _name.Text,
                                        Phone = _phone.Text
                                    };

                        // With no account this is a new sign-up; otherwise the stored Id is
                        // attached so the update targets that user.
                        if (account == null)
                        {
                            DoSignUp(jaldariaUserToSave);
                        }
                        else
                        {
                            jaldariaUserToSave.Id = AccountStorage.Instance.GetProperty("Id");
                            DoUserUpdate(jaldariaUserToSave);
                        }

                    }
                    catch (Exception ex)
                    {
                        // Cancels the dialog when anything before the request throws, so it does
                        // not stay on screen.
                        dialog?.Cancel();
                        MessageHelper.Instance.ShowError(new FaultExceptionDetail { Message = ex.Message }, Activity);
                    }
                    
                };
            }

            // Unknown keys are ignored; City is both stored in _cityCode and selected, because the
            // city list may not exist yet, in which case SelectCity returns early and
            // BindAddressData applies the code later.
            if (account?.Properties != null)
            {
                foreach (var keyValue in account.Properties)
                {
                    switch (keyValue.Key)
                    {
                        case "Name":
                            _name.Text = keyValue.Value;
                            break;
                        case "Email":
                            _email.Text = keyValue.Value;
                            break;
                        case "Phone":
                            _phone.Text = keyValue.Value;
                            break;
                        case "DiscountCard":
                            _discountCard.Text = keyValue.Value;
                            break;
                        case "City":
                            SelectCity(_cityCode = keyValue.Value);
                            break;
                    }


                }
            }

            // These validators are attached after the prefill, so setting the stored values does
            // not fire them, unlike the name handler attached earlier.
            _phone.TextChanged += (s, e) => CommonHelper.ValidateText(_phoneLabel, e);
            _email.TextChanged += (s, e) => CommonHelper.ValidateText(_emailLabel, e);
            _password.TextChanged += (s, e) => CommonHelper.ValidateText(_passwordLabel, e);
            _passwordRepeat.TextChanged += (s, e) => CommonHelper.ValidateText(_passwordRepeatLabel, e);
            return view;

        }

        async void DoSignUp(JaldariaUser jaldariaUserToSave)
        {
            try
            {
                var result = await CloudDataHelper.Instance.PostAsync<JaldariaUser>($"{CloudDataHelper.JaldariaEndpoint}/UserCreate",
                                        new JaldariaCommonRestModel<JaldariaUser>(jaldariaUserToSave));

                // The dialog closes before the result is examined; a null result ends the call
                // with nothing else done.
                dialog?.Dismiss();

                if (result != null)
                {
                    await ApplyJaldariaUserResult(result);

                    var intent = new Intent(Context, typeof(MainActivity));

                    //Clean activity stack
                    intent.AddFlags(ActivityFlags.ClearTop);

                    StartActivity(intent);
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e);
                
                dialog?.Dismiss();
                MessageHelper.Instance.ShowError(new FaultExceptionDetail { Message = e.Message }, Activity);
            }


        }

        async void DoUserUpdate(JaldariaUser jaldariaUserToSave)
        {
            try
            {
                var result = await CloudDataHelper.Instance.PostAsync<JaldariaUser>($"{CloudDataHelper.JaldariaEndpoint}/UserUpdate",
                                            new JaldariaCommonRestModel<JaldariaUser>(jaldariaUserToSave));

                dialog?.Dismiss();

                if (result != null)
                {
                    await ApplyJaldariaUserResult(result);

                    // Navigation happens only when the sent Id was blank; an update with an Id
                    // leaves the user on this screen.
                    if (string.IsNullOrWhiteSpace(jaldariaUserToSave.Id))
                    {
                        var intent = new Intent(Context, typeof(MainActivity));

                        //Clean activity stack
                        intent.AddFlags(ActivityFlags.ClearTop);

                        StartActivity(intent);
                    }
                    
                }

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
             
                dialog?.Dismiss();
                MessageHelper.Instance.ShowError(new FaultExceptionDetail { Message = ex.Message }, Activity);
            }

        }

        private async Task ApplyJaldariaUserResult(JaldariaUser jaldariaUser)
        {
            if (jaldariaUser == null)
                return;

            // The returned Id is assigned to CloudDataHelper.Reference before the read-back
            // request is made.
            CloudDataHelper.Reference = jaldariaUser.Id;

            // Only the Id of the passed user is used: the full record is fetched again, and that
            // read-back result is what gets saved.
            jaldariaUser = await CloudDataHelper.Instance.PostAsync<JaldariaUser>($"{CloudDataHelper.JaldariaEndpoint}/UserRead",
                                                                    new JaldariaCommonRestModel<JaldariaUser>(new JaldariaUser { Id = jaldariaUser.Id }));

           AccountStorage.Instance.SaveUser(jaldariaUser);
        }

        async void BindAddressData()
        {
            //Check if fragment is running; a resume keeps the cities already bound and the chosen one
            if (Handle == IntPtr.Zero || _citiesSpinner.Adapter != null)
                return;

            // The cached cities come first; an empty or missing cache triggers a sync. If both are
            // empty, the spinner stays without an adapter, so the next resume tries again.
            var cities = CloudDataHelper.Instance.GetItems<BranchGroup>();
            if (cities == null || cities.Count == 0)
                cities = await CloudDataHelper.Instance.SyncItems<BranchGroup>();

            if (cities == null || cities.Count == 0)
                return;

            // Only city-type groups are kept and sorted, and the labels below come from this same
            // list, so spinner position i shows _citiesList[i].
            _citiesList = SharedBranchGroupHelper.Sort(cities.Where(x => x.BranchSplit?.SplitBranchType == SplitBranchType.City).ToList());

            // Each label is the name picked from the group's translations by GetSense.
            var citiesAdapter = new ArrayAdapter<string>(Context, Resource.Layout.spinner_item, _citiesList.Where(x => x.BranchSplit?.SplitBranchType == SplitBranchType.City).Select(x => SharedTranslationsHelper.GetSense(x.Names)).ToList());
            _citiesSpinner.Adapter = citiesAdapter;
            // Applies the stored code for the case where the prefill ran before this list existed.
            SelectCity(_cityCode);
        }

        public override void OnResume()
        {
            // Runs on every resume; BindAddressData returns at once when an adapter is already
            // set.
            BindAddressData();
            base.OnResume();
        }

        void SelectCity(string code)
        {
            // Returns without change until the spinner, the list and a non-blank code are all
            // present; codes match case-insensitively.
            if (_citiesSpinner == null || _citiesList == null || string.IsNullOrWhiteSpace(code))
                return;

            var cityToSelect = _citiesList.FirstOrDefault(x => string.Equals(x.Code, code, StringComparison.OrdinalIgnoreCase));
            if (cityToSelect == null)
                return;

            var position = _citiesList.IndexOf(cityToSelect);
            if (position >= 0)
                _citiesSpinner.SetSelection(position);
        }

		public override string ToString()
		{
			// Uses the application context, so the account title is in the app's current
			// resources.
			return global::Android.App.Application.Context.GetString(Resource.String.menuAccount);
		}
	}
}
