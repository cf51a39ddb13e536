// Stand-in for Xamarin.Forms.Platform.Android's Forms: Init gives Xamarin.Forms its platform services, the phone
// idiom, the system resources and the renderers that the app's assemblies export, as on a device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public static class Forms
    {
        public static void SetFlags(params string[] flags) => Device.SetFlags(flags);

        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new AndroidPlatformServices();
            // The idiom is always phone here; on a device, Xamarin.Forms chooses phone or tablet
            // from the screen's smallest width.
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            // The package holds every assembly of the app; load the activity's and all that it references.
            LoadWithReferences(activity.GetType().Assembly, new HashSet<string>());
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        static void LoadWithReferences(Assembly assembly, HashSet<string> loaded)
        {
            foreach (var name in assembly.GetReferencedAssemblies())
                if (loaded.Add(name.FullName))
                    LoadWithReferences(Assembly.Load(name), loaded);
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class AndroidPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// The theme is always light here; on a device it follows the system's night mode.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            /// <summary>
            /// Here the action runs at once on the calling thread, and IsInvokeRequired is always
            /// false; on Android, Xamarin.Forms posts the action to the main looper.
            /// </summary>
            public void BeginInvokeOnMainThread(Action action) => action();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
            {
                NamedSize.Micro => 10,
                NamedSize.Medium => 17,
                NamedSize.Large => 22,
                _ => 14
            };

            public Color GetNamedColor(string name) => Color.Default;

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => { if (!callback()) timer.Dispose(); }, null, interval, interval);
            }

            public Ticker CreateTicker() => throw new NotSupportedException("No native view draws animations here.");

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException("No network here.");

            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("No app storage here.");

            public void OpenUriAction(Uri uri) => throw new NotSupportedException("No browser here.");

            public void QuitApplication() => throw new NotSupportedException("The host ends the app.");
        }
    }
}
