// Stand-in for Mono.Android's Android.App: Application and Activity with the lifecycle calls that Android makes
// (public Perform*/Dispatch* methods for the host that plays Android's part), and the manifest attributes.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    public class Application : Context
    {
        public Application(IntPtr javaReference, JniHandleOwnership transfer)
        {
        }

        public virtual void OnCreate()
        {
        }

        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
        }
    }

    public class Activity : Context
    {
        public int ThemeResId { get; private set; }

        public ScreenOrientation RequestedOrientation { get; set; }

        /// <summary>
        /// The last activity started for a result, which the host answers through DispatchActivityResult.
        /// </summary>
        public (Intent Intent, int RequestCode) StartedForResult { get; private set; }

        /// <summary>
        /// Android applies the theme to the activity; this stub only records the id.
        /// </summary>
        public void SetTheme(int resid) => ThemeResId = resid;

        /// <summary>
        /// Unlike Android, which launches the intent's activity, this starts nothing; each call
        /// overwrites the request recorded before.
        /// </summary>
        public void StartActivityForResult(Intent intent, int requestCode) => StartedForResult = (intent, requestCode);

        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        public void PerformStart() => OnStart();

        public void DispatchActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Name { get; set; }
        public bool MainLauncher { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public bool ResizeableActivity { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }
}
