/*
 * Runs the app through Phone.RunWith with a script of taps, typing and selections, then checks
 * lines of the printed screens. Each test works in its own temporary data folder, passed as
 * "--data", so an account saved by SignUp in one run is read back by that test's next run.
 * Assertions search the whole output, Phone.LastScreen, or one indexed screen from Phone.Screens.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The profile as a user reaches it from the drawer: sign up, the profile's tabs, editing, addresses, card combining.
    /// A test that needs an account signs up in a first run and keeps it in its data folder for the next.
    /// </summary>
    public class ProfileScreenTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a fresh instance per test, so each test gets its own folder and no account
        /// carries over between tests.
        /// </summary>
        private readonly string _data = Directory.CreateTempSubdirectory("profile-").FullName;

        public void Dispose()
        {
            // The delete is recursive because the runs leave saved files inside the folder.
            Directory.Delete(_data, true);
        }

        private string[] Data => new[] { "--data", _data };

        private void SignUp()
        {
            // The output is dropped; only the account saved under _data matters to the test's
            // later run.
            Phone.RunWith(Data, Phone.SignUpForm("secret", "secret"));
        }

        [Fact]
        public void SignUpSavesTheAccountAndTheProfileShowsItsTabs()
        {
            var output = Phone.RunWith(Data, Phone.SignUpForm("secret", "secret").Append("tap Account").ToArray());

            var profile = Phone.LastScreen(output);
            Assert.Contains("Button \"Profile\"", profile);
            Assert.Contains("Button \"My addresses\"", profile);
            Assert.Contains("TextView #txtView_username \"Ann\"", profile);
            Assert.Contains("ImageView #imgView_profile (image: @drawable/default_avatar_pizza)", profile);
        }

        [Fact]
        public void SignUpWithPasswordsThatDifferShowsTheErrorAndStaysOnTheForm()
        {
            var output = Phone.RunWith(Data, Phone.SignUpForm("secret", "secre7"));

            var form = Phone.LastScreen(output);
            Assert.Contains("TextInputLayout #textinputlayout_repeat_password (error: Passwords do not match)", form);
            Assert.Contains("Button #btnSignUp \"Sign up\"", form);
        }

        [Fact]
        public void EditingTheProfileSavesTheNewNameAndTheCityChosenBeforeAResume()
        {
            SignUp();

            // The form is left for the cart and reopened before the passwords are typed, so this
            // checks that the new name and the city at spinner index 1 survive that round trip and
            // are saved together.
            var output = Phone.RunWith(Data, "tap Account", "tap Edit profile", "type edittext_thai Anna", "select citiesSpinner_account 1", "tap cart", "back",
                "type edittext_create_password secret", "type edittext_repeat_password secret", "tap btnSignUp", "back", "tap Account", "tap Edit profile");

            Assert.Contains("Button #btnSignUp \"Save\"", output);
            // This is a fixed screen index, so adding or removing a step above shifts which screen
            // it checks.
            Assert.Contains("TextView #txtView_username \"Anna\"", Phone.Screens(output)[11]);
            Assert.Contains("Spinner #citiesSpinner_account \"Balti\"", Phone.LastScreen(output));
        }

        [Fact]
        public void AnAddedAddressIsListedAndDeletedThroughTheDialog()
        {
            SignUp();

            var output = Phone.RunWith(Data, "tap Account", "tap My addresses", "tap fab", "type address_name Home",
                "type address_street Main St", "type address_house 5", "type address_apartment 12", "type address_phone 069000111",
                "tap btn_save_address", "tap btn_delete", "tap OK");

            Assert.Contains("TextView #title \"Home\"", output);
            Assert.Contains("TextView #line1 \"Main St, 5, apt. 12\"", output);
            Assert.Contains("[dialog] Delete?", output);
            Assert.Contains("TextView #tv_emptyText \"No addresses yet\"", Phone.LastScreen(output));
            // With no "#title" row on the last screen, the only address was removed rather than
            // just the empty text being added.
            Assert.DoesNotContain("#title", Phone.LastScreen(output));
        }

        [Fact]
        public void CombiningPhoneAndCardShowsTheSavedToast()
        {
            SignUp();

            var output = Phone.RunWith(Data, "tap Account", "type edit_discount_card 5000", "tap adbtn_apply");

            Assert.Contains("toast: Saved", Phone.LastScreen(output));
        }
    }
}
