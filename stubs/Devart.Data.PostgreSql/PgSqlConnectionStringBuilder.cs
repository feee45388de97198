// Replacement for the PostgreSQL ADO.NET provider that ObvaNex was written against, handing the work
// to Npgsql. The builder keeps its values under Npgsql's own keywords, so ToString() is a connection
// string that NpgsqlConnection (and so PgSqlConnection) reads as it is.

using System;
using System.Data.Common;

namespace Devart.Data.PostgreSql
{
	public class PgSqlConnectionStringBuilder : DbConnectionStringBuilder
	{
		// Npgsql refuses a connection timeout above 1024 seconds
		private const int MAX_TIMEOUT = 1024;

		public string UserId
		{
			set
			{
				this[ "Username" ] = value;
			}
		}
		public string Password
		{
			set
			{
				this[ "Password" ] = value;
			}
		}
		public string Host
		{
			set
			{
				this[ "Host" ] = value;
			}
		}
		public int Port
		{
			set
			{
				this[ "Port" ] = value;
			}
		}
		public string Database
		{
			set
			{
				this[ "Database" ] = value;
			}
		}
		// Npgsql always talks UTF-8 to the server, so the flag is not kept
		public bool Unicode
		{
			set
			{
			}
		}
		public string Schema
		{
			set
			{
				this[ "Search Path" ] = value;
			}
		}
		public bool Pooling
		{
			set
			{
				this[ "Pooling" ] = value;
			}
		}
		public int ConnectionTimeout
		{
			set
			{
				this[ "Timeout" ] = Math.Max( 0, Math.Min( value, MAX_TIMEOUT ) );
			}
		}
	}
}
