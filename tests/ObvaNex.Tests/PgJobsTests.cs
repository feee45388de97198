/*
 * Drives the PostgreSQL data layer through the calls a caller makes on cDB_PGSQL: connecting and
 * retrying, creating and dropping databases, staff logon, running SQL text and script files, the
 * single-value query helpers, server-side macros, error-message translation, form-table
 * management, schema reading, the file store, passwords, licence storage and trigger switches.
 * Most tests take a fresh connection on the shared test database from the fixture. The database
 * and licence tests also open server-level connections through PgServer.Connect. Tests that change
 * shared schema, views, triggers or the global prefix put them back in finally blocks, so later
 * tests in the collection see the database as it was.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using ObvaNex;
using PSExc;
using PSPieChart;
using Xunit;

namespace ObvaNex.Tests
{
	// the PostgreSQL back end's jobs, on the live server, as a caller uses cDB_PGSQL
	[Collection( "pg" )]
	public class PgJobsTests
	{
		private readonly PgServer m_server;

		/// <summary>
		/// xUnit passes in the single PgServer instance shared by the "pg" collection. Nothing else
		/// is set up per test.
		/// </summary>
		public PgJobsTests( PgServer Server )
		{
			m_server = Server;
		}

		// a room row written straight to the table; returns its id
		public static long AddRoom( cDB db, string Name, int? Color = null )
		{
			// The id comes from GenerateID before the insert, so the caller knows it without
			// reading it back. A missing Color writes SQL null, which Job05 relies on for its "is
			// null" and sum checks.
			long id = db.GenerateID();
			db.ExecSQL( "insert into room (id, name, color) values (" + id + ", '" + Name + "', " + ( Color.HasValue ? Color.ToString() : "null" ) + ")" );
			return id;
		}

		private static string TempFile( string Text )
		{
			// Writes Text to a new temp file and returns its path, so SQL can be handed to the
			// file-based runners.
			string f = Path.GetTempFileName();
			File.WriteAllText( f, Text );
			return f;
		}

		[Fact]
		public void Job01_Connect()
		{
			cDB_PGSQL db = m_server.NewDB();
			Assert.Equal( PgServer.Host.Split( ':' )[ 1 ], db.Port.ToString() );
			Assert.Throws<FriendlyException>( () => db.Host = "127.0.0.1:abc" );
			db.Host = PgServer.Host;
			db.TestConnection();

			// the first try finds no table; the hook makes it and asks for one retry
			List<int> tries = new List<int>();
			// The hook gets the failing exception and a try count that starts at 1. It creates the
			// missing table and allows a retry only on try 1, so the query runs once more and
			// succeeds, leaving tries as {1}.
			db.OnCanRetryDBOp = ( Exception Ex, int TryCount, out bool Retry ) =>
			{
				tries.Add( TryCount );
				db.ExecSQL( "create table job1 (x int); insert into job1 values (1)" );
				Retry = TryCount == 1;
			};
			Assert.Equal( 1, db.GetQuickDBIntValue( "select x from job1" ) );
			Assert.Equal( new[] { 1 }, tries );
			db.DropTable( "job1" );

			db.CleanUp();
			// CleanUp is expected to reset DatabaseName to an empty string.
			Assert.Equal( "", db.DatabaseName );
		}

		[Fact]
		public void Job02_Databases()
		{
			// An empty database name gives a server-level connection. CreateDatabase with true
			// then builds the schema, as the room table shows, and switches DatabaseName to the
			// new database.
			cDB_PGSQL db = PgServer.Connect( "" );
			// The random six-character suffix keeps runs from clashing with a database of the same
			// name.
			string name = "obvanex_job2_" + Guid.NewGuid().ToString( "N" ).Substring( 0, 6 );
			Assert.True( db.CreateDatabase( name, true ) );
			Assert.Equal( name, db.DatabaseName );
			Assert.True( db.TableExists( "room" ) );
			AddRoom( db, "made as std_user" );
			Assert.Contains( "std_user", db.GetRoles() );
			Assert.Contains( "admin", db.GetRoles() );
			// GetDatabaseList(false) leaves out system databases such as postgres, and
			// GetDatabaseList(true) includes them.
			Assert.Contains( name, db.GetDatabaseList( false ) );
			Assert.DoesNotContain( "postgres", db.GetDatabaseList( false ) );
			Assert.Contains( "postgres", db.GetDatabaseList( true ) );

			// the same name again: refused with a message box, which the timer closes
			Timer closer = new Timer { Interval = 100 };
			closer.Tick += ( s, e ) =>
			{
				// ToList copies the collection first, because closing a form changes
				// Application.OpenForms while the loop is running.
				foreach( Form f in Application.OpenForms.Cast<Form>().ToList() )
					f.Close();
			};
			closer.Start();
			try
			{
				Assert.False( db.CreateDatabase( name, false ) );
			}
			finally
			{
				closer.Dispose();
			}

			// CleanUp comes before DropDatabase so that this connection is no longer using the
			// database being dropped.
			db.CleanUp();
			db.DropDatabase( name );
			Assert.DoesNotContain( name, db.GetDatabaseList( true ) );
		}

		[Fact]
		public void Job03_LogOn()
		{
			cDB_PGSQL db = m_server.NewDB();
			long staff = db.GenerateID();
			db.ExecSQL( "insert into staff (id, username, knownas) values (" + staff + ", 'job3', 'Job Three')" );

			// A user name containing a quote is expected to return an empty table rather than
			// throw.
			Assert.Empty( db.GetLogonResultTable( "no'body", "" ).Rows );
			db.GetLogonResultTable( "job3", "pw" );
			DataTable tbl = db.GetLogonResultTable( "job3", "pw" );	// the role exists by now
			Assert.Equal( staff, (long)tbl.Rows[ 0 ][ "id" ] );
			Assert.Equal( "Job Three", tbl.Rows[ 0 ][ "knownas" ] );
			Assert.Contains( staff.ToString(), db.GetRoles() );
			// Once job3 has logged on, current_user is the staff id as text, so later statements
			// run under that staff member's role. The saved room's createdby_staff_id then becomes
			// that id.
			Assert.Equal( staff.ToString(), db.GetQuickDBString( "select current_user" ) );

			cRoom room = new cRoom();
			room.name = "Job 3";
			room.Save( true );
			Assert.Equal( staff, room.createdby_staff_id );
		}

		[Fact]
		public void Job04_RunSQL()
		{
			cDB_PGSQL db = m_server.NewDB();
			long a = db.GenerateID(), b = db.GenerateID();
			// The first value contains a semicolon inside quotes. ExecSQL must split the text only
			// at real statement ends and return the total number of rows affected: 1 + 1 = 2.
			Assert.Equal( 2, db.ExecSQL( "insert into room (id, name) values (" + a + ", 'a;4'); insert into room (id, name) values (" + b + ", 'b4');" ) );
			Assert.Equal( "a;4", db.GetQuickDBString( "select name from room where id=" + a ) );

			long c = db.GenerateID();
			// The second statement fails, and the first one's row is absent as well, so this
			// multi-statement ExecSQL acts as one unit.
			Assert.Throws<PgSqlException>( () => db.ExecSQL( "insert into room (id, name) values (" + c + ", 'c4'); insert into nosuch values (1)" ) );
			Assert.False( db.GetRowExists( "select id from room where id=" + c ) );

			// The file holds a comment line, an update, a line marked [T] and another failing
			// insert. With errors collected, the run carries on past both failures: the list gets
			// 6 entries, with each failing statement's text at index 0 and 3, three entries per
			// failure.
			string file = TempFile( "-- bump the colour\nupdate room set color = coalesce(color, 0) + 1 where id = " + a + ";\n[T] insert into nosuch values (1);\ninsert into nosuch2 values (1);\n" );
			List<string> errors = new List<string>();
			db.ExecSQLFile( file, true, false, errors );
			Assert.Equal( new[] { "insert into nosuch values (1)", "insert into nosuch2 values (1)" }, new[] { errors[ 0 ], errors[ 3 ] } );
			Assert.Equal( 6, errors.Count );
			// The plain ExecSQLFile throws at the first bad insert, but the update before it is
			// kept. The color goes coalesce(null, 0) + 1 = 1 on the first run and 1 + 1 = 2 on
			// this one.
			Assert.Throws<PgSqlException>( () => db.ExecSQLFile( file ) );
			Assert.Equal( 2, db.GetQuickDBIntValue( "select color from room where id=" + a ) );

			// The function body between the $$ markers and the comment line both contain
			// semicolons. The script runner must keep them whole, so the update sets color to 41 +
			// 1 = 42.
			db.ExecPGSQLScriptFile( TempFile( "create or replace function job4() returns int language sql as $$ select 41 + 1; $$;\n-- a comment; with a semicolon\nupdate room set color = job4() where id = " + b + ";" ) );
			Assert.Equal( 42, db.GetQuickDBIntValue( "select color from room where id=" + b ) );

			// TryExecSQL returns -1 on failure instead of throwing, and otherwise the number of
			// rows affected, here 2.
			Assert.Equal( -1, db.TryExecSQL( "update nosuch set x = 1" ) );
			Assert.Equal( 2, db.TryExecSQL( "update room set color = 4 where id in (" + a + ", " + b + ")" ) );
		}

		[Fact]
		public void Job05_QueryHelpers()
		{
			cDB_PGSQL db = m_server.NewDB();
			// The three rooms have colors 3, 9 and null. sum gives 3 + 9 = 12 because the null is
			// ignored, color > 0 counts 2 rows, and max is 9.
			long a = AddRoom( db, "q5 a", 3 ), b = AddRoom( db, "q5 b", 9 ), c = AddRoom( db, "q5 c" );
			string rooms = "from room where name like 'q5 %' ";

			Assert.Equal( 3, db.GetCannedTable( "select * " + rooms ).Rows.Count );
			Assert.Equal( "q5 b", db.GetDataRow( "select name " + rooms + "and color = 9" )[ "name" ] );
			// When no row matches, GetDataRow and GetQuickDBValue both return null instead of
			// throwing. The N variants below do the same for a null column or a missing row.
			Assert.Null( db.GetDataRow( "select name " + rooms + "and color = 1" ) );
			Assert.Null( db.GetQuickDBValue( "select name " + rooms + "and color = 1" ) );
			Assert.Equal( "q5 c", db.GetQuickDBString( "select name " + rooms + "and color is null" ) );
			Assert.Equal( 12, db.GetQuickDBIntValue( "select sum(color) " + rooms ) );
			Assert.Null( db.GetQuickDBIntNValue( "select color from room where id=" + c ) );
			Assert.Equal( b, db.GetQuickDBLongValue( "select id " + rooms + "and color = 9" ) );
			Assert.Null( db.GetQuickDBLongNValue( "select clinic_id from room where id=" + a ) );
			Assert.False( db.GetQuickDBBool( "select deleted from room where id=" + a ) );
			Assert.Equal( DateTime.Today.Year, db.GetQuickDBDateTimeValue( "select createdon from room where id=" + a ).Year );
			Assert.Null( db.GetQuickDBDateTimeNValue( "select updatedon from room where id=-1" ) );
			Assert.Equal( new List<long> { a, b, c }, db.GetIDList( "select id " + rooms + "order by name" ) );
			Assert.Equal( new List<string> { "q5 a", "q5 b", "q5 c" }, db.GetStringList( "select name " + rooms + "order by name" ) );
			Assert.Equal( 2, db.GetRowCount( "select id " + rooms + "and color > 0" ) );
			Assert.True( db.GetRowExists( "select id " + rooms ) );
			Assert.False( db.GetRowExists( "select id " + rooms + "and color > 9" ) );
			// GetMultiQuery returns one value per query, in query order, keeping the server's
			// types: count(*) comes back as a long (3L) and max of the int column as an int (9).
			Assert.Equal( new object[] { 3L, 9 }, db.GetMultiQuery( new[] { "select count(*) " + rooms, "select max(color) " + rooms } ) );

			DataTable tbl = new DataTable();
			// FillTableStruct gives the table its columns but no rows, accepts a trailing
			// semicolon, and maps color to int.
			db.FillTableStruct( tbl, "select * " + rooms + ";" );
			Assert.Empty( tbl.Rows );
			Assert.Equal( typeof( int ), tbl.Columns[ "color" ].DataType );
		}

		[Fact]
		public void Job06_MacrosRunOnTheServer()
		{
			cDB_PGSQL db = m_server.NewDB();
			// Adam has code 5 and Beth has no code, so coalesce turns hers into 0. Both must pass
			// the code filters for the two rows to come back.
			db.ExecSQL( "insert into per (id, title, firstname, lastname, code) values (" + db.GenerateID() + ", 'Mr', 'Adam', 'Macro6', 5);" +
				"insert into per (id, firstname, lastname) values (" + db.GenerateID() + ", 'Beth', 'macro6b')" );
			db.SQLVariables[ "MAXCODE" ] = "6";
			db.ACTIVE_CLINIC_ID = 77;
			// Each @ token is replaced before the query reaches the server. @MAXCODE comes from
			// SQLVariables, @ACTIVE_CLINIC_ID from the property just set, and @DATE:-1 and @TODAY
			// must come out one day apart. The default SQL adjustment lets like 'MACRO6%' match
			// both 'Macro6' and 'macro6b'.
			DataTable tbl = db.GetCannedTable( "select @NAME:p as n from per p where p.lastname like 'MACRO6%' " +
				"and coalesce(p.code, 0) < @MAXCODE and coalesce(p.code, 0) > @@min:int and cast(@DATE:-1 as date) = cast(@TODAY as date) - 1 " +
				"and @ACTIVE_CLINIC_ID = 77 and @CURRENT_USER_ID = 0 order by 1" );
			// @NAME:p builds the name from alias p's title, first name and last name. Beth has no
			// title, so her name has no leading space, and order by 1 sorts her first.
			Assert.Equal( new[] { "Beth macro6b", "Mr Adam Macro6" }, tbl.Rows.Cast<DataRow>().Select( r => (string)r[ "n" ] ) );
		}

		[Fact]
		public void Job08_DBErrorMessages()
		{
			cDB_PGSQL db = m_server.NewDB();
			// Runs the action and requires it to fail with an exception the layer recognises. It
			// returns HandleDBException's text, which has the form "message|caption".
			Func<Action, string> message = Work =>
			{
				Exception ex = Record.Exception( Work );
				Assert.True( db.IsDBException( ex ) );
				string handled = db.HandleDBException( ex );
				// only a duplicate key counts as a duplicate record
				Assert.Equal( handled.EndsWith( "|Duplicate Record Value" ), db.IsDuplicateRecordException( ex ) );
				return handled;
			};
			Assert.Equal( "Please enter a value for the field 'name'.|Required Field Value Missing",
				message( () => db.ExecSQL( "insert into abbr (id, expanded) values (1, 'x')" ) ) );
			db.ExecSQL( "insert into filestore (id, name) values (" + db.GenerateID() + ", 'job8')" );
			Assert.Equal( "A record already exists with the same 'name' value." + Environment.NewLine + "Please enter a unique value for this record.|Duplicate Record Value",
				message( () => db.ExecSQL( "insert into filestore (id, name) values (" + db.GenerateID() + ", 'job8')" ) ) );
			Assert.Equal( "A field called 'name' already exists - please enter a different name.|Duplicate Field Name",
				message( () => db.AddStringColumn( "room", "name", 10 ) ) );
			// A missing view gives a bare code with no caption. A division by zero, and a plain
			// exception whose message only looks like a database error, both translate to an empty
			// string.
			Assert.Equal( "PGSQL_MISSING_VIEW", message( () => db.GetCannedTable( "select * from view_nosuch" ) ) );
			Assert.Equal( "", message( () => db.ExecSQL( "select 1/0" ) ) );
			Assert.Equal( "", db.HandleDBException( new Exception( "column \"x\" already exists" ) ) );
		}

		[Fact]
		public void Job09_TableManagement()
		{
			cDB_PGSQL db = m_server.NewDB();
			// CreateFormTable rejects a name without the form_ prefix with a plain Exception, and
			// an existing form table with a FriendlyException. CreateFormDesignTable on an
			// existing table does nothing.
			Assert.Throws<Exception>( () => db.CreateFormTable( "job9" ) );
			db.CreateFormTable( "form_job9" );
			Assert.Throws<FriendlyException>( () => db.CreateFormTable( "form_job9" ) );
			db.CreateFormDesignTable( "form_job9_design" );
			db.CreateFormDesignTable( "form_job9_design" );	// there already: left as it is
			try
			{
				db.AddStringColumn( "form_job9", "s", 40 );
				db.AddMemoColumn( "form_job9", "m" );
				db.AddBoolColumn( "form_job9", "b" );
				db.AddIntColumn( "form_job9", "i" );
				db.AddLongColumn( "form_job9", "l" );
				db.AddDecimalColumn( "form_job9", "d" );
				db.AddDateTimeColumn( "form_job9", "t" );
				db.RenameColumn( "form_job9", "m", "memo" );
				db.RenameColumn( "form_job9", "memo", "memo" );	// the same name: nothing to do
				db.DropColumn( "form_job9", "i" );
				DataTable schema = db.GetTableSchema( "form_job9" );
				// Every new form table starts with the eight id and stamp columns. The added
				// columns follow in order, with i dropped and m renamed to memo.
				Assert.Equal( "id per_id cas_id sess_id updatedby_staff_id updatedon createdby_staff_id createdon s memo b l d t",
					string.Join( " ", schema.Rows.Cast<DataRow>().Select( r => r[ "name" ] ) ) );

				long per = db.GenerateID();
				db.ExecSQL( "insert into per (id, lastname) values (" + per + ", 'Job9');" +
					"insert into form_job9 (id, per_id, s) values (" + db.GenerateID() + ", " + per + ", 'keep');" +
					"insert into form_job9 (id, per_id, s) values (" + db.GenerateID() + ", " + per + ", 'drop');" +
					"insert into form_job9_design (id, fieldname) values (" + db.GenerateID() + ", 's')" );
				// The insert gave no createdon, yet one is set, so the form table stamps rows on
				// insert.
				Assert.NotNull( db.GetQuickDBDateTimeNValue( "select createdon from form_job9" ) );
				// BackupTable copies only the rows matching the filter into a new table.
				// CopyFormTable copies the structure and the design rows but no data rows.
				db.BackupTable( "form_job9", "job9_backup", "s='keep'" );
				Assert.Equal( "keep", db.GetQuickDBString( "select s from job9_backup" ) );
				db.CopyFormTable( "form_job9", "form_job9c" );
				Assert.Equal( 0, db.GetRowCount( "select id from form_job9c" ) );
				Assert.Equal( "s", db.GetQuickDBString( "select fieldname from form_job9c_design" ) );

				db.ExecSQL( "insert into hiddenform (id, tablename) values (" + db.GenerateID() + ", 'form_job9c')" );
				// A table listed in hiddenform is left out unless the second flag is true. Design
				// tables are never listed, and custom_ tables such as custom_patient_fields appear
				// only when the first flag is true.
				Assert.Contains( "form_job9", db.GetFormTables( false, false ) );
				Assert.DoesNotContain( "form_job9c", db.GetFormTables( false, false ) );
				Assert.Contains( "form_job9c", db.GetFormTables( false, true ) );
				Assert.DoesNotContain( "form_job9_design", db.GetFormTables( false, true ) );
				Assert.DoesNotContain( "custom_patient_fields", db.GetFormTables( false, true ) );
				Assert.Contains( "custom_patient_fields", db.GetFormTables( true, true ) );
				Assert.Contains( "form_job9c_design", db.GetDesignTables() );

				db.RenameTable( "form_job9c", "form_job9r" );
				Assert.True( db.TableExists( "form_job9r" ) );
				Assert.False( db.TableExists( "form_job9c" ) );

				db.UseAdminCon = true;
				// The table is rebuilt from the schema read back from the database, which needs
				// the admin connection. The dbtype list shows the mapping: long to int8, DateTime
				// to timestamp, both the 40-character string and the memo to text, plus bool and
				// numeric.
				db.ExecSQL( cDB_PGSQL.GetFormTableSQL( "form_job9g", schema ) );
				db.UseAdminCon = false;
				Assert.Equal( "int8 int8 int8 int8 int8 timestamp int8 timestamp text text bool int8 numeric timestamp",
					string.Join( " ", db.GetTableSchema( "form_job9g" ).Rows.Cast<DataRow>().Select( r => r[ "dbtype" ] ) ) );
			}
			finally
			{
				db.UseAdminCon = false;
				// form_job9c no longer exists after the rename, so this loop relies on DropTable
				// accepting a missing table.
				foreach( string t in new[] { "form_job9", "form_job9_design", "form_job9c", "form_job9c_design", "form_job9r", "form_job9g", "job9_backup" } )
					db.DropTable( t );
				db.ExecSQL( "delete from hiddenform where tablename like 'form_job9%'" );
			}
			Assert.DoesNotContain( "form_job9", db.GetTableList() );
		}

		[Fact]
		public void Job10_SchemaReading()
		{
			cDB_PGSQL db = m_server.NewDB();
			List<string> tables = db.GetTableList();
			Assert.Contains( "room", tables );
			// GetTableList returns tables only, not views.
			Assert.DoesNotContain( "view_invamtalloc", tables );

			// name, type, size, nullable, (default,) dbtype
			DataRow[] cols = db.GetTableSchema( "reclock" ).Select( "name in ('tablename', 'staff_id')", "name" );
			// Index 4, the default value, is skipped. staff_id is a nullable int8 with size 8, and
			// tablename is a non-null text column with size 0.
			Assert.Equal( new object[] { "staff_id", "System.Int64", 8, true, "int8" }, cols[ 0 ].ItemArray.Where( ( v, i ) => i != 4 ) );
			Assert.Equal( new object[] { "tablename", "System.String", 0, false, "text" }, cols[ 1 ].ItemArray.Where( ( v, i ) => i != 4 ) );

			DataTable idx = db.GetIndexSchema( "filestore" );
			// Each index row holds the name and two flags: unique, then primary key. An empty
			// table name returns the indexes of every table.
			Assert.Equal( new object[] { "filestore_name", true, false }, idx.Select( "name='filestore_name'" )[ 0 ].ItemArray );
			Assert.Equal( new object[] { "filestore_pkey", true, true }, idx.Select( "name='filestore_pkey'" )[ 0 ].ItemArray );
			Assert.Single( db.GetIndexSchema( "" ).Select( "name='room_pkey'" ) );

			DataTable fks = db.GetConstraintSchema( "worldpay" );
			// Each foreign-key row holds the name, table, column, referenced table, referenced
			// column and a numeric delete action, which differs between the constraints checked
			// here.
			Assert.Equal( new object[] { "fk_worldpay_per_id", "worldpay", "per_id", "per", "id", 1 }, fks.Select( "name='fk_worldpay_per_id'" )[ 0 ].ItemArray );
			Assert.Equal( 2, db.GetConstraintSchema( "emailuid" ).Rows[ 0 ][ "deleteaction" ] );
			Assert.Equal( 3, db.GetConstraintSchema( "" ).Select( "name='fk_audit_staff_id'" )[ 0 ][ "deleteaction" ] );

			// All view definitions are saved before the views are dropped and recreated in the
			// finally block. The final equality check shows the recreation reproduced each
			// definition, with keys in GetViewList's order.
			Dictionary<string, string> views = db.GetAllViewDefinitions();
			Assert.Equal( db.GetViewList(), views.Keys.ToList() );
			Assert.Contains( "sum(alloc.amount)", db.GetViewDefinition( "view_invamtalloc" ) );
			// An unknown view gives an empty definition rather than an error.
			Assert.Equal( "", db.GetViewDefinition( "view_nosuch" ) );
			try
			{
				db.CreateView( "view_job10", "select id, name from room" );
				Assert.Contains( "view_job10", db.GetViewList() );
				db.DropAllViews();
				Assert.Empty( db.GetViewList() );
			}
			finally
			{
				foreach( KeyValuePair<string, string> view in views )
					db.CreateView( view.Key, view.Value );
			}
			Assert.Equal( views, db.GetAllViewDefinitions() );
		}

		[Fact]
		public void Job12_FileStore()
		{
			cDB_PGSQL db = m_server.NewDB();
			// 5000 bytes repeating the pattern 0 to 6 compress well, so the zipped copy is stored
			// shorter than the data.
			byte[] data = Enumerable.Range( 0, 5000 ).Select( i => (byte)( i % 7 ) ).ToArray();
			string src = Path.GetTempFileName(), dst = Path.GetTempFileName();
			File.WriteAllBytes( src, data );

			db.AddToFileStore( "job12 plain", src, false );
			db.AddToFileStore( "job12 zip", src, true );
			// The plain entry is stored byte for byte. ExtractFromFileStore returns the original
			// bytes for both entries, unzipping the compressed one.
			Assert.Equal( data, db.GetDataRow( "select data from filestore where name='job12 plain'" )[ 0 ] );
			Assert.True( ( (byte[])db.GetQuickDBValue( "select data from filestore where name='job12 zip'" ) ).Length < data.Length );
			Assert.True( db.ExtractFromFileStore( "job12 plain", dst ) );
			Assert.Equal( data, File.ReadAllBytes( dst ) );
			Assert.True( db.ExtractFromFileStore( "job12 zip", dst ) );
			Assert.Equal( data, File.ReadAllBytes( dst ) );

			// the same name again replaces the stored file
			File.WriteAllBytes( src, new byte[] { 1, 2, 3 } );
			db.AddToFileStore( "job12 plain", src, false );
			// The second add with the same name leaves one row, not two.
			Assert.Equal( 1, db.GetRowCount( "select id from filestore where name='job12 plain'" ) );
			Assert.True( db.ExtractFromFileStore( "job12 plain", dst ) );
			Assert.Equal( new byte[] { 1, 2, 3 }, File.ReadAllBytes( dst ) );

			db.DeleteFromFileStore( "job12 plain" );
			// ExtractFromFileStore returns false for a name no longer stored. The other entry is
			// untouched.
			Assert.False( db.ExtractFromFileStore( "job12 plain", dst ) );
			Assert.True( db.GetRowExists( "select id from filestore where name='job12 zip'" ) );
		}

		[Fact]
		public void Job20_Passwords()
		{
			cDB_PGSQL db = m_server.NewDB();
			string enc = db.EncryptPassword( "s3cret" );
			// Two encryptions of the same text differ, yet each decrypts. DecryptPassword returns
			// false for text that did not come from EncryptPassword.
			Assert.NotEqual( enc, db.EncryptPassword( "s3cret" ) );
			string plain;
			Assert.True( db.DecryptPassword( enc, out plain ) );
			Assert.Equal( "s3cret", plain );
			Assert.False( db.DecryptPassword( "not a password", out plain ) );

			long staff = db.GenerateID();
			db.ExecSQL( "insert into staff (id, username, password) values (" + staff + ", 'job20', '" + enc + "')" );
			// The _xpasswd alias marks the column. The std_user connection returns the stored
			// encrypted text, the admin connection returns it decrypted, and the other columns
			// come back unchanged.
			string sql = "select password as _xpasswd, username from staff where id=" + staff;
			Assert.Equal( enc, db.GetQuickDBString( sql ) );
			db.UseAdminCon = true;
			Assert.Equal( "s3cret", db.GetQuickDBString( sql ) );
			Assert.Equal( "job20", db.GetDataRow( sql )[ "username" ] );
		}

		[Fact]
		public void Job23_LicenceData()
		{
			// the licence tables live in the "postgres" database
			cDB_PGSQL postgres = PgServer.Connect( "postgres" );
			postgres.UseAdminCon = true;
			// The table read here is named from the lowercased prefix and the client reference set
			// below.
			Func<string> stored = () => postgres.GetQuickDBString( "select license from cov6_license_job23" );
			cDB_PGSQL db = m_server.NewDB();
			db.HostedClientRef = "job23";
			// STR_APP_PREFIX is static and shared by every connection, so the test saves it and
			// restores it in the finally block.
			string prefix = cDB.STR_APP_PREFIX;
			try
			{
				cDB.STR_APP_PREFIX = "COv6";
				cCOv4PieChart licence = new cCOv4PieChart();
				db.GetLicense( licence );
				db.SetLicense( licence );
				Assert.Equal( licence.ExportLicenseAsEncryptedString(), stored() );
				db.RemoveLicense();
				Assert.Equal( "", stored() );

				// With nothing stored, GetLicense3Info gives -1 and GetLicense4Info gives a null
				// support flag.
				Assert.Equal( -1, db.GetLicense3Info() );
				db.SetLicense3Info( 42 );
				Assert.Equal( 42, db.GetLicense3Info() );

				bool? support;
				DateTime? expiry;
				db.GetLicense4Info( out support, out expiry );
				Assert.Null( support );
				db.SetLicense4Info( true, new DateTime( 2030, 6, 1, 12, 30, 0 ) );
				db.GetLicense4Info( out support, out expiry );
				Assert.True( support );
				Assert.Equal( new DateTime( 2030, 6, 1, 12, 30, 0 ), expiry );

				// The first call makes a PCID matching the pattern, and later calls return the
				// same one.
				string pcid = db.GetLicensePCID();
				Assert.Matches( "^55[0-9]{10}$", pcid );
				Assert.Equal( pcid, db.GetLicensePCID() );

				// an earlier version's PCID is copied over only when there is none yet
				cDB.STR_APP_PREFIX = "COv4";
				db.SetLicensePCID( "4444" );
				cDB.STR_APP_PREFIX = "COv5";
				// COv5 has no PCID yet, so the copy gives it COv4's "4444".
				db.CopyCOv4PCID_to_COv5();
				Assert.Equal( "4444", db.GetLicensePCID() );
				cDB.STR_APP_PREFIX = "COv6";
				// COv6 already has a PCID, so the copy leaves it as it is.
				db.CopyEarlierLicense_to_COv6();
				Assert.Equal( pcid, db.GetLicensePCID() );
				// The new client reference has no COv6 PCID, so this copy brings over the "4040"
				// just set for COv4.
				db.HostedClientRef = "job23b";
				cDB.STR_APP_PREFIX = "COv4";
				db.SetLicensePCID( "4040" );
				cDB.STR_APP_PREFIX = "COv6";
				db.CopyEarlierLicense_to_COv6();
				Assert.Equal( "4040", db.GetLicensePCID() );
			}
			finally
			{
				cDB.STR_APP_PREFIX = prefix;
			}
		}

		[Fact]
		public void Job24_Triggers()
		{
			cDB_PGSQL db = m_server.NewDB();
			try
			{
				// With the stamp triggers off, a direct insert gets no createdon. Enabling a
				// switch twice must not fail.
				db.EnableStampTriggers( false );
				long a = AddRoom( db, "job24 a" );
				Assert.Null( db.GetQuickDBDateTimeNValue( "select createdon from room where id=" + a ) );
				db.EnableStampTriggers( true );
				db.EnableStampTriggers( true );
				long b = AddRoom( db, "job24 b" );
				Assert.NotNull( db.GetQuickDBDateTimeNValue( "select createdon from room where id=" + b ) );

				db.EnableAuditTriggers( true );
				db.EnableAuditTriggers( true );
				db.ExecSQL( "update room set color = 1 where id=" + b );
				db.EnableAuditTriggers( false );
				db.ExecSQL( "update room set color = 2 where id=" + b );
				// Only the update made while audit was on is recorded, so exactly one "update" row
				// exists.
				Assert.Equal( new List<string> { "update" }, db.GetStringList( "select action from audit where tablename='room' and recid=" + b ) );
			}
			finally
			{
				// Stamps are switched back on and audit off, whatever failed above, so later tests
				// see the usual triggers.
				db.EnableStampTriggers( true );
				db.EnableAuditTriggers( false );
			}
		}
	}
}
