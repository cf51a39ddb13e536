// Stand-in for the Facebook sign-in SDK (Xamarin.Facebook), a service that is not rebuilt here: a login starts an
// activity for a result with the read permissions; whoever answers it (the host) puts the access token or the error
// into the result's data, and the callback manager hands that result to the registered callback.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Xamarin.Facebook
{
    public interface IFacebookCallback
    {
        void OnCancel();
        void OnError(FacebookException error);
        void OnSuccess(Java.Lang.Object result);
    }

    public interface ICallbackManager
    {
        bool OnActivityResult(int requestCode, int resultCode, Intent data);
    }

    public static class CallbackManagerFactory
    {
        public static ICallbackManager Create() => new CallbackManager();
    }

    class CallbackManager : ICallbackManager
    {
        internal readonly Dictionary<int, IFacebookCallback> Callbacks = new();

        public bool OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            if (!Callbacks.TryGetValue(requestCode, out var callback))
                return false;
            if (data?.GetStringExtra(Login.LoginManager.ExtraError) is string error)
                callback.OnError(new FacebookException(error));
            else if (resultCode == (int)Result.Ok)
                callback.OnSuccess(new Login.LoginResult(new AccessToken(data?.GetStringExtra(Login.LoginManager.ExtraAccessToken))));
            else
                callback.OnCancel();
            return true;
        }
    }

    public class FacebookException : Exception
    {
        public FacebookException(string message) : base(message)
        {
        }
    }

    public class AccessToken : Java.Lang.Object
    {
        public AccessToken(string token)
        {
            Token = token;
        }

        public string Token { get; }
    }
}

namespace Xamarin.Facebook.Login
{
    public enum LoginBehavior
    {
        NativeWithFallback
    }

    public class LoginResult : Java.Lang.Object
    {
        public LoginResult(AccessToken accessToken)
        {
            AccessToken = accessToken;
        }

        public AccessToken AccessToken { get; }
    }

    public class LoginManager
    {
        /// <summary>The request code of a login and the data keys of its request and result.</summary>
        public const int RequestCode = 0xface;
        public const string ExtraPermissions = "permissions";
        public const string ExtraAccessToken = "access_token";
        public const string ExtraError = "error";

        public static LoginManager Instance { get; } = new LoginManager();

        public LoginBehavior LoginBehavior { get; private set; }

        public void SetLoginBehavior(LoginBehavior loginBehavior) => LoginBehavior = loginBehavior;

        public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback) =>
            ((CallbackManager)callbackManager).Callbacks[RequestCode] = callback;

        public void UnregisterCallback(ICallbackManager callbackManager) =>
            ((CallbackManager)callbackManager).Callbacks.Remove(RequestCode);

        public void LogInWithReadPermissions(Activity activity, ICollection<string> permissions) =>
            activity.StartActivityForResult(new Intent().PutExtra(ExtraPermissions, string.Join(",", permissions)), RequestCode);
    }
}
