// Stand-in for Mono.Android's Android.Widget.Button: the native button behind a ButtonRenderer; a tap is PerformClick.
using System;
using Android.Content;

namespace Android.Widget
{
    public class Button
    {
        public Button(Context context)
        {
        }

        public event EventHandler Click;

        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }
}
