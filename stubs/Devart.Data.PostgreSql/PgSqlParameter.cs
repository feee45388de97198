// Replacement for the PostgreSQL ADO.NET provider that ObvaNex was written against, handing the work
// to Npgsql: a parameter is an NpgsqlParameter, so it goes into a command's (Npgsql) Parameters as it is.

using Npgsql;

namespace Devart.Data.PostgreSql
{
	public class PgSqlParameter : NpgsqlParameter
	{
		public PgSqlParameter()
		{
		}
		// the name is kept without the ':' that marks it in the SQL text
		public PgSqlParameter( string parameterName, object value )
			: base( parameterName != null && parameterName.StartsWith( ":" ) ? parameterName.Substring( 1 ) : parameterName, value )
		{
		}
	}
}
