// Stand-in for Xamarin.Essentials.Platform: Init records the activity that is in front.
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }

        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;
    }
}
