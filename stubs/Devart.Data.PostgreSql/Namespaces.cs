// Replacement for the PostgreSQL ADO.NET provider that ObvaNex was written against, handing the work
// to Npgsql. This file only makes the namespaces that src/cDB_PGSQL.cs imports with `using` exist.

namespace Devart.Data
{
	// placeholder: a namespace exists only while it holds a type; ObvaNex uses nothing in it
	internal static class NamespacePlaceholder
	{
	}
}

namespace Devart.Common
{
	// placeholder: a namespace exists only while it holds a type; ObvaNex uses nothing in it
	internal static class NamespacePlaceholder
	{
	}
}
