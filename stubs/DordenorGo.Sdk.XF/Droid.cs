// Stand-in for the maker's Android SDK (DordenorGo.Sdk.XF.Droid, DordenorGo.Sdk.Lib.Droid) and Android social
// library (Belberel.Social.Facebook.Droid): the application and activity bases and the interfaces they expose.
using System;
using System.Globalization;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Xamarin.Facebook;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace DordenorGo.Sdk.XF.Droid
{
    public class DordenorGoSdkXfDroidApp : Android.App.Application
    {
        public DordenorGoSdkXfDroidApp(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public class IgoMainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
        }

        protected void SetPhoneTabletOrientation() =>
            RequestedOrientation = Device.Idiom == TargetIdiom.Phone ? ScreenOrientation.Portrait : ScreenOrientation.Unspecified;

        /// <summary>Every thread of the app formats in the device's language, as the main thread does.</summary>
        protected void SetLocale() =>
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture;
    }
}

namespace DordenorGo.Sdk.XF.Droid.Helpers
{
    public interface IChromecastApp
    {
        string CastAppId { get; }
    }
}

namespace DordenorGo.Sdk.Lib.Droid.Infrastructure
{
    /// <summary>Marks the activity that the SDK's analytics follow.</summary>
    public interface IAnalyticsActivity
    {
    }
}

namespace Belberel.Social.Facebook.Droid.Infrastructure
{
    public interface IFacebookActivity
    {
        ICallbackManager CallbackManager { get; }
    }
}
