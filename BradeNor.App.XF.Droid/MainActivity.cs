/*
 * Android launcher activity that hosts the Forms application. OnCreate sets the theme and toolbar,
 * creates the Facebook callback manager, initializes Forms with two experimental flags, picks a
 * tab layout by device idiom, applies orientation and locale, and finally loads BradeNorApp.
 * Activity results go to the base first, then to the callback manager.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using DordenorGo.Sdk.Lib.Droid.Infrastructure;
using DordenorGo.Sdk.XF.Droid;
using Belberel.Social.Facebook.Droid.Infrastructure;
using Xamarin.Facebook;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace BradeNor.App.XF.Droid
{
    /// <summary>
    /// SingleTask keeps one instance, so a pl.bradenor link opened while the app runs reaches the
    /// existing activity instead of starting a new one.
    /// </summary>
    [Activity(Name="pl.bradenor.MainActvitiy",
        MainLauncher = true,
        LaunchMode = LaunchMode.SingleTask,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        ResizeableActivity = false)]
    [IntentFilter(new[]{ Android.Content.Intent.ActionView}, DataScheme = "pl.bradenor", DataHost = "*", 
        Categories = new[] {Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable})]
    public class MainActivity : IgoMainActivity, IAnalyticsActivity, IFacebookActivity
    {
        // Null until OnCreate assigns it, which the null-conditional call in OnActivityResult
        // tolerates.
        public ICallbackManager CallbackManager { get; private set; }

        protected override void OnCreate(Bundle bundle)
        {
            // Theme and toolbar resource are set before base.OnCreate so they are in place when
            // the base activity sets up its views.
            SetTheme(Resource.Style.MainTheme);
            ToolbarResource = Resource.Layout.Toolbar;

            // Created before base.OnCreate, so it already exists during the base setup.
            CallbackManager = CallbackManagerFactory.Create();
            base.OnCreate(bundle);
            
            // Flags have to be set before Forms.Init to take effect.
            Forms.SetFlags("Expander_Experimental", "Brush_Experimental");
            Forms.Init(this, bundle);
            // Forms.Init sets Device.Idiom, so the phone or tablet tab layout is chosen after it.
            TabLayoutResource = Device.Idiom == TargetIdiom.Phone ? Resource.Layout.Tabs : Resource.Layout.TabsTabletLayout;

            SetPhoneTabletOrientation();
            SetLocale();
            
            // Loaded last, after orientation and locale are applied.
            LoadApplication(new BradeNorApp());
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Convert.ToInt32 turns the Result enum into its raw int, e.g. Ok becomes -1 and
            // Canceled 0.
            CallbackManager?.OnActivityResult(requestCode, Convert.ToInt32(resultCode), data);
        }
    }
}
