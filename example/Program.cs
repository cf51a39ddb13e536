// Plays Android's part: creates the application and the main activity as Android does and starts the activity,
// then prints what the app loaded and uses its availability texts and its Facebook sign-in.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Autofac;
using Belberel.Social.Abstractions.Data;
using Belberel.Social.XF.Controls;
using BradeNor.App.XF.Droid;
using Dordenor.Video.Contracts.Messages;
using DordenorGo.Sdk.Abstractions.Contracts;
using DordenorGo.Sdk.Abstractions.Models;
using DordenorGo.Sdk.Abstractions.Services;
using DordenorGo.Sdk.Portable.Services;
using Xamarin.Facebook.Login;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

var application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
application.OnCreate();
Console.WriteLine($"CastAppId: {application.CastAppId}");

var activity = new MainActivity();
activity.PerformCreate(null);
var app = (BradeNorApp)Xamarin.Forms.Application.Current;
Console.WriteLine($"Main page before start: {app.MainPage.GetType().Name}");
Console.WriteLine($"Tab layout: {(FormsAppCompatActivity.TabLayoutResource == Resource.Layout.Tabs ? "phone (Tabs)" : "tablet (TabsTabletLayout)")}");
// FormsAppCompatActivity.OnStart hands the start on through SendStart to the application that
// LoadApplication stored; if no application was loaded, nothing is sent.
activity.PerformStart();
// AppLoaded completes only when RaiseAppLoadedAsync runs; if the app never calls it, this await
// never returns.
await app.AppLoaded;
Console.WriteLine($"Main page after start: {app.MainPage.GetType().Name} \"{app.MainPage.Title}\"");

// Resolve throws if none of the startup modules that built the container registered IDeviceConfig.
var deviceConfig = app.Container.Resolve<IDeviceConfig>();
Console.WriteLine($"IDeviceConfig: {deviceConfig.GetType().Name}, ShowCMSPagesHowToWatch = {deviceConfig.ShowCMSPagesHowToWatch}");
var resources = app.Resources;
// The indexer also searches merged dictionaries and throws for a key found nowhere; a double such
// as 24.0 prints as 24.
foreach (var key in new[] { "ColorSecondary", "ColorTertiary", "ColorTertiaryContrastDisabled", "ColorFavouriteButtonOnAssetCell",
             "ColorTextDisabled", "AppLogoHeight", "LoginPageAppLogoMargin" })
    Console.WriteLine($"{key}: {Show(resources[key])}");
var labelSubHeader = (Style)resources["LabelSubHeader"];
// Single throws unless the style's own setters, not those of a BasedOn style, hold exactly one
// TextColor setter.
Console.WriteLine($"LabelSubHeader TextColor: {Show(labelSubHeader.Setters.Single(setter => setter.Property == Label.TextColorProperty).Value)}");

// The products added below reach the availability service only if the container gives it this same
// instance.
var productsApi = (BelberelTransactionApiService)app.Container.Resolve<IBelberelTransactionApiService>();
// 2880 rights minutes are 48 hours, against a running time of 120 minutes.
productsApi.Products.Add(new ProductV2 { Codename = "premiere-48h", RightsDurationMinutes = 2880, DurationMinutes = 120 });
productsApi.Products.Add(new ProductV2 { Codename = "rental", DurationMinutes = 120 });
var rights = new CheckContentRightsResponse { AvailableTo = new DateTime(2026, 12, 21, 12, 0, 0, DateTimeKind.Utc) };
foreach (var codename in new[] { "premiere-48h", "rental" })
{
    // Each codename gets a new lifetime scope, disposed at the end of its pass, so services scoped
    // to it are not shared between passes.
    using var scope = app.Container.BeginLifetimeScope();
    var availability = scope.Resolve<IAvailabilityDescriptionService>();
    Console.WriteLine($"Available to ({codename}): {await availability.GetAvailabilityToDescription(rights, "dd.MM.yyyy", new List<string> { codename })}");
    if (codename == "rental")
        Console.WriteLine($"Available from: \"{await availability.GetAvailabilityFromDescription(rights, "dd.MM.yyyy", new List<string> { codename })}\"");
}

var button = new FacebookLoginButton
{
    Permissions = new List<string> { "public_profile", "email" },
    OnSuccessCommand = new Command<SocialDataContainer>(data => Console.WriteLine($"OnSuccessCommand: {Show(data)}")),
    OnErrorCommand = new Command<SocialDataContainer>(data => Console.WriteLine($"OnErrorCommand: {Show(data)}")),
    OnCancelCommand = new Command(() => Console.WriteLine("OnCancelCommand: the sign-in was cancelled"))
};
_ = new ContentPage { Content = button };
// The renderer type is the one Forms.Init registered for the button's type through
// ExportRendererAttribute; the cast throws unless that type derives from ButtonRenderer.
var renderer = (ButtonRenderer)Platform.CreateRendererWithContext(button, activity);
renderer.Control.PerformClick();
// LogInWithReadPermissions joins the permissions with commas, so the two set above read
// public_profile,email; if no request was started, Intent is null and this throws.
Console.WriteLine($"Facebook sign-in asks for: {activity.StartedForResult.Intent.GetStringExtra(LoginManager.ExtraPermissions)}");
activity.DispatchActivityResult(activity.StartedForResult.RequestCode, Result.Ok,
    new Intent().PutExtra(LoginManager.ExtraAccessToken, "EAAB-example-token"));
renderer.Control.PerformClick();
// With null data there is no error extra, and Canceled is not Ok, so the callback manager calls
// OnCancel.
activity.DispatchActivityResult(activity.StartedForResult.RequestCode, Result.Canceled, null);

// A Color prints as ToHex's #AARRGGBB; a null value falls to the default branch and throws there.
static string Show(object value) => value switch
{
    Color color => color.ToHex(),
    Thickness thickness => $"{thickness.Left},{thickness.Top},{thickness.Right},{thickness.Bottom}",
    SocialDataContainer data => $"IsSuccess={data.IsSuccess}, {string.Join(", ", data.Data.Select(pair => $"{pair.Key}={pair.Value}"))}, Message={data.Message}",
    _ => value.ToString()
};
