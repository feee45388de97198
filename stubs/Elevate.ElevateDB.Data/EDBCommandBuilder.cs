// Plain stand-in for the ElevateDB engine's ADO.NET provider: it keeps no data and records the SQL it is handed.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;

namespace Elevate.ElevateDB.Data
{
	/// <summary>
	/// Builds one command per changed row for the adapter it is attached to. With no engine schema, the table
	/// is the first name after FROM in the adapter's select and the columns are those of the row's DataTable
	/// (expression columns left out). Key: the table's PrimaryKey, else a column "id", else every column.
	/// Parameters are named p1, p2, ... in the order of their :pN markers:
	///   INSERT INTO "room" ("id", "name") VALUES (:p1, :p2)
	///   UPDATE "room" SET "name" = :p1 WHERE "id" = :p2          (changed columns only; none changed: no command)
	///   DELETE FROM "room" WHERE "id" = :p1
	/// </summary>
	public class EDBCommandBuilder : DbCommandBuilder
	{
		private static readonly Regex m_reFrom = new Regex( "\\bfrom\\s+(\"(?<t>[^\"]+)\"|(?<t>[\\w.]+))", RegexOptions.IgnoreCase );

		internal EDBCommand BuildCommand( DataRow row, StatementType type, string selectSql )
		{
			Match m = m_reFrom.Match( selectSql ?? "" );
			if( !m.Success )
			{
				throw new InvalidOperationException( "EDBCommandBuilder: no table name in the select: " + selectSql );
			}
			string table = Quote( m.Groups[ "t" ].Value );
			List<DataColumn> cols = new List<DataColumn>();
			foreach( DataColumn c in row.Table.Columns )
			{
				if( string.IsNullOrEmpty( c.Expression ) )
				{
					cols.Add( c );
				}
			}
			EDBCommand cmd = new EDBCommand();
			StringBuilder sb = new StringBuilder();
			switch( type )
			{
				case StatementType.Insert:
					StringBuilder vals = new StringBuilder();
					for( int i = 0; i < cols.Count; i++ )
					{
						sb.Append( i > 0 ? ", " : "" ).Append( Quote( cols[ i ].ColumnName ) );
						vals.Append( i > 0 ? ", " : "" ).Append( AddParam( cmd, cols[ i ], row, DataRowVersion.Current ) );
					}
					cmd.CommandText = "INSERT INTO " + table + " (" + sb + ") VALUES (" + vals + ")";
					break;
				case StatementType.Update:
					foreach( DataColumn c in cols )
					{
						if( !object.Equals( row[ c, DataRowVersion.Original ], row[ c, DataRowVersion.Current ] ) )
						{
							sb.Append( sb.Length > 0 ? ", " : "" ).Append( Quote( c.ColumnName ) ).Append( " = " ).Append( AddParam( cmd, c, row, DataRowVersion.Current ) );
						}
					}
					if( sb.Length == 0 )
					{
						return null;
					}
					cmd.CommandText = "UPDATE " + table + " SET " + sb + " WHERE " + Where( cmd, cols, row );
					break;
				case StatementType.Delete:
					cmd.CommandText = "DELETE FROM " + table + " WHERE " + Where( cmd, cols, row );
					break;
				default:
					return null;
			}
			return cmd;
		}

		private string Where( EDBCommand cmd, List<DataColumn> cols, DataRow row )
		{
			List<DataColumn> keys = new List<DataColumn>( row.Table.PrimaryKey );
			if( keys.Count == 0 )
			{
				foreach( DataColumn c in cols )
				{
					if( string.Equals( c.ColumnName, "id", StringComparison.OrdinalIgnoreCase ) )
					{
						keys.Add( c );
					}
				}
			}
			if( keys.Count == 0 )
			{
				keys = cols;
			}
			StringBuilder sb = new StringBuilder();
			foreach( DataColumn c in keys )
			{
				sb.Append( sb.Length > 0 ? " AND " : "" ).Append( Quote( c.ColumnName ) ).Append( " = " ).Append( AddParam( cmd, c, row, DataRowVersion.Original ) );
			}
			return sb.ToString();
		}

		private static string AddParam( EDBCommand cmd, DataColumn col, DataRow row, DataRowVersion version )
		{
			EDBParameter p = new EDBParameter( "p" + ( cmd.Parameters.Count + 1 ), row[ col, version ] );
			p.SourceColumn = col.ColumnName;
			p.SourceVersion = version;
			cmd.Parameters.Add( p );
			return ":" + p.ParameterName;
		}

		private static string Quote( string name )
		{
			return "\"" + name.Replace( "\"", "\"\"" ) + "\"";
		}

		protected override void ApplyParameterInfo( DbParameter parameter, DataRow row, StatementType statementType, bool whereClause )
		{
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

		/// <summary>Called by the base DataAdapter setter; the adapter checks builder.DataAdapter before using it.</summary>
		protected override void SetRowUpdatingHandler( DbDataAdapter adapter )
		{
			EDBDataAdapter a = adapter as EDBDataAdapter;
			if( a != null )
			{
				a.m_builder = this;
			}
		}
	}
}
