/*
 * Turns Facebook SDK login outcomes into commands on a Forms login button. Cancel, error and
 * success each run the matching command only if one is set, and error and success pass a data
 * container tagged with the service name.
 */
using Android.OS;
using Belberel.Social.Abstractions.Data;
using Belberel.Social.XF.Controls;
using System;
using System.Collections.Generic;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Xamarin.Forms;

namespace Belberel.Social.Facebook.XF.Droid.Infrastructure
{
    public class BelberelFacebookCallback : Java.Lang.Object, IFacebookCallback
    {
        readonly FacebookLoginButton facebookLoginButton;

        public BelberelFacebookCallback(FacebookLoginButton facebookLoginButton)
        {
            this.facebookLoginButton = facebookLoginButton;
        }

        public void OnCancel()
        {
            facebookLoginButton.OnCancelCommand?.Execute(null);
        }

        public void OnError(FacebookException error)
        {
            Dictionary<string, string> data = new() {
                {"Service", "Facebook"}
            };
            // Errors report failure with the SDK's message alongside the same service tag.
            facebookLoginButton.OnErrorCommand?.Execute(new SocialDataContainer(false, data) { Message = error.Message });
        }

        public void OnSuccess(Java.Lang.Object result)
        {
            Dictionary<string, string> data = new() {
                {"Service", "Facebook"}
            };
            // Only a LoginResult carries the access token; any other result still reports success,
            // just without a FacebookToken entry.
            if (result is LoginResult facebookLoginResult)
            {
                data.Add("FacebookToken", facebookLoginResult.AccessToken.Token);
            }

            facebookLoginButton.OnSuccessCommand?.Execute(new SocialDataContainer(true, data));
        }

    }
}
