/*
 * Turns service failures into on-screen toasts and reports whether a loyalty result code or a
 * caught exception counts as failure. Callers reach one lazily created shared instance. ShowError
 * runs on the activity's UI thread: it first warns when no network is detected, then picks a
 * string resource by finding marker text inside the fault message. Each method takes its context
 * or activity as a parameter.
 */
using Android.App;
using Android.Content;
using Android.Support.V7.App;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Android.Widget;
using System;
using PortableServices.BonusService;
using ValsaVik.Business.Library.Common;

namespace TelraVia.Android.Common
{
    public class MessageHelper
    {
        private static MessageHelper _instance;
        public static MessageHelper Instance {
            get {
                // The instance is built on first access and reused for every later call.
                return _instance ?? (_instance = new MessageHelper());
            }
        }
        public Activity Activity { get; set; }
        public AlertDialog.Builder Builder { get; set; }

        /// <summary>
        /// Every code other than OK counts as failure, and the activity argument is not read.
        /// </summary>
        public bool HasBonusError(EErrorCode eErrorCode, Activity activity)
        {
            if (eErrorCode == EErrorCode.OK)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The result depends only on whether err is null: any non-null exception returns true, and
        /// no exception escapes from the UI-thread call.
        /// </summary>
        public bool HasError(Exception err, Activity activity)
        {
            if (err != null)
            {
                try
                {
                    activity?.RunOnUiThread(() =>
                    {
                    });
                }
                catch (Exception )
                {
                }
                return true;
            }
            return false;
        }


        public void ShowToast(Context context, string message, ToastLength length = ToastLength.Long)
        {
            // With a null context, nothing is shown and no error is raised.
            if (context != null)
            {
                Toast.MakeText(context, message, length).Show();
            }
        }

        internal void ShowError(FaultExceptionDetail exception, Activity activity)
        {
            // With a null activity the whole body is skipped, so no toast appears.
            activity?.RunOnUiThread(() =>
            {
                // This warning does not end the method, so the mapped message still follows as a
                // second toast.
                if (!CommonHelper.IsNetworkExists)
                {
                    Toast.MakeText(activity, Application.Context.Resources.GetString(Resource.String.error_network_unavailable), ToastLength.Short).Show();
                }

                string message = activity.GetString(Resource.String.error_unknown);

                // The checks run in order and the first marker found wins. For example, a message
                // containing both "CARD_NOT_FOUND" and "WRONG_PHONE" shows the card-not-found
                // text. A null exception keeps the unknown-error text.
                if (exception != null)
                {
                    if (exception.Message.Contains("ALL_FIELDS_ARE_REQUIRED"))
                    {
                        message = activity.GetString(Resource.String.error_your_fields_required);
                    }
                    else if (exception.Message.Contains("CARD_NOT_FOUND"))
                    {
                        message = activity.GetString(Resource.String.error_card_not_found);
                    }
                    else if (exception.Message.Contains("WRONG_PHONE"))
                    {
                        message = activity.GetString(Resource.String.error_wrong_phone);
                    }
                    else if (exception.Message.Contains("USEREXIST"))
                    {
                        message = activity.GetString(Resource.String.error_login_is_taken);
                    }

                }
                activity.RunOnUiThread(() =>
                {
                    Toast.MakeText(activity, message, ToastLength.Long).Show();
                });
            });
        }
    }
}
