// Plain stand-in for the ElevateDB engine's ADO.NET provider: it keeps no data and records the SQL it is handed.
using System;
using System.Data.Common;
using System.Globalization;

namespace Elevate.ElevateDB.Data
{
	/// <summary>Keeps each property under its own name, so ToString gives "Name=...;Type=...;...".</summary>
	public class EDBConnectionStringBuilder : DbConnectionStringBuilder
	{
		public string Name { get { return GetString( "Name" ); } set { this[ "Name" ] = value; } }
		public string Description { get { return GetString( "Description" ); } set { this[ "Description" ] = value; } }
		public string Type { get { return GetString( "Type" ); } set { this[ "Type" ] = value; } }
		public string ConfigPath { get { return GetString( "ConfigPath" ); } set { this[ "ConfigPath" ] = value; } }
		public bool LargeFiles { get { return GetBool( "LargeFiles" ); } set { this[ "LargeFiles" ] = value; } }
		public string UID { get { return GetString( "UID" ); } set { this[ "UID" ] = value; } }
		public string PWD { get { return GetString( "PWD" ); } set { this[ "PWD" ] = value; } }
		public string Database { get { return GetString( "Database" ); } set { this[ "Database" ] = value; } }
		public bool ReadOnly { get { return GetBool( "ReadOnly" ); } set { this[ "ReadOnly" ] = value; } }
		public string LogCats { get { return GetString( "LogCats" ); } set { this[ "LogCats" ] = value; } }
		public string Address { get { return GetString( "Address" ); } set { this[ "Address" ] = value; } }
		public string Host { get { return GetString( "Host" ); } set { this[ "Host" ] = value; } }
		public int Port { get { return GetInt( "Port" ); } set { this[ "Port" ] = value; } }
		public bool Ping { get { return GetBool( "Ping" ); } set { this[ "Ping" ] = value; } }
		public int PingInterval { get { return GetInt( "PingInterval" ); } set { this[ "PingInterval" ] = value; } }
		public int Timeout { get { return GetInt( "Timeout" ); } set { this[ "Timeout" ] = value; } }

		private string GetString( string key )
		{
			object v;
			return TryGetValue( key, out v ) && v != null ? Convert.ToString( v, CultureInfo.InvariantCulture ) : "";
		}
		private bool GetBool( string key )
		{
			string s = GetString( key );
			return s != "" && Convert.ToBoolean( s, CultureInfo.InvariantCulture );
		}
		private int GetInt( string key )
		{
			string s = GetString( key );
			return s == "" ? 0 : Convert.ToInt32( s, CultureInfo.InvariantCulture );
		}
	}
}
