// Replacement for the PostgreSQL ADO.NET provider that ObvaNex was written against, handing the work
// to Npgsql. DbCommandBuilder writes the INSERT, UPDATE and DELETE for each row from the schema table
// that Npgsql's reader gives for the select (base table, base columns); this class only keys them on
// KeyFields, quotes identifiers when Quoted is set and names parameters :p1, :p2 ... in the order of the
// columns, which Npgsql binds by name.

using System;
using System.Data;
using System.Data.Common;

namespace Devart.Data.PostgreSql
{
	public class PgSqlCommandBuilder : DbCommandBuilder
	{
		private bool m_quoted;

		public PgSqlCommandBuilder( PgSqlDataAdapter adapter )
		{
			KeyFields = "";
			DataAdapter = adapter;
		}

		// the columns (separated by ',' or ';') that identify a row for UPDATE and DELETE; empty: the
		// primary key that the server reports
		public string KeyFields { get; set; }

		// true: table and column names are written in double quotes
		public bool Quoted
		{
			get
			{
				return m_quoted;
			}
			set
			{
				m_quoted = value;
				QuotePrefix = value ? "\"" : "";
				QuoteSuffix = value ? "\"" : "";
			}
		}

		protected override DataTable GetSchemaTable( DbCommand sourceCommand )
		{
			DataTable schema = base.GetSchemaTable( sourceCommand );
			foreach( DataColumn col in schema.Columns )
			{
				col.ReadOnly = false;
			}

			string[] keys = KeyFields.Split( new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries );
			foreach( DataRow row in schema.Rows )
			{
				// table names without the database, which PostgreSQL does not take in DML
				row[ SchemaTableOptionalColumn.BaseCatalogName ] = DBNull.Value;
				row[ SchemaTableOptionalColumn.BaseServerName ] = DBNull.Value;
				if( keys.Length > 0 )
				{
					string column = Convert.ToString( row[ SchemaTableColumn.BaseColumnName ] );
					row[ SchemaTableColumn.IsKey ] = Array.Exists( keys, k => string.Equals( k.Trim(), column, StringComparison.OrdinalIgnoreCase ) );
					row[ SchemaTableColumn.IsUnique ] = false;
				}
			}
			return schema;
		}

		protected override void ApplyParameterInfo( DbParameter parameter, DataRow row, StatementType statementType, bool whereClause )
		{
			// Npgsql sends the value with the type it infers from it
		}
		protected override string GetParameterName( int parameterOrdinal )
		{
			return "p" + parameterOrdinal;
		}
		protected override string GetParameterName( string parameterName )
		{
			return parameterName;
		}
		protected override string GetParameterPlaceholder( int parameterOrdinal )
		{
			return ":p" + parameterOrdinal;
		}
		protected override void SetRowUpdatingHandler( DbDataAdapter adapter )
		{
			PgSqlDataAdapter pgAdapter = (PgSqlDataAdapter)adapter;
			if( adapter == DataAdapter )
			{
				pgAdapter.RowUpdating -= PgSqlRowUpdatingHandler;
			}
			else
			{
				pgAdapter.RowUpdating += PgSqlRowUpdatingHandler;
			}
		}
		private void PgSqlRowUpdatingHandler( object sender, PgSqlRowUpdatingEventArgs e )
		{
			RowUpdatingHandler( e );
		}
	}
}
