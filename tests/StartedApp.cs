using System;
using System.Threading.Tasks;
using Android.Runtime;
using BradeNor.App.XF.Droid;
using Xunit;

// The app lives in Xamarin.Forms' static state (Application.Current, Device), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BradeNor.Tests
{
    /// <summary>Plays Android's part: creates the application, then creates and starts the main activity.</summary>
    static class StartedApp
    {
        public static (MainApplication Application, MainActivity Activity, BradeNorApp App) Create()
        {
            var application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            application.OnCreate();
            var activity = new MainActivity();
            activity.PerformCreate(null);
            return (application, activity, (BradeNorApp)Xamarin.Forms.Application.Current);
        }

        public static async Task<(MainActivity Activity, BradeNorApp App)> StartAsync()
        {
            var (_, activity, app) = Create();
            activity.PerformStart();
            await app.AppLoaded;
            return (activity, app);
        }
    }
}
