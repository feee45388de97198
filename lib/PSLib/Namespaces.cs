// src/ imports these namespaces with `using` but calls nothing in them. A namespace in a
// referenced assembly is only seen when it holds a type, so each holds one small internal
// placeholder that only gives the namespace that src/ imports.

namespace PSDBLib
{
	internal static class cNamespace
	{
	}
}

namespace PSUtils
{
	internal static class cNamespace
	{
	}
}

namespace MiscFun
{
	internal static class cNamespace
	{
	}
}

namespace DBUtils
{
	internal static class cNamespace
	{
	}
}
