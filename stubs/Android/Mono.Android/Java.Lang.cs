// Stand-in for Mono.Android's Java.Lang.Object: the base of every Java-bound object; no Java VM runs here.
namespace Java.Lang
{
    public class Object
    {
    }
}
