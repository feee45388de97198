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

		private bool m_unicode = true;

		public string UserId
		{
			get
			{
				return GetString( "Username" );
			}
			set
			{
				this[ "Username" ] = value;
			}
		}
		public string Password
		{
			get
			{
				return GetString( "Password" );
			}
			set
			{
				this[ "Password" ] = value;
			}
		}
		public string Host
		{
			get
			{
				return GetString( "Host" );
			}
			set
			{
				this[ "Host" ] = value;
			}
		}
		public int Port
		{
			get
			{
				return Convert.ToInt32( GetValue( "Port", 5432 ) );
			}
			set
			{
				this[ "Port" ] = value;
			}
		}
		public string Database
		{
			get
			{
				return GetString( "Database" );
			}
			set
			{
				this[ "Database" ] = value;
			}
		}
		// Npgsql always talks UTF-8 to the server, so the flag is only kept
		public bool Unicode
		{
			get
			{
				return m_unicode;
			}
			set
			{
				m_unicode = value;
			}
		}
		public string Schema
		{
			get
			{
				return GetString( "Search Path" );
			}
			set
			{
				this[ "Search Path" ] = value;
			}
		}
		public bool Pooling
		{
			get
			{
				return Convert.ToBoolean( GetValue( "Pooling", true ) );
			}
			set
			{
				this[ "Pooling" ] = value;
			}
		}
		public int ConnectionTimeout
		{
			get
			{
				return Convert.ToInt32( GetValue( "Timeout", 15 ) );
			}
			set
			{
				this[ "Timeout" ] = Math.Max( 0, Math.Min( value, MAX_TIMEOUT ) );
			}
		}

		private object GetValue( string keyword, object defaultValue )
		{
			object value;
			return TryGetValue( keyword, out value ) ? value : defaultValue;
		}
		private string GetString( string keyword )
		{
			return Convert.ToString( GetValue( keyword, "" ) );
		}
	}
}
