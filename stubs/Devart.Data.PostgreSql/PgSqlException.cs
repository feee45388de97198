// Replacement for the PostgreSQL ADO.NET provider that ObvaNex was written against, handing the work
// to Npgsql. Every error Npgsql raises comes out as a PgSqlException whose Message is the server's own
// text (PostgresException.MessageText, without the SQLSTATE prefix that Npgsql puts in its Message).

using System;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
	public class PgSqlException : DbException
	{
		public PgSqlException( NpgsqlException inner )
			: base( inner is PostgresException ? ( (PostgresException)inner ).MessageText : inner.Message, inner )
		{
		}

		// runs one call into Npgsql, turning its errors into PgSqlException
		internal static T Guard<T>( Func<T> work )
		{
			try
			{
				return work();
			}
			catch( NpgsqlException ex )
			{
				throw new PgSqlException( ex );
			}
		}
		internal static void Guard( Action work )
		{
			Guard( () =>
			{
				work();
				return 0;
			} );
		}
	}
}
