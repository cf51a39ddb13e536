/*
 * Drives a FacebookLoginButton end to end on a started app. The button's registered renderer is
 * clicked, and the login request the activity was asked to start is checked for the requested
 * permission. The test then answers that request with a chosen result code and intent. Each of the
 * button's three commands records into one list, so each test checks that exactly one command ran
 * and what data it carried.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Belberel.Social.Abstractions.Data;
using Belberel.Social.XF.Controls;
using Xamarin.Facebook.Login;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace BradeNor.Tests
{
    public class FacebookLoginTests
    {
        /// <summary>
        /// xUnit makes a new class instance per test, so the list starts empty and Assert.Single
        /// sees only this test's sign-in.
        /// </summary>
        readonly List<(string Command, SocialDataContainer Data)> received = new();

        /// <summary>Taps a FacebookLoginButton through its registered renderer and answers the sign-in.</summary>
        async Task SignInAsync(Result result, Intent data)
        {
            var (activity, _) = await StartedApp.StartAsync();
            var button = new FacebookLoginButton
            {
                Permissions = new List<string> { "email" },
                OnSuccessCommand = new Command<SocialDataContainer>(d => received.Add(("success", d))),
                OnErrorCommand = new Command<SocialDataContainer>(d => received.Add(("error", d))),
                OnCancelCommand = new Command(() => received.Add(("cancel", null)))
            };
            _ = new ContentPage { Content = button };
            // The renderer is created with the started activity as its context, and the login
            // launched by the click below is then read back from that same activity.
            var renderer = Platform.CreateRendererWithContext(button, activity);

            ((ButtonRenderer)renderer).Control.PerformClick();
            // StartedForResult holds the intent and request code of the activity launched for a
            // result; the permissions set on the button must arrive as the login's permissions
            // extra.
            var (request, requestCode) = activity.StartedForResult;
            Assert.Equal("email", request.GetStringExtra(LoginManager.ExtraPermissions));
            // Answering with the same request code routes the result back to the login that the
            // click started.
            activity.DispatchActivityResult(requestCode, result, data);
        }

        [Fact]
        public async Task SuccessfulSignInReachesOnSuccessCommandWithTheToken()
        {
            await SignInAsync(Result.Ok, new Intent().PutExtra(LoginManager.ExtraAccessToken, "token-1"));

            var (command, data) = Assert.Single(received);
            Assert.Equal("success", command);
            Assert.True(data.IsSuccess);
            // Data must hold exactly these two entries, with the token taken from the access-token
            // extra.
            Assert.Equal(new Dictionary<string, string> { { "Service", "Facebook" }, { "FacebookToken", "token-1" } }, data.Data);
        }

        [Fact]
        public async Task FailedSignInReachesOnErrorCommandWithItsMessage()
        {
            // An error extra sends even a Result.Ok answer down the error path.
            await SignInAsync(Result.Ok, new Intent().PutExtra(LoginManager.ExtraError, "Login failed"));

            var (command, data) = Assert.Single(received);
            Assert.Equal("error", command);
            Assert.False(data.IsSuccess);
            Assert.Equal("Login failed", data.Message);
            // On error, only the Service entry is in the data, with no token.
            Assert.Equal(new Dictionary<string, string> { { "Service", "Facebook" } }, data.Data);
        }

        [Fact]
        public async Task CancelledSignInReachesOnCancelCommand()
        {
            // A cancelled result comes with no intent; the cancel command takes no parameter, so a
            // null is recorded as its data.
            await SignInAsync(Result.Canceled, null);

            Assert.Equal("cancel", Assert.Single(received).Command);
        }
    }
}
