// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: holds the loaded application and sends it
// its start when Android starts the activity.
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        Application application;

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        protected void LoadApplication(Application application)
        {
            this.application = application;
        }

        protected override void OnStart()
        {
            base.OnStart();
            application?.SendStart();
        }
    }
}
