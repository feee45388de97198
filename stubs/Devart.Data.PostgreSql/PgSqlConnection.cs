// Replacement for the PostgreSQL ADO.NET provider that ObvaNex was written against, handing the work
// to Npgsql: the connection is an NpgsqlConnection. GetSchema answers the collections ObvaNex reads
// ("tables", "columns", "indexes", "foreignkeys") from the server's catalog, under the column names the
// callers read.

using System;
using System.Data;
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;

namespace Devart.Data.PostgreSql
{
	public class PgSqlConnection : DbConnection
	{
		// restriction 0 is the schema (null: the connection's current schema), restriction 1 the table
		private const string SQL_SCHEMA = "n.nspname = coalesce( @schema, current_schema() )";

		private const string SQL_TABLES =
			"select c.relname as name " +
			"from pg_catalog.pg_class c join pg_catalog.pg_namespace n on n.oid = c.relnamespace " +
			"where c.relkind in ( 'r', 'p' ) and " + SQL_SCHEMA + " and ( @table is null or c.relname = @table ) " +
			"order by c.relname";

		private const string SQL_COLUMNS =
			"select a.attname as name, t.typname as typename, " +
			"case when t.typname in ( 'varchar', 'bpchar' ) and a.atttypmod > 4 then a.atttypmod - 4 " +
			"when t.typlen > 0 then t.typlen else 0 end as length, " +
			"not a.attnotnull as nullable, pg_catalog.pg_get_expr( d.adbin, d.adrelid ) as defaultvalue " +
			"from pg_catalog.pg_attribute a join pg_catalog.pg_class c on c.oid = a.attrelid " +
			"join pg_catalog.pg_namespace n on n.oid = c.relnamespace join pg_catalog.pg_type t on t.oid = a.atttypid " +
			"left join pg_catalog.pg_attrdef d on d.adrelid = a.attrelid and d.adnum = a.attnum " +
			"where a.attnum > 0 and not a.attisdropped and c.relkind in ( 'r', 'p', 'v', 'm', 'f' ) and " + SQL_SCHEMA + " " +
			"and ( @table is null or c.relname = @table ) " +
			"order by c.relname, a.attnum";

		private const string SQL_INDEXES =
			"select ci.relname as indexname, i.indisunique as isunique, i.indisprimary as isprimary " +
			"from pg_catalog.pg_index i join pg_catalog.pg_class ci on ci.oid = i.indexrelid " +
			"join pg_catalog.pg_class ct on ct.oid = i.indrelid join pg_catalog.pg_namespace n on n.oid = ct.relnamespace " +
			"where " + SQL_SCHEMA + " and ( @table is null or ct.relname = @table ) " +
			"order by ct.relname, ci.relname";

		private const string SQL_FOREIGNKEYS =
			"select c.conname as name, t.relname as \"table\", c.conkey::text as columnindexes, " +
			"r.relname as referencedtable, c.confkey::text as foreigncolumnindexes, " +
			"c.confdeltype::text as deleteactioncode " +
			"from pg_catalog.pg_constraint c join pg_catalog.pg_class t on t.oid = c.conrelid " +
			"join pg_catalog.pg_namespace n on n.oid = t.relnamespace join pg_catalog.pg_class r on r.oid = c.confrelid " +
			"where c.contype = 'f' and " + SQL_SCHEMA + " and ( @table is null or t.relname = @table ) " +
			"order by t.relname, c.conname";

		private readonly NpgsqlConnection m_connection;

		public PgSqlConnection( string connectionString )
		{
			m_connection = new NpgsqlConnection( connectionString );
		}

		internal NpgsqlConnection Inner
		{
			get
			{
				return m_connection;
			}
		}

		public static void ClearAllPools()
		{
			NpgsqlConnection.ClearAllPools();
		}

		public override string ConnectionString
		{
			get
			{
				return m_connection.ConnectionString;
			}
			set
			{
				m_connection.ConnectionString = value;
			}
		}
		public override string Database
		{
			get
			{
				return m_connection.Database;
			}
		}
		public override string DataSource
		{
			get
			{
				return m_connection.DataSource;
			}
		}
		public override string ServerVersion
		{
			get
			{
				return m_connection.ServerVersion;
			}
		}
		public override ConnectionState State
		{
			get
			{
				return m_connection.State;
			}
		}
		public override void Open()
		{
			PgSqlException.Guard( () => m_connection.Open() );
		}
		public override void Close()
		{
			m_connection.Close();
		}
		public override void ChangeDatabase( string databaseName )
		{
			PgSqlException.Guard( () => m_connection.ChangeDatabase( databaseName ) );
		}
		protected override DbTransaction BeginDbTransaction( IsolationLevel isolationLevel )
		{
			return PgSqlException.Guard( () => m_connection.BeginTransaction( isolationLevel ) );
		}
		protected override DbCommand CreateDbCommand()
		{
			return new PgSqlCommand( "", this );
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				m_connection.Dispose();
			}
			base.Dispose( disposing );
		}

		public override DataTable GetSchema( string collectionName )
		{
			return GetSchema( collectionName, null );
		}
		public override DataTable GetSchema( string collectionName, string[] restrictionValues )
		{
			string sql;
			switch( ( collectionName ?? "" ).ToLowerInvariant() )
			{
				case "tables":
					sql = SQL_TABLES;
					break;
				case "columns":
					sql = SQL_COLUMNS;
					break;
				case "indexes":
					sql = SQL_INDEXES;
					break;
				case "foreignkeys":
					sql = SQL_FOREIGNKEYS;
					break;
				// Any other collection name throws NotSupportedException in this stub, while the
				// provider's own GetSchema also serves further collections such as Databases or
				// Procedures.
				default:
					throw new NotSupportedException( "GetSchema: no collection " + collectionName );
			}

			using( NpgsqlCommand cmd = new NpgsqlCommand( sql, m_connection ) )
			{
				cmd.Parameters.Add( new NpgsqlParameter( "schema", NpgsqlDbType.Text ) { Value = Restriction( restrictionValues, 0 ) } );
				cmd.Parameters.Add( new NpgsqlParameter( "table", NpgsqlDbType.Text ) { Value = Restriction( restrictionValues, 1 ) } );
				DataTable result = new DataTable( collectionName );
				PgSqlException.Guard( () =>
				{
					using( NpgsqlDataReader reader = cmd.ExecuteReader() )
					{
						result.Load( reader );
					}
				} );
				return result;
			}
		}
		private static object Restriction( string[] restrictionValues, int index )
		{
			if( restrictionValues == null || restrictionValues.Length <= index || string.IsNullOrEmpty( restrictionValues[ index ] ) )
			{
				return DBNull.Value;
			}
			return restrictionValues[ index ];
		}
	}
}
