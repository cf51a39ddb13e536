// Stand-in for Mono.Android's Android.Runtime: the handle ownership that Android's constructors take and the
// resource id update that library Resource classes call.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0
    }

    public static class ResourceIdManager
    {
        /// <summary>
        /// On a device this copies the app's resource ids into the libraries' Resource classes; here the app and
        /// its libraries are built against one Resource.Designer.cs each, so their ids already stand as they are.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
