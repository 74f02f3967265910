// Stand-in, written for this project: these namespaces exist only so the scripts' using lines compile.
namespace UnityScript.Lang
{
	public static class StandIn {}
}

namespace Boo.Lang.Runtime
{
	public static class StandIn {}
}
