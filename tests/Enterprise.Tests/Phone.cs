using System;
using System.IO;
using System.Linq;
using Stubs.MobileApi;
using Xunit;

// The app, the helpers and the stand-ins keep static state (current activity, cart, endpoints), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Enterprise.Tests
{
    /// <summary>
    /// Runs the app as a user does: the device runner starts it against the mobile API stand-in, plays the
    /// commands and returns every screen it printed.
    /// </summary>
    internal static class Phone
    {
        private static MobileServer _api;

        public static string Run(params string[] commands)
        {
            return RunWith(new string[0], commands);
        }

        public static string RunWith(string[] options, params string[] commands)
        {
            _api ??= MobileServer.Start(new string[0]);
            var output = new StringWriter();
            Stubs.Device.Program.Run(new[] { "--api", _api.Url }.Concat(options).ToArray(), new StringReader(string.Join("\n", commands)), output);
            return output.ToString();
        }

        /// <summary>The printed screens, one per start or command.</summary>
        public static string[] Screens(string output)
        {
            return output.Trim().Split("\n\n");
        }

        public static string LastScreen(string output)
        {
            return Screens(output).Last();
        }

        /// <summary>The commands that fill in and send the sign-up form, with a new e-mail each time.</summary>
        public static string[] SignUpForm(string password, string repeat)
        {
            return new[]
            {
                "tap Account",
                "type edittext_thai Ann",
                "type edittext_phone 069123456",
                $"type edittext_email ann.{Guid.NewGuid():N}@example.com",
                "type edittext_create_password " + password,
                "type edittext_repeat_password " + repeat,
                "tap btnSignUp"
            };
        }
    }
}
