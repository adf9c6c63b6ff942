// Stand-in for Unity's UnityScript runtime: the scripts import these namespaces and use none of
// their types. A namespace is seen from another assembly only through a type in it.
namespace Boo.Lang
{
	internal class Placeholder
	{
	}
}

namespace UnityScript.Lang
{
	internal class Placeholder
	{
	}
}
