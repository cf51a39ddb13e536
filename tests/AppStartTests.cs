/*
 * Starts the app the way Android would, through StartedApp, and checks the start-up in two steps.
 * Creating the application and main activity must apply the theme, layouts, portrait orientation
 * and a loading page while AppLoaded stays pending. Starting the activity must then finish the
 * load, with the app's own settings and device config in the container. The last two tests check
 * the brand colours in the loaded resources, and that overriding a base colour key carries through
 * to keys derived from it, read from IgoColorsHelper's static CurrentColorsDictionary.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.Content.PM;
using Autofac;
using BradeNor.Portable;
using BradeNor.Portable.Services.Implementations;
using BradeNor.XF.Pages;
using DordenorGo.Sdk.Abstractions.Data;
using DordenorGo.Sdk.Abstractions.Models;
using DordenorGo.Sdk.XF.Controls;
using DordenorGo.Sdk.XF.Helpers;
using DordenorGo.Sdk.XF.Resources.Colors;
using BradeNor.XF.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace BradeNor.Tests
{
    public class AppStartTests
    {
        [Fact]
        public async Task StartThroughMainApplicationAndMainActivityConfiguresAndStartsTheEngine()
        {
            // Resetting the idiom stops a value left by an earlier test from satisfying the
            // Portrait check below.
            Device.SetIdiom(TargetIdiom.Unsupported); // as in a new process, before Forms.Init has run
            var (application, activity, app) = StartedApp.Create();
            Assert.Equal(new BradeNorAppSettings().CastAppId, application.CastAppId);
            Assert.Equal(BradeNor.App.XF.Droid.Resource.Style.MainTheme, activity.ThemeResId);
            Assert.Equal(BradeNor.App.XF.Droid.Resource.Layout.Tabs, FormsAppCompatActivity.TabLayoutResource);
            Assert.Equal(BradeNor.App.XF.Droid.Resource.Layout.Toolbar, FormsAppCompatActivity.ToolbarResource);
            Assert.Equal(ScreenOrientation.Portrait, activity.RequestedOrientation);
            // Creation alone must leave the loading page up with AppLoaded still pending; the load
            // is expected to end only after PerformStart, the order StartAsync also follows.
            Assert.IsType<LoadingPage>(app.MainPage);
            Assert.False(app.AppLoaded.IsCompleted);

            activity.PerformStart();
            await app.AppLoaded;

            // Assert.IsType demands the exact type, so a page derived from ContentPage would fail
            // here even with the right title.
            Assert.Equal("Cinema Hub", Assert.IsType<ContentPage>(app.MainPage).Title);
            // Exact-type checks on what the container serves show that the app's own IDeviceConfig
            // and AppSettings registrations are the ones resolved, and that this config turns the
            // how-to-watch CMS pages on.
            var deviceConfig = Assert.IsType<BradeNorDeviceConfig>(app.Container.Resolve<IDeviceConfig>());
            Assert.True(deviceConfig.ShowCMSPagesHowToWatch);
            Assert.IsType<BradeNorAppSettings>(app.Container.Resolve<AppSettings>());
        }

        [Fact]
        public async Task LoadedAppHoldsTheBrandTheme()
        {
            var (_, app) = await StartedApp.StartAsync();
            var resources = app.Resources;
            // ColorTertiary and ColorFavouriteButtonOnAssetCell must equal the brand's secondary
            // colour exactly, so they follow ColorSecondary rather than holding values of their
            // own.
            var secondary = Color.FromHex("#FC6A2E");

            Assert.Equal(secondary, resources["ColorSecondary"]);
            Assert.Equal(secondary, resources["ColorTertiary"]);
            // MultiplyAlpha(0.38) on an opaque colour gives alpha 0.38, so disabled contrast is
            // white and disabled text is black, both at 38 percent.
            Assert.Equal(Color.White.MultiplyAlpha(0.38), resources["ColorTertiaryContrastDisabled"]);
            Assert.Equal(secondary, resources["ColorFavouriteButtonOnAssetCell"]);
            Assert.Equal(Color.Black.MultiplyAlpha(0.38), resources["ColorTextDisabled"]);
            // Assert.Equal compares against the boxed resource, so the stored value must be the
            // double 20.0; a boxed int 20 would not be equal.
            Assert.Equal(20.0, resources["AppLogoHeight"]);
            Assert.Equal(new Thickness(0), resources["LoginPageAppLogoMargin"]);

            var labelSubHeader = (Style)resources["LabelSubHeader"];
            Assert.Equal(Color.FromHex("#006B90"), labelSubHeader.Setters.Single(s => s.Property == Label.TextColorProperty).Value);
            // Implicit styles are keyed by the target type's full name; Assert.Same requires the
            // subheader's header style to be the very LabelSubHeader object, not a copy with the
            // same setters.
            var subheader = (Style)resources[typeof(SubheaderControl).FullName];
            Assert.Same(labelSubHeader, subheader.Setters.Single(s => s.Property == SubheaderControl.HeaderStyleProperty).Value);
            // The subheader icon uses the same 38 percent black as ColorTextDisabled above.
            Assert.Equal(Color.Black.MultiplyAlpha(0.38), subheader.Setters.Single(s => s.Property == SubheaderControl.IconColorProperty).Value);
        }

        [Fact]
        public void OverridingABaseKeyMovesEveryColourReferencedFromIt()
        {
            // The brand's light palette is built first; ColorAppBar, which neither override feeds,
            // keeps its brand value in the last check.
            new ColorsHelper().GetColorsDictionary(ThemeColors.LightTheme, BradeNorColors.BradeNor, BradeNorColors.BradeNorCustom);
            // The helper is built only for its effect on the static CurrentColorsDictionary, so
            // the instance is thrown away.
            _ = new IgoColorsHelper(new ColorsDictionary { { "ColorSecondary", Color.Red }, { "ColorText", Color.Blue } });

            var colors = IgoColorsHelper.CurrentColorsDictionary;
            Assert.Equal(Color.Red, colors["ColorTertiary"]);
            Assert.Equal(Color.Red, colors["ColorActiveTabIosBar"]);
            Assert.Equal(Color.Red, colors["ColorFavouriteButtonOnAssetCell"]);
            // ColorTextDisabled follows ColorText but keeps its 0.38 alpha, so the blue override
            // gives blue at 0.38, not plain blue.
            Assert.Equal(Color.Blue.MultiplyAlpha(0.38), colors["ColorTextDisabled"]);
            Assert.Equal(Color.FromHex("#001E50"), colors["ColorAppBar"]);
        }
    }
}
