// Plain stand-in for the ElevateDB engine's ADO.NET provider: it keeps no data and records the SQL it is handed.
using System.Data.Common;

namespace Elevate.ElevateDB.Data
{
	/// <summary>Keeps each property under its own name, so ToString gives "Name=...;Type=...;...".</summary>
	public class EDBConnectionStringBuilder : DbConnectionStringBuilder
	{
		public string Name { set { this[ "Name" ] = value; } }
		public string Description { set { this[ "Description" ] = value; } }
		public string Type { set { this[ "Type" ] = value; } }
		public string ConfigPath { set { this[ "ConfigPath" ] = value; } }
		public bool LargeFiles { set { this[ "LargeFiles" ] = value; } }
		public string UID { set { this[ "UID" ] = value; } }
		public string PWD { set { this[ "PWD" ] = value; } }
		public string Database { set { this[ "Database" ] = value; } }
		public bool ReadOnly { set { this[ "ReadOnly" ] = value; } }
		public string LogCats { set { this[ "LogCats" ] = value; } }
		public string Address { set { this[ "Address" ] = value; } }
		public string Host { set { this[ "Host" ] = value; } }
		public int Port { set { this[ "Port" ] = value; } }
		public bool Ping { set { this[ "Ping" ] = value; } }
		public int PingInterval { set { this[ "PingInterval" ] = value; } }
		public int Timeout { set { this[ "Timeout" ] = value; } }
	}
}
