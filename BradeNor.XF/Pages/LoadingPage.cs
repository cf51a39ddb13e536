using Xamarin.Forms;

namespace BradeNor.XF.Pages
{
    /// <summary>
    /// First page of the app: a running activity indicator, shown until the engine has started.
    /// </summary>
    public class LoadingPage : ContentPage
    {
        public LoadingPage()
        {
            Content = new ActivityIndicator { IsRunning = true };
        }
    }
}
