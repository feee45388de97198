// Plain stand-in for the ElevateDB engine's ADO.NET provider: it keeps no data and records the SQL it is handed.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;

namespace Elevate.ElevateDB.Data
{
	/// <summary>
	/// Opens and closes without an engine. A Local connection needs its ConfigPath folder (and makes an empty
	/// EDBConfig.EDBCfg there when missing), a Remote one a Host or Address; nothing else is checked.
	/// </summary>
	public class EDBConnection : DbConnection
	{
		/// <summary>
		/// Test seam: rows GetSchema returns for a collection (key: collection name, any case). A restriction
		/// keeps the rows whose TableName, ViewName or Name column (the first present) equals it. A collection
		/// not registered gives an empty table.
		/// </summary>
		public static readonly Dictionary<string, DataTable> SchemaRows = new Dictionary<string, DataTable>( StringComparer.OrdinalIgnoreCase );

		private string m_connectionString = "";
		private ConnectionState m_state = ConnectionState.Closed;

		public EDBConnection( string connectionString )
		{
			m_connectionString = connectionString ?? "";
		}

		public override string ConnectionString { get { return m_connectionString; } set { m_connectionString = value ?? ""; } }
		public override string Database { get { return GetValue( "Database" ); } }
		public override string DataSource { get { return GetValue( "Type" ).Equals( "Remote", StringComparison.OrdinalIgnoreCase ) ? GetValue( "Host" ) + GetValue( "Address" ) : GetValue( "ConfigPath" ); } }
		public override string ServerVersion { get { return "stand-in"; } }
		public override ConnectionState State { get { return m_state; } }

		public override void Open()
		{
			if( m_state == ConnectionState.Open )
			{
				return;
			}
			string type = GetValue( "Type" );
			if( type.Equals( "Remote", StringComparison.OrdinalIgnoreCase ) )
			{
				if( GetValue( "Host" ) == "" && GetValue( "Address" ) == "" )
				{
					throw new EDBException( 1100, "ElevateDB Error #1100 A connection to the server could not be established (no Host or Address given)" );
				}
			}
			else if( type == "" || type.Equals( "Local", StringComparison.OrdinalIgnoreCase ) )
			{
				string path = GetValue( "ConfigPath" );
				if( path == "" || !Directory.Exists( path ) )
				{
					throw new EDBException( 1100, "ElevateDB Error #1100 The configuration folder '" + path + "' does not exist or cannot be accessed" );
				}
				// Like the engine, a local session makes the configuration file in its folder when there is none.
				if( !File.Exists( Path.Combine( path, "EDBConfig.EDBCfg" ) ) )
				{
					File.WriteAllBytes( Path.Combine( path, "EDBConfig.EDBCfg" ), new byte[ 0 ] );
				}
			}
			else
			{
				throw new EDBException( 1100, "ElevateDB Error #1100 Unknown connection type '" + type + "'" );
			}
			m_state = ConnectionState.Open;
		}

		public override void Close()
		{
			m_state = ConnectionState.Closed;
		}

		public override DataTable GetSchema( string collectionName )
		{
			return GetSchema( collectionName, null );
		}

		public override DataTable GetSchema( string collectionName, string[] restrictionValues )
		{
			DataTable result = EmptySchema( collectionName );
			DataTable registered;
			lock( SchemaRows )
			{
				if( !SchemaRows.TryGetValue( collectionName, out registered ) || registered == null )
				{
					return result;
				}
				registered = registered.Copy();
			}
			string restriction = ( restrictionValues != null && restrictionValues.Length > 0 ) ? restrictionValues[ 0 ] : null;
			if( restriction == null )
			{
				return registered;
			}
			DataColumn col = registered.Columns[ "TableName" ] ?? registered.Columns[ "ViewName" ] ?? registered.Columns[ "Name" ];
			for( int i = registered.Rows.Count - 1; i >= 0; i-- )
			{
				if( col == null || !string.Equals( Convert.ToString( registered.Rows[ i ][ col ] ), restriction, StringComparison.OrdinalIgnoreCase ) )
				{
					registered.Rows.RemoveAt( i );
				}
			}
			registered.AcceptChanges();
			return registered;
		}

		/// <summary>The columns cDB_EDB reads from each collection, no rows.</summary>
		private static DataTable EmptySchema( string collectionName )
		{
			DataTable t = new DataTable( collectionName );
			switch( ( collectionName ?? "" ).ToLowerInvariant() )
			{
				case "tables":
					t.Columns.Add( "Name", typeof( string ) );
					break;
				case "views":
					t.Columns.Add( "Name", typeof( string ) );
					t.Columns.Add( "Definition", typeof( string ) );
					break;
				case "tablecolumns":
					t.Columns.Add( "TableName", typeof( string ) );
					t.Columns.Add( "Name", typeof( string ) );
					t.Columns.Add( "Type", typeof( string ) );
					t.Columns.Add( "Length", typeof( int ) );
					t.Columns.Add( "Nullable", typeof( bool ) );
					t.Columns.Add( "DefaultExpr", typeof( string ) );
					break;
				case "viewcolumns":
					t.Columns.Add( "ViewName", typeof( string ) );
					t.Columns.Add( "Name", typeof( string ) );
					t.Columns.Add( "Type", typeof( string ) );
					t.Columns.Add( "Length", typeof( int ) );
					break;
				case "indexes":
					t.Columns.Add( "TableName", typeof( string ) );
					t.Columns.Add( "Name", typeof( string ) );
					t.Columns.Add( "Type", typeof( string ) );
					break;
				default:
					throw new ArgumentException( "The schema collection '" + collectionName + "' is not supported by the ElevateDB stand-in" );
			}
			return t;
		}

		protected override DbTransaction BeginDbTransaction( IsolationLevel isolationLevel )
		{
			throw new NotSupportedException( "The ElevateDB stand-in has no transactions" );
		}

		public override void ChangeDatabase( string databaseName )
		{
			throw new NotSupportedException( "The ElevateDB stand-in cannot change database" );
		}

		protected override DbCommand CreateDbCommand()
		{
			return new EDBCommand( "", this );
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				Close();
			}
			base.Dispose( disposing );
		}

		private string GetValue( string key )
		{
			DbConnectionStringBuilder b = new DbConnectionStringBuilder();
			b.ConnectionString = m_connectionString;
			object v;
			return b.TryGetValue( key, out v ) && v != null ? v.ToString() : "";
		}
	}
}
