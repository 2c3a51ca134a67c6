/*
 * The loyalty screen. It signs the app in to the bonus service, finds the signed-in user's card by its number (or,
 * without one, by the phone), registers the card when the service does not know it, and shows the card's bonuses
 * and the bonus rules. Without a signed-in user it only says to sign up.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using PortableServices;
using PortableServices.BonusService;
using TelraVia.Android.Common;
using ValsaVik.Business.Library.Common;
using Fragment = Android.Support.V4.App.Fragment;

namespace TelraVia.Android.Views.Bonus
{
    /// <summary>
    /// Every step checks Failed and then Refused before it goes on. Each of these hides the
    /// progress bar and shows the message, so the chain ends at the first problem.
    /// </summary>
    public class BonusFragment : Fragment
    {
        // The app's own login to the loyalty service.
        private const string BonusLogin = "demo";
        private const string BonusPassword = "demo";

        private ProgressBar _progress;
        private TextView _card;
        private TextView _balance;
        private LinearLayout _rules;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_bonus, container, false);

            _progress = view.FindViewById<ProgressBar>(Resource.Id.loadingBonus);
            _card = view.FindViewById<TextView>(Resource.Id.bonusCard);
            _balance = view.FindViewById<TextView>(Resource.Id.bonusBalance);
            _rules = view.FindViewById<LinearLayout>(Resource.Id.bonusRules);

            // Without a stored account only the sign-up message is shown and no service call is
            // made.
            if (AccountStorage.Instance.GetAccount() == null)
            {
                view.FindViewById<TextView>(Resource.Id.bonusMessage).Visibility = ViewStates.Visible;
                return view;
            }

            _progress.Visibility = ViewStates.Visible;
            // The chain runs BonusAuth, FindCard, ShowCard with CheckBonuses, then GetBonusRules.
            // Each step starts only inside the previous step's callback.
            BonusServiceClient.Client.BonusAuth(BonusLogin, BonusPassword, (auth, error) =>
            {
                if (!Failed(error) && !Refused(auth.ErrorCode, auth.ErrorMessage))
                    FindCard();
            });

            return view;
        }

        void FindCard()
        {
            // A stored card number is used first; when it is blank or missing, the lookup goes by
            // the stored phone.
            var discountCard = AccountStorage.Instance.GetProperty("DiscountCard");
            var card = string.IsNullOrWhiteSpace(discountCard)
                ? new ExternalDiscountCard { Phone = AccountStorage.Instance.GetProperty("Phone") }
                : new ExternalDiscountCard { Number = discountCard };

            BonusServiceClient.Client.GetClientCard(card, (found, error) =>
            {
                if (Failed(error))
                    return;

                // CardNotFound is checked before Refused, so it leads to registration rather than
                // an error message. The phone and full name are added to the same card object, so
                // a number lookup also sends them.
                if (found.ErrorCode == EErrorCode.CardNotFound)
                {
                    card.Phone = AccountStorage.Instance.GetProperty("Phone");
                    card.ClientName = AccountStorage.Instance.FullName;
                    BonusServiceClient.Client.RegisterClientCard(card, (registered, registerError) =>
                    {
                        if (!Failed(registerError) && !Refused(registered.ErrorCode, registered.ErrorMessage))
                            ShowCard(registered.Card);
                    });
                }
                else if (!Refused(found.ErrorCode, found.ErrorMessage))
                {
                    ShowCard(found.Card);
                }
            });
        }

        void ShowCard(ExternalDiscountCard card)
        {
            // The card is stored on the shared client before CheckBonuses, which takes no card
            // argument.
            BonusServiceClient.Client.Card = card;

            BonusServiceClient.Client.CheckBonuses((result, error) =>
            {
                if (Failed(error) || Refused(result.ErrorCode, result.ErrorMessage))
                    return;

                // Views are set through RunOnUiThread, and the null check skips the update when
                // the fragment has no activity.
                Activity?.RunOnUiThread(() =>
                {
                    _card.Text = $"{GetString(Resource.String.bonus_card)} {result.Card.Number}";
                    // The 0.## format shows at most two decimals and drops trailing zeros, so
                    // 12.50 shows as 12.5 and 12.00 as 12.
                    _balance.Text = $"{GetString(Resource.String.bonus_balance)} {result.Card.Bonuses:0.##}";
                });

                BonusServiceClient.Client.GetBonusRules((rules, rulesError) =>
                {
                    if (Failed(rulesError) || Refused(rules.ErrorCode, rules.ErrorMessage))
                        return;

                    // The rules are kept on the shared BonusWorker, and the list is filled from
                    // there.
                    BonusWorker.Worker.Rules = rules.Rules;

                    Activity?.RunOnUiThread(() =>
                    {
                        // On success the progress bar is hidden only here, after the rules arrive.
                        _progress.Visibility = ViewStates.Gone;
                        // Old rule rows are cleared so that a repeated load does not stack them.
                        _rules.RemoveAllViews();
                        foreach (var rule in BonusWorker.Worker.Rules)
                            _rules.AddView(new TextView(Activity) { Text = $"{rule.Name} {rule.Percent:0.##}%" });
                    });
                });
            });
        }

        /// <summary>
        /// Whether the call failed; its error is shown.
        /// </summary>
        bool Failed(Exception error)
        {
            // HasError decides whether error counts as a failure; error.Message is read only after
            // it says yes.
            if (!MessageHelper.Instance.HasError(error, Activity))
                return false;

            Stop();
            MessageHelper.Instance.ShowError(new FaultExceptionDetail { Message = error.Message }, Activity);
            return true;
        }

        /// <summary>
        /// Whether the service refused the call; its message is shown.
        /// </summary>
        bool Refused(EErrorCode code, string message)
        {
            // HasBonusError decides from the service's code alone whether the reply is a refusal.
            if (!MessageHelper.Instance.HasBonusError(code, Activity))
                return false;

            Stop();
            MessageHelper.Instance.ShowError(new FaultExceptionDetail { Message = message }, Activity);
            return true;
        }

        void Stop()
        {
            // Nothing happens once the fragment has no activity.
            Activity?.RunOnUiThread(() => _progress.Visibility = ViewStates.Gone);
        }
    }
}
