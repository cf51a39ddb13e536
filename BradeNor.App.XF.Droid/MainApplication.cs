/*
 * Android Application subclass that also provides the cast app id through IChromecastApp; its
 * lifecycle overrides only call the base.
 */
using System;
using Android.App;
using Android.Runtime;
using DordenorGo.Sdk.Abstractions.Data;
using DordenorGo.Sdk.Lib.Droid.Infrastructure;
using DordenorGo.Sdk.XF.Droid;
using DordenorGo.Sdk.XF.Droid.Helpers;
using BradeNor.Portable;

namespace BradeNor.App.XF.Droid
{
    [global::Android.App.Application]
    public class MainApplication : DordenorGoSdkXfDroidApp, IChromecastApp
    {
        /// <summary>
        /// Read once from a new BradeNorAppSettings when the application object is constructed.
        /// </summary>
        public string CastAppId { get; } = new BradeNorAppSettings().CastAppId;

        /// <summary>
        /// The Xamarin.Android runtime uses this handle constructor when creating the managed
        /// instance.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transfer) :
            base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
        }

        public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
        }
    }
}
