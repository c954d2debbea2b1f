// Stand-in for HOTween (namespaces Holoville.HOTween and Holoville.HOTween.Core). The game's files
// import both namespaces but call none of their members, so each namespace holds one empty class.
namespace Holoville.HOTween
{
	public static class HOTween { }
}

namespace Holoville.HOTween.Core
{
	public class Tweener { }
}
