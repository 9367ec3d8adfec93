// Stand-in for Unity's UnityEngine.SocialPlatforms: the namespace only, as the game names it in a using.
namespace UnityEngine.SocialPlatforms
{
    internal static class Bos { }
}
