// Stand-in for the Unity engine: the scripts name these namespaces in using lines but use nothing
// in them; a namespace needs one type to exist.
namespace UnityEngine.SceneManagement
{
	internal static class Unused { }
}

namespace UnityEngine.SocialPlatforms
{
	internal static class Unused { }
}
