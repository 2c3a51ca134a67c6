/*
 * Shows the account's name, email and avatar, and lets a signed-in user submit a phone number and
 * discount card so the server can combine their cards. OnCreateView binds the fields with
 * Cheeseknife and picks a default avatar by app type. It replaces that avatar with the social
 * picture when one is stored, then fills the edits from AccountStorage. The apply button is
 * enabled only while both edits have text. On apply, DoCardCombine posts the data; a non-empty
 * CombinedUid in the reply causes the Uid, phone and card to be saved to AccountStorage.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using TelraVia.Android.Common;
using TelraVia.Android.Transforms;
using CheeseBind;
using PortableServices;
using ValsaVik.Business.Library.Integration.Jaldaria;
using System.Threading.Tasks;
using PortableServices.Helpers;
using ValsaVik.Business.Library.Common;

namespace TelraVia.Android.Views.Account
{
	public class PersonalInfoTabFragment : Fragment
	{
	    /// <summary>
	    /// These fields are filled by Cheeseknife.Bind in OnCreateView from the matching layout
	    /// IDs.
	    /// </summary>
	    [BindView(Resource.Id.txtView_username)] private TextView _textViewUsername;
        [BindView(Resource.Id.txtView_email)] private TextView _textViewEmail;
	    [BindView(Resource.Id.layoutHolder)] private LinearLayout _holderLayout;
		[BindView(Resource.Id.imgView_profile)] private ImageView _profileImage;
        [BindView(Resource.Id.edit_phone)] private EditText _editPhone;
		[BindView(Resource.Id.layout_phone)] private TextInputLayout _layoutPhone;
		[BindView(Resource.Id.edit_discount_card)] private EditText _editDiscountCard;
		[BindView(Resource.Id.layout_discount_card)] private TextInputLayout _layoutDiscountCard;
        [BindView(Resource.Id.adbtn_apply)] private Button _btnApply;
        [BindView(Resource.Id.progressBar)] private ProgressBar _progressBar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_personal_info_tab, container, false);
            // Must run before any field below is touched, since the [BindView] fields stay null
            // until it does.
            Cheeseknife.Bind(this, view);

            // For any other app type no default avatar is loaded here.
            switch (SharedConfig.AppType)
            {
                case ApplicationType.Jaldaria:

                    Picasso.With(_profileImage.Context).Load(Resource.Drawable.default_avatar_pizza)
                        .NetworkPolicy(CommonHelper.IsNetworkExists ? NetworkPolicy.NoCache : NetworkPolicy.Offline).Fit()
                        .Transform(new CircleTransform()).Into(_profileImage);
                    break;

                case ApplicationType.DalraLix:

                    Picasso.With(_profileImage.Context).Load(Resource.Drawable.default_avatar_pasta)
                       .NetworkPolicy(CommonHelper.IsNetworkExists ? NetworkPolicy.NoCache : NetworkPolicy.Offline).Fit()
                       .Transform(new CircleTransform()).Into(_profileImage);
                    break;
            }

            // Without a Uid the edit area is hidden and no handlers are attached, so the apply
            // path cannot run.
            if (string.IsNullOrEmpty(AccountStorage.Instance.Uid))
            {
                _holderLayout.Visibility = ViewStates.Gone;
            }
            else
            {
                _editPhone.TextChanged += _editTextChanged;
                _editDiscountCard.TextChanged += _editTextChanged;
                _btnApply.Click += _btnApply_Click;
            }

            if (!string.IsNullOrWhiteSpace(AccountStorage.Instance.FullName))
            {
                _textViewUsername.Text = AccountStorage.Instance.FullName;
                _textViewEmail.Text = AccountStorage.Instance.GetProperty("Email");
                // The social picture is loaded only when a full name is also stored.
                if (!string.IsNullOrWhiteSpace(AccountStorage.Instance.SocialPicture))
                {
                    Picasso.With(_profileImage.Context).Load(AccountStorage.Instance.SocialPicture)
                        .NetworkPolicy(CommonHelper.IsNetworkExists ? NetworkPolicy.NoCache : NetworkPolicy.Offline).Fit()
                        .Transform(new CircleTransform()).Into(_profileImage);
                }
            }

            // Missing properties become empty text, which keeps the apply button disabled.
            _editPhone.Text = AccountStorage.Instance.GetProperty("Phone") ?? string.Empty;
            _editDiscountCard.Text = AccountStorage.Instance.GetProperty("DiscountCard") ?? string.Empty;

            CheckApplyButton();

	        return view;
	    }

        private void CheckApplyButton()
        {
            // Only empty text is checked: phone "555" with card "" disables the button, while text
            // made only of spaces counts as filled.
            _btnApply.Enabled = !string.IsNullOrEmpty(_editPhone.Text) && !string.IsNullOrEmpty(_editDiscountCard.Text);
        }

		private void _editTextChanged(object sender, TextChangedEventArgs e)
		{
            CheckApplyButton();
        }

		private async void _btnApply_Click(object sender, EventArgs e)
		{
			try
			{
			    // Sets the shared reference on the helper to the account Id before the request is
			    // posted.
			    CloudDataHelper.Reference = AccountStorage.Instance.Id;

                var jaldariaCardsCombine = new JaldariaCombineCards()
				{
					CombinedUid = "",
                    Uid = AccountStorage.Instance.Uid,
                    UserId = AccountStorage.Instance.Id,
                    Card = _editDiscountCard.Text?.Trim(),
					Phone = _editPhone.Text?.Trim()
				};

				_progressBar.Visibility = ViewStates.Visible;
				// Hiding the button while the request runs stops it from being pressed again.
				_btnApply.Visibility = ViewStates.Gone;
                if (View != null)
                {
                    CommonHelper.HideKeyboard(View.WindowToken);
                }
				string combineUId = await DoCardCombine(jaldariaCardsCombine);
				// A null or empty result saves nothing and shows no toast; only the button and
				// progress bar are restored.
				if (!string.IsNullOrEmpty(combineUId))
				{
					// The stored Uid is replaced only when the server returns a different one.
					if (combineUId != AccountStorage.Instance.Uid)
					{
						AccountStorage.Instance.SetProperty("Uid", combineUId);
					}
					// The raw field text is saved, not the trimmed values that were sent.
					AccountStorage.Instance.SetProperty("Phone", _editPhone.Text);
					AccountStorage.Instance.SetProperty("DiscountCard", _editDiscountCard.Text);

					MessageHelper.Instance.ShowToast(base.Activity, GetString(Resource.String.info_saved_server), ToastLength.Long);
				}

				_progressBar.Visibility = ViewStates.Gone;
				_btnApply.Visibility = ViewStates.Visible;
			}
			catch (Exception ex)
			{
				// On failure the button comes back so the user can retry, and the error message is
				// shown.
				_progressBar.Visibility = ViewStates.Gone;
				_btnApply.Visibility = ViewStates.Visible;
				MessageHelper.Instance.ShowError(new FaultExceptionDetail { Message = ex.Message }, Activity);
			}
		}

		private async Task<string> DoCardCombine(JaldariaCombineCards jaldariaCardsCombine)
		{
			var cardCombineResult = await CloudDataHelper.Instance
				.PostAsync<JaldariaCombineCards>(CloudDataHelper.JaldariaEndpoint + "/CombineCards", new { jaldariaCardsCombine });
			// A null reply or a null CombinedUid gives null, which the caller treats as failure.
			return cardCombineResult?.CombinedUid ?? default(string);
		}

		public override string ToString()
		{
			// Gets the localized title through the current-activity plugin, as
			// AccountAddressesFragment does.
			return Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.GetString(Resource.String.title_profile_settings);
		}
	}
}
