// Replacement for the PostgreSQL ADO.NET provider that ObvaNex was written against, handing the work
// to Npgsql: the whole script goes to the server as one NpgsqlCommand. Npgsql splits it into its
// statements itself (it knows quoted strings, $$ bodies and comments); the server runs them as one
// implicit transaction, so a failing statement undoes the script's earlier ones.

using System.ComponentModel;
using Npgsql;

namespace Devart.Data.PostgreSql
{
	public class PgSqlScript : Component
	{
		public PgSqlScript()
		{
			ScriptText = "";
			CommandTimeout = 30;
		}

		public PgSqlConnection Connection { get; set; }
		public int CommandTimeout { get; set; }
		public string ScriptText { get; set; }

		public void Execute()
		{
			if( string.IsNullOrWhiteSpace( ScriptText ) )
			{
				return;
			}

			using( NpgsqlCommand cmd = new NpgsqlCommand( ScriptText, Connection.Inner ) )
			{
				cmd.CommandTimeout = CommandTimeout;
				PgSqlException.Guard( () => cmd.ExecuteNonQuery() );
			}
		}
	}
}
