/*
 * Pins down the edge behaviour the data layer's jobs rest on: the default port, retry hooks that
 * decline, logon refusals, log-off on CleanUp, and when SQL text is rewritten. It also covers how
 * adapter inserts get ids, how records keep their snapshots and state, per-product PCIDs, and the
 * SQL built for a form table from a schema. All tests but the last use the shared fixture's
 * database. The last builds its schema in memory and touches no server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using Devart.Data.PostgreSql;
using ObvaNex;
using PSExc;
using Xunit;

namespace ObvaNex.Tests
{
	// the rules and error paths that the PostgreSQL back end's jobs rest on
	[Collection( "pg" )]
	public class PgRulesTests
	{
		private readonly PgServer m_server;

		public PgRulesTests( PgServer Server )
		{
			m_server = Server;
		}

		[Fact]
		public void ConnectionFailuresReachTheCaller()
		{
			cDB_PGSQL db = m_server.NewDB();
			db.Host = "localhost";
			// A host without a port gets 5432.
			Assert.Equal( 5432, db.Port );
			db.Host = PgServer.Host;

			// a hook that declines: the error goes on to the caller after one call
			List<int> tries = new List<int>();
			// The hook declines, so it is called once with try 1 and the exception reaches the
			// caller.
			db.OnCanRetryDBOp = ( Exception Ex, int TryCount, out bool Retry ) =>
			{
				tries.Add( TryCount );
				Retry = false;
			};
			Assert.Throws<PgSqlException>( () => db.GetCannedTable( "select * from nosuch" ) );
			Assert.Equal( new[] { 1 }, tries );

			db.DatabaseName = "obvanex_missing";
			Assert.Throws<PgSqlException>( () => db.TestConnection() );
			Assert.Equal( 999, db.Timeout );
		}

		[Fact]
		public void LogOnRefusesDeletedAndDummyStaffAndCleanUpLogsOff()
		{
			cDB_PGSQL db = m_server.NewDB();
			long staff = db.GenerateID();
			db.ExecSQL( "insert into staff (id, username, deleted, isdummylogon) values (" + staff + ", 'rules_ok', null, false), (" +
				db.GenerateID() + ", 'rules_deleted', true, false), (" + db.GenerateID() + ", 'rules_dummy', false, true)" );
			// Deleted or dummy staff get an empty table. A null deleted flag counts as not
			// deleted, so rules_ok logs on.
			Assert.Empty( db.GetLogonResultTable( "rules_deleted", "" ).Rows );
			Assert.Empty( db.GetLogonResultTable( "rules_dummy", "" ).Rows );
			Assert.Single( db.GetLogonResultTable( "rules_ok", "" ).Rows );
			Assert.Equal( staff.ToString(), db.GetQuickDBString( "select current_user" ) );

			// CleanUp logs the staff role off. After the database name is set again, statements
			// run as std_user.
			db.CleanUp();
			db.DatabaseName = m_server.DatabaseName;
			Assert.Equal( "std_user", db.GetQuickDBString( "select current_user" ) );
		}

		[Fact]
		public void SQLIsAdjustedOnlyWhenAskedAndFunctionBodiesStayWhole()
		{
			cDB_PGSQL db = m_server.NewDB();
			PgJobsTests.AddRoom( db, "Rules Like" );
			// Passing false skips the SQL adjustment, so the case-sensitive like matches 0 rows.
			// The default call matches 1.
			Assert.Equal( 0, db.ExecSQL( "update room set color = 5 where name like 'RULES LIKE'", false ) );
			Assert.Equal( 1, db.ExecSQL( "update room set color = 5 where name like 'RULES LIKE'" ) );

			// The plpgsql body contains semicolons and ends with CRLF, yet ExecSQL must send it as
			// one statement.
			db.ExecSQL( "create or replace function rules_f() returns int language plpgsql as $$ begin perform 1; return 3; end $$;\r\n" );
			Assert.Equal( 3, db.GetQuickDBIntValue( "select rules_f()" ) );

			string file = Path.GetTempFileName();
			// The block comment with its semicolon is skipped, and the update spread over two
			// lines runs as one statement.
			File.WriteAllText( file, "/* a comment line; not run */\nupdate room set color = 6\n  where name = 'Rules Like';\n" );
			db.ExecSQLFile( file );
			Assert.Equal( 6, db.GetQuickDBIntValue( "select color from room where name = 'Rules Like'" ) );
		}

		[Fact]
		public void RecordsGetIdsAndKeepTheirSnapshots()
		{
			cDB_PGSQL db = m_server.NewDB();

			// rows added through an adapter get a generated id when theirs is null or -1
			DbDataAdapter adap = db.GetDataAdapter( "select * from room where id=-1" );
			DataTable tbl = new DataTable();
			// The id = -1 query fills only the structure. The rows added below give values for the
			// first two columns, id and name.
			db.FillTableFromAdap( tbl, adap );
			long given = db.GenerateID();
			tbl.Rows.Add( DBNull.Value, "rules adapter" );
			tbl.Rows.Add( -1L, "rules adapter" );
			tbl.Rows.Add( given, "rules adapter given" );
			db.UpdateAdapter( adap, tbl );
			// The null and -1 ids are replaced by generated ones, so 2 rows get ids above 0, and
			// the given id is kept.
			Assert.Equal( 2, db.GetRowCount( "select id from room where name = 'rules adapter' and id > 0" ) );
			Assert.Equal( given, db.GetQuickDBLongValue( "select id from room where name = 'rules adapter given'" ) );

			cRoom room = new cRoom();
			room.name = "a\0b";
			room.Save( true );
			// The NUL character in the name is stored as a space.
			Assert.Equal( "a b", new cRoom( room.id ).name );

			// Modified = true marks an unchanged record without making it out of date
			DateTime updatedOn;
			long updatedBy;
			room.Modified = true;
			Assert.False( room.IsOutOfDate( out updatedOn, out updatedBy ) );
			Assert.False( room.IsDBConflict( out updatedOn, out updatedBy ) );

			// SetForInsert: the next save adds a copy under a new id
			long first = room.id;
			room.SetForInsert();
			room.Save();
			Assert.NotEqual( first, room.id );
			Assert.Equal( 2, db.GetRowCount( "select id from room where name = 'a b'" ) );

			// LoadFromRow on a row still marked Added: Save updates the stored record
			DataRow added = db.GetDataRow( "select * from room where id=" + first, true );
			// SetAdded makes the loaded row look new. Save must still update the stored record
			// with id first rather than insert another.
			added.SetAdded();
			cRoom copy = new cRoom();
			copy.LoadFromRow( added );
			copy.name = "a c";
			copy.Save();
			Assert.Equal( "a c", new cRoom( first ).name );

			// Load with true on a missing id leaves id at -1 without throwing. Without it, Load
			// throws and name reads empty.
			room.Load( -5, true );
			Assert.Equal( -1, room.id );
			Assert.Throws<MyDBException>( () => room.Load( -5 ) );
			Assert.Equal( "", room.name );
		}

		[Fact]
		public void APCIDMadeForAnotherProductStaysUnderThatProduct()
		{
			cDB_PGSQL db = m_server.NewDB();
			db.HostedClientRef = "rules";
			string prefix = cDB.STR_APP_PREFIX;
			try
			{
				cDB.STR_APP_PREFIX = "COv6";
				db.SetLicensePCID( "6666" );
				// Asking with another product's prefix makes a PCID for that product, returns it
				// again on the next call, and leaves COv6's "6666" in place.
				string other = db.GetLicensePCID( "COv5" );
				Assert.Equal( other, db.GetLicensePCID( "COv5" ) );
				Assert.Equal( "6666", db.GetLicensePCID() );
			}
			finally
			{
				cDB.STR_APP_PREFIX = prefix;
			}
		}

		[Fact]
		public void FormTableSQLFollowsTheSchemaTypes()
		{
			DataTable schema = new DataTable();
			schema.Columns.Add( "name" );
			schema.Columns.Add( "type" );
			schema.Columns.Add( "size", typeof( int ) );
			schema.Rows.Add( "id", "System.Int64", 8 );
			schema.Rows.Add( "n", "System.Int16", 2 );
			schema.Rows.Add( "short", "System.String", 40 );
			schema.Rows.Add( "long", "System.String", 250 );
			schema.Rows.Add( "file_location", "System.String", 1 );
			schema.Rows.Add( "f", "System.Double", 8 );
			string sql = cDB_PGSQL.GetFormTableSQL( "form_x", schema );
			// The schema maps types this way: Int64 to bigint, Int16 to smallint, a 40-character
			// String to text, a 250-character String to varchar(250), and Double to numeric. The
			// file_location column is left out, and column lines are joined with "\n\r".
			Assert.StartsWith( "create table form_x(\n\r\"id\" bigint,\n\r\"n\" smallint,\n\r\"short\" text,\n\r\"long\" varchar(250),\n\r\"f\" numeric,\n\rCONSTRAINT random", sql );

			schema.Rows.Add( "pic", "System.Byte[]", 0 );
			// A Byte[] column is refused with the "Error Exporting Form" caption.
			Assert.Equal( "Error Exporting Form", Assert.Throws<FriendlyException>( () => cDB_PGSQL.GetFormTableSQL( "form_x", schema ) ).Caption );
		}
	}
}
