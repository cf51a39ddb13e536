// Stand-in for Mono.Android's Android.OS.Bundle: the saved state that Android hands to OnCreate.
namespace Android.OS
{
    public class Bundle
    {
    }
}
