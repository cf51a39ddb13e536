/*
 * Xamarin.Forms application object for the Android build. It shows a loading page from
 * construction, then on start configures the engine with the app settings and the SDK, social, ads
 * and app modules, starts the app and raises the loaded event. LoadResources sets up the colors,
 * loads the theme and style built from them, then writes XAML style overrides into the application
 * resources.
 */
using System;
using DordenorGo.Sdk.Lib.Droid.AppStart;
using DordenorGo.Sdk.Portable.AppStart;
using DordenorGo.Sdk.XF;
using DordenorGo.Sdk.XF.AppStart;
using DordenorGo.Sdk.XF.Droid.AppStart;
using DordenorGo.Sdk.XF.Helpers;
using DordenorGo.Sdk.XF.Resources;
using DordenorGo.Sdk.XF.Resources.Colors;
using BradeNor.App.XF.Droid.AppStart;
using BradeNor.Portable;
using BradeNor.Portable.AppStart;
using BradeNor.XF.AppStart;
using BradeNor.XF.Pages;
using BradeNor.XF.Resources;
using Xamarin.Forms;

namespace BradeNor.App.XF.Droid
{
    public class BradeNorApp : DordenorGoSdkXfApp
    {
        public BradeNorApp()
        {
            // The loading page is what shows until OnStart has finished configuring and starting
            // the engine.
            MainPage = new LoadingPage();
        }
    
        protected override async void OnStart()
        { 
            IBootstrapXF bootstrap = new BootstrapXF(this);
            
            // All modules go to one ConfigureEngineAsync call, the shared portable and platform
            // ones before the app's own BradeNor modules.
            await bootstrap.ConfigureEngineAsync(new BradeNorAppSettings(), new DordenorGoSdkPortableModule(), 
                new DordenorGoSdkLibDroidModule(), new DordenorGoSdkXfModule(), new DordenorGoSdkXfDroidModule(),
                new Belberel.Social.Facebook.Droid.AppStart.BelberelSocialFacebookDroidModule(),
                new Belberel.Social.XF.AppStart.BelberelSocialXfModule(),
                new Belberel.Social.Facebook.XF.Droid.AppStart.BelberelSocialFacebookXfDroidModule(),
                new Dordenor.Player.Plugins.Ads.Droid.AppStart.DordenorPlayerPluginsAdsDroidModule(),
                new BradeNorPortableModule(), new BradeNorXfModule(), new BradeNorDroidModule());

            await bootstrap.StartAppAsync();
            // Raised only after StartAppAsync completes, so anything reacting to it sees a started
            // app.
            await RaiseAppLoadedAsync();
        }

        public override void LoadResources()
        {
            _ = new ColorsHelper().GetColorsDictionary(ThemeColors.LightTheme, 
                BradeNorColors.BradeNor, BradeNorColors.BradeNorCustom);

            // The instance is discarded, so only its construction matters; it has to run before
            // the static CurrentColorsDictionary is read on the next line.
            _ = new IgoColorsHelper(BradeNorColors.BradeNor);
            
            var appTheme = new AppTheme(IgoColorsHelper.CurrentColorsDictionary);
            LoadResourcesInternal(
                appTheme,
                new BradeNorStyle(appTheme));
            
            // These are applied after LoadResourcesInternal and assigned by key, so an override
            // replaces any resource already stored under the same key.
            foreach (var (key, val) in new XamlStyleOverrides())
                Application.Current.Resources[key] = val;
        }
    }
}
