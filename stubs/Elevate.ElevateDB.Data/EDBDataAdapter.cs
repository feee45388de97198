// Plain stand-in for the ElevateDB engine's ADO.NET provider: it keeps no data and records the SQL it is handed.
using System;
using System.Data;
using System.Data.Common;

namespace Elevate.ElevateDB.Data
{
	public delegate void EDBRowUpdatingEventHandler( object sender, EDBRowUpdatingEventArgs e );

	public class EDBRowUpdatingEventArgs : RowUpdatingEventArgs
	{
		public EDBRowUpdatingEventArgs( DataRow row, EDBCommand command, StatementType statementType, DataTableMapping tableMapping )
			: base( row, command, statementType, tableMapping )
		{
		}

		/// <summary>The statement about to be sent; null when there is nothing to send for the row.</summary>
		public new EDBCommand Command { get { return (EDBCommand)base.Command; } }
	}

	/// <summary>
	/// Fill records the select and adds no rows. Update sends one statement per changed row: the command
	/// comes from the attached EDBCommandBuilder; RowUpdating may change it or skip the row; the text is
	/// then recorded.
	/// </summary>
	public class EDBDataAdapter : DbDataAdapter
	{
		// Named as cDB_EDB.FillTableFromAdap expects: it swaps in a new connection by reflection after a lost one.
		private EDBConnection _Connection;
		internal EDBCommandBuilder m_builder;

		public event EDBRowUpdatingEventHandler RowUpdating;

		public EDBDataAdapter( string selectSql, EDBConnection connection )
		{
			_Connection = connection;
			base.SelectCommand = new EDBCommand( selectSql, connection );
		}

		public new EDBCommand SelectCommand { get { return (EDBCommand)base.SelectCommand; } set { base.SelectCommand = value; } }

		protected override int Fill( DataTable[] dataTables, int startRecord, int maxRecords, IDbCommand command, CommandBehavior behavior )
		{
			EDBCommand cmd = command as EDBCommand;
			if( cmd == null )
			{
				throw new InvalidOperationException( "EDBDataAdapter.Fill: SelectCommand is not set" );
			}
			cmd.Connection = _Connection;
			Run( cmd, true );
			return 0;
		}

		protected override int Update( DataRow[] dataRows, DataTableMapping tableMapping )
		{
			int count = 0;
			foreach( DataRow row in dataRows )
			{
				StatementType type;
				switch( row.RowState )
				{
					case DataRowState.Added:
						type = StatementType.Insert;
						break;
					case DataRowState.Modified:
						type = StatementType.Update;
						break;
					case DataRowState.Deleted:
						type = StatementType.Delete;
						break;
					default:
						continue;
				}
				EDBCommand cmd = null;
				if( m_builder != null && m_builder.DataAdapter == this )
				{
					cmd = m_builder.BuildCommand( row, type, SelectCommand != null ? SelectCommand.CommandText : "" );
				}
				EDBRowUpdatingEventArgs e = new EDBRowUpdatingEventArgs( row, cmd, type, tableMapping ?? new DataTableMapping() );
				OnRowUpdating( e );
				if( e.Status == UpdateStatus.ErrorsOccurred )
				{
					throw e.Errors ?? new DataException( "EDBDataAdapter.Update: RowUpdating reported an error" );
				}
				if( e.Status == UpdateStatus.SkipAllRemainingRows )
				{
					break;
				}
				if( e.Status == UpdateStatus.SkipCurrentRow )
				{
					continue;
				}
				if( e.Command != null )
				{
					if( e.Command.Connection == null )
					{
						e.Command.Connection = _Connection;
					}
					Run( e.Command, false );
				}
				else if( type != StatementType.Update || m_builder == null )
				{
					throw new InvalidOperationException( "EDBDataAdapter.Update: no " + type + " command for the row" );
				}
				count++;
				if( AcceptChangesDuringUpdate )
				{
					row.AcceptChanges();
				}
			}
			return count;
		}

		protected override void OnRowUpdating( RowUpdatingEventArgs value )
		{
			EDBRowUpdatingEventHandler h = RowUpdating;
			EDBRowUpdatingEventArgs e = value as EDBRowUpdatingEventArgs;
			if( h != null && e != null )
			{
				h( this, e );
			}
		}

		/// <summary>Executes on the command's connection, opening and closing it around the call when closed.</summary>
		private static void Run( EDBCommand cmd, bool query )
		{
			EDBConnection con = cmd.Connection;
			if( con == null )
			{
				throw new InvalidOperationException( "EDBDataAdapter: the command has no connection" );
			}
			bool wasClosed = con.State != ConnectionState.Open;
			if( wasClosed )
			{
				con.Open();
			}
			try
			{
				if( query )
				{
					cmd.ExecuteReader().Dispose();
				}
				else
				{
					cmd.ExecuteNonQuery();
				}
			}
			finally
			{
				if( wasClosed )
				{
					con.Close();
				}
			}
		}
	}
}
