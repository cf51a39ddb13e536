/*
 * Renders the Forms Facebook button on Android by pointing its Command at the SDK login manager.
 * It also registers a callback on the current activity's callback manager, which routes login
 * results back to the button's commands. On each element change the previous registration is
 * dropped first, and the manager is fetched once and then reused.
 */
using Android.Content;
using Belberel.Social.Facebook.Droid.Infrastructure;
using Belberel.Social.Facebook.XF.Droid.Infrastructure;
using Belberel.Social.XF.Controls;
using Xamarin.Essentials;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Button = Xamarin.Forms.Button;

[assembly: ExportRenderer(typeof(FacebookLoginButton), typeof(Belberel.Social.Facebook.XF.Droid.Renderers.FacebookLoginButtonRenderer))]

namespace Belberel.Social.Facebook.XF.Droid.Renderers
{
    public class FacebookLoginButtonRenderer : ButtonRenderer
    {
        LoginManager loginManager;

        public FacebookLoginButtonRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);

            var callerActivity = Xamarin.Essentials.Platform.CurrentActivity as IFacebookActivity;
            // Unregistering runs before any early return so a detached or replaced element stops
            // getting results; both this and registration need the current activity to implement
            // IFacebookActivity.
            if (loginManager != null && callerActivity != null)
            {
                loginManager.UnregisterCallback(callerActivity.CallbackManager);
            }

            if (Control == null || e.NewElement == null)
                return;

            if (loginManager == null)
            {
                loginManager = LoginManager.Instance;
                // Login tries the native Facebook app first and falls back otherwise.
                loginManager.SetLoginBehavior(LoginBehavior.NativeWithFallback);
            }

            var facebookLoginButtonView = e.NewElement as FacebookLoginButton;
            if (facebookLoginButtonView != null)
                facebookLoginButtonView.Command = new Command(() => Login(facebookLoginButtonView));

            if (callerActivity != null)
                loginManager.RegisterCallback(callerActivity.CallbackManager, new BelberelFacebookCallback(facebookLoginButtonView));
        }

        void Login(FacebookLoginButton facebookLoginButton)
        {
            if (loginManager == null)
            {
                return;
            }
            // Requests the read permissions listed on the button; a null manager means no element
            // was ever attached.
            loginManager.LogInWithReadPermissions(Xamarin.Essentials.Platform.CurrentActivity, facebookLoginButton.Permissions);
        }
    }
}
