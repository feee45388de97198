// Replacement for the PostgreSQL ADO.NET provider that ObvaNex was written against, handing the work
// to Npgsql through PgSqlCommand. The adapter owns a connection made from the connection string it is
// given; Fill and Update open and close it as DbDataAdapter does. RowUpdating is raised with typed
// arguments before each row's command runs.

using System.Data;
using System.Data.Common;

namespace Devart.Data.PostgreSql
{
	public delegate void PgSqlRowUpdatingEventHandler( object sender, PgSqlRowUpdatingEventArgs e );

	public class PgSqlRowUpdatingEventArgs : RowUpdatingEventArgs
	{
		public PgSqlRowUpdatingEventArgs( DataRow row, IDbCommand command, StatementType statementType, DataTableMapping tableMapping )
			: base( row, command, statementType, tableMapping )
		{
		}

		// null when no command is set for the row (yet)
		public new PgSqlCommand Command
		{
			get
			{
				return (PgSqlCommand)base.Command;
			}
		}
	}

	public class PgSqlDataAdapter : DbDataAdapter
	{
		private static readonly object s_rowUpdating = new object();

		private readonly PgSqlConnection m_connection;

		public PgSqlDataAdapter( string selectCommandText, string connectionString )
		{
			m_connection = new PgSqlConnection( connectionString );
			base.SelectCommand = new PgSqlCommand( selectCommandText, m_connection );
		}

		// the same object as DbDataAdapter.SelectCommand
		public new PgSqlCommand SelectCommand
		{
			get
			{
				return (PgSqlCommand)base.SelectCommand;
			}
		}

		public event PgSqlRowUpdatingEventHandler RowUpdating
		{
			add
			{
				Events.AddHandler( s_rowUpdating, value );
			}
			remove
			{
				Events.RemoveHandler( s_rowUpdating, value );
			}
		}

		protected override RowUpdatingEventArgs CreateRowUpdatingEvent( DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping )
		{
			return new PgSqlRowUpdatingEventArgs( dataRow, command, statementType, tableMapping );
		}
		protected override void OnRowUpdating( RowUpdatingEventArgs value )
		{
			PgSqlRowUpdatingEventHandler handler = (PgSqlRowUpdatingEventHandler)Events[ s_rowUpdating ];
			if( handler != null && value is PgSqlRowUpdatingEventArgs )
			{
				handler( this, (PgSqlRowUpdatingEventArgs)value );
			}
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
			if( disposing )
			{
				m_connection.Dispose();
			}
		}
	}
}
