// Replacement for the PostgreSQL ADO.NET provider that ObvaNex was written against, handing the work
// to Npgsql: the command is an NpgsqlCommand, its Parameters are Npgsql's collection. Npgsql reads
// :name (and @name) markers for the parameters that the collection holds.

using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using Npgsql;

namespace Devart.Data.PostgreSql
{
	public class PgSqlCommand : DbCommand
	{
		private readonly NpgsqlCommand m_command = new NpgsqlCommand();
		private PgSqlConnection m_connection;
		private DbTransaction m_transaction;

		public PgSqlCommand()
		{
			ParameterCheck = true;
		}
		public PgSqlCommand( string commandText, PgSqlConnection connection )
			: this()
		{
			CommandText = commandText;
			Connection = connection;
		}

		// false: the text has no parameter markers, whatever ':' it holds. Npgsql replaces only the markers
		// whose names are in Parameters, so with an empty collection a ':' is left alone either way
		public bool ParameterCheck { get; set; }

		public override string CommandText
		{
			get
			{
				return m_command.CommandText;
			}
			set
			{
				m_command.CommandText = value;
			}
		}
		public override int CommandTimeout
		{
			get
			{
				return m_command.CommandTimeout;
			}
			set
			{
				m_command.CommandTimeout = value;
			}
		}
		public override CommandType CommandType
		{
			get
			{
				return m_command.CommandType;
			}
			set
			{
				m_command.CommandType = value;
			}
		}
		public override UpdateRowSource UpdatedRowSource
		{
			get
			{
				return m_command.UpdatedRowSource;
			}
			set
			{
				m_command.UpdatedRowSource = value;
			}
		}
		[Browsable( false )]
		public override bool DesignTimeVisible
		{
			get
			{
				return m_command.DesignTimeVisible;
			}
			set
			{
				m_command.DesignTimeVisible = value;
			}
		}
		protected override DbConnection DbConnection
		{
			get
			{
				return m_connection;
			}
			set
			{
				m_connection = (PgSqlConnection)value;
				m_command.Connection = m_connection == null ? null : m_connection.Inner;
			}
		}
		protected override DbParameterCollection DbParameterCollection
		{
			get
			{
				return m_command.Parameters;
			}
		}
		protected override DbTransaction DbTransaction
		{
			get
			{
				return m_transaction;
			}
			set
			{
				m_transaction = value;
				m_command.Transaction = value as NpgsqlTransaction;
			}
		}

		public override void Cancel()
		{
			m_command.Cancel();
		}
		public override void Prepare()
		{
			PgSqlException.Guard( () => m_command.Prepare() );
		}
		protected override DbParameter CreateDbParameter()
		{
			return new PgSqlParameter();
		}

		public override int ExecuteNonQuery()
		{
			return PgSqlException.Guard( () => m_command.ExecuteNonQuery() );
		}
		public override object ExecuteScalar()
		{
			return PgSqlException.Guard( () => m_command.ExecuteScalar() );
		}
		public new PgSqlDataReader ExecuteReader()
		{
			return ExecuteReader( CommandBehavior.Default );
		}
		public new PgSqlDataReader ExecuteReader( CommandBehavior behavior )
		{
			return PgSqlException.Guard( () => new PgSqlDataReader( m_command.ExecuteReader( behavior ) ) );
		}
		protected override DbDataReader ExecuteDbDataReader( CommandBehavior behavior )
		{
			return ExecuteReader( behavior );
		}

		// the Begin calls start the work on the thread pool: the Task is the IAsyncResult; the End calls
		// wait for it and hand back its result, or throw its error as it was thrown
		public IAsyncResult BeginExecuteNonQuery( AsyncCallback callback, object stateObject )
		{
			return Begin( () => ExecuteNonQuery(), callback, stateObject );
		}
		public int EndExecuteNonQuery( IAsyncResult asyncResult )
		{
			return ( (Task<int>)asyncResult ).GetAwaiter().GetResult();
		}
		public IAsyncResult BeginExecuteReader( AsyncCallback callback, object stateObject, CommandBehavior behavior )
		{
			return Begin( () => ExecuteReader( behavior ), callback, stateObject );
		}
		public PgSqlDataReader EndExecuteReader( IAsyncResult asyncResult )
		{
			return ( (Task<PgSqlDataReader>)asyncResult ).GetAwaiter().GetResult();
		}
		private static IAsyncResult Begin<T>( Func<T> work, AsyncCallback callback, object stateObject )
		{
			Task<T> task = Task.Factory.StartNew( state => work(), stateObject, CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default );
			if( callback != null )
			{
				task.ContinueWith( t => callback( t ), TaskScheduler.Default );
			}
			return task;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				m_command.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
