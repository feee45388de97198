// The ElevateDB back end (jobs 25, 26, 27 and 29) on the stand-in engine: each test drives cDB_EDB or cEDBHelper
// as a caller does and checks what they hand the engine (EDBLog.Statements, connection strings, schema rows set
// through EDBConnection.SchemaRows).
// Windows-only, followed through the code and not tested here: the server INI through kernel32
// (cDB_EDB.GetLocalEDBServerPort reading edbsrvr.ini, which is absent here, so a plain Host gets 12010;
// cEDBHelper.SetupEDBServerINI), the Windows service (cEDBHelper.EDBServiceState, InstallService,
// UnInstallService, StartService/StopService through net.exe), and TestConnection's internal-path check in
// file-share mode (ValidateLocalInternalPath asks with message boxes).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Elevate.ElevateDB.Data;
using Elevate.ElevateDB.Data.Engine;
using ObvaNex;
using PSExc;
using PSLib;
using Xunit;

namespace ObvaNex.Tests
{
	public class EdbTests : IDisposable
	{
		private static readonly string NL = Environment.NewLine;
		private readonly string m_folder = Path.Combine( Path.GetTempPath(), "edb_o'brien_" + Guid.NewGuid().ToString( "N" ) );

		public EdbTests()
		{
			EDBLog.Clear();
			EDBConnection.SchemaRows.Clear();
		}

		public void Dispose()
		{
			EDBConnection.SchemaRows.Clear();
			if( Directory.Exists( m_folder ) )
			{
				Directory.Delete( m_folder, true );
			}
		}

		/// <summary>A client-server cDB_EDB (it becomes cDB.DB) on database "clinic" at Host.</summary>
		private static cDB_EDB NewDB( string Host )
		{
			cDBBaseRecHelper.ClearCache();
			cDB_EDB db = new cDB_EDB();
			db.Host = Host;
			db.DatabaseName = "clinic";
			db.STR_PATH_SCRIPTS = PgServer.Scripts;
			return db;
		}

		/// <summary>The values of Keys in a connection string; "" for a key that is not there.</summary>
		private static string[] Values( string ConnectionString, params string[] Keys )
		{
			DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
			object v;
			return Keys.Select( k => b.TryGetValue( k, out v ) ? v.ToString() : "" ).ToArray();
		}

		private static void Rows( string Collection, string Columns, params object[][] Values )
		{
			DataTable t = new DataTable( Collection );
			foreach( string c in Columns.Split( ',' ) )
			{
				t.Columns.Add( c, c == "Length" ? typeof( int ) : c == "Nullable" ? typeof( bool ) : typeof( string ) );
			}
			foreach( object[] v in Values )
			{
				t.Rows.Add( v );
			}
			EDBConnection.SchemaRows[ Collection ] = t;
		}

		// Job 25: host and port, the connection string in each mode, DatabaseName by mode.
		[Fact]
		public void ConnectionStringFollowsHostPortAndMode()
		{
			cDB_EDB db = NewDB( "127.0.0.1:12015" );
			Assert.Equal( new[] { "Remote", "127.0.0.1", "", "12015", "clinic", "admin", "True", "60", "999" },
				Values( db.ConnectionStr, "Type", "Address", "Host", "Port", "Database", "UID", "Ping", "PingInterval", "Timeout" ) );

			db.Host = "edbserver";
			Assert.Equal( new[] { "", "edbserver", "12010" }, Values( db.ConnectionStr, "Address", "Host", "Port" ) );
			db.Host = "edbserver:12x";
			Assert.Equal( new[] { "edbserver", "12010" }, Values( db.ConnectionStr, "Host", "Port" ) );
			db.UseConfigDB = true;
			Assert.Equal( new[] { "Configuration" }, Values( db.ConnectionStr, "Database" ) );
			db.UseConfigDB = false;
			Assert.Equal( "clinic", db.DatabaseName );

			db.EDBMode = cDB_EDB.eEDBMode.FileShare;
			db.DatabaseFolder = "/data/North_Clinic";
			Assert.Equal( new[] { "Local", "/data/North_Clinic", cDB_EDB.EDB_LOCAL_DBNAME, "admin" },
				Values( db.ConnectionStr, "Type", "ConfigPath", "Database", "UID" ) );
			Assert.Equal( "North Clinic", db.DatabaseName );
			Assert.Throws<Exception>( () => db.DatabaseName = "South" );
		}

		// Job 25: TestConnection opens the server in client-server mode and checks the folder in file-share mode.
		[Fact]
		public void TestConnectionChecksServerOrFolder()
		{
			cDB_EDB db = NewDB( "localhost" );
			db.TestConnection();
			db.Host = "";
			Assert.Throws<EDBException>( () => db.TestConnection() );

			db.EDBMode = cDB_EDB.eEDBMode.FileShare;
			db.DatabaseFolder = m_folder;
			Assert.Contains( "either invalid or cannot be accessed", Assert.Throws<FriendlyException>( () => db.TestConnection() ).Message );
			Directory.CreateDirectory( m_folder );
			File.WriteAllText( Path.Combine( m_folder, "EDBConfig.EDBCfg" ), "" );
			Assert.Contains( "does not appear to contain", Assert.Throws<FriendlyException>( () => db.TestConnection() ).Message );
		}

		// Job 26: CreateDatabase in client-server mode empties the folder, creates the database through the
		// Configuration database and runs sql/edb_CO_createdb.sql on it.
		[Fact]
		public void CreateDatabaseClientServer()
		{
			Directory.CreateDirectory( Path.Combine( m_folder, "keep" ) );
			File.WriteAllText( Path.Combine( m_folder, "old.EDBTbl" ), "x" );
			cDB_EDB db = NewDB( "edbserver" );

			Assert.True( db.CreateDatabase( "South", m_folder, false ) );
			List<string> sql = EDBLog.Statements;
			Assert.Equal( "select * from databases order by name", sql[ 0 ] );
			Assert.Equal( "CREATE DATABASE \"South\" PATH '" + m_folder.Replace( "'", "''" ) + "';", sql[ 1 ] );
			Assert.False( File.Exists( Path.Combine( m_folder, "old.EDBTbl" ) ) );
			Assert.True( Directory.Exists( Path.Combine( m_folder, "keep" ) ) );
			Assert.Equal( new[] { "South" }, Values( db.ConnectionStr, "Database" ) );

			Assert.All( sql.Skip( 2 ), s => Assert.Matches( "^CREATE (TABLE \"\\w+\" \\(.*\\)|VIEW \"\\w+\" AS SELECT .*)$", s ) );
			Assert.StartsWith( "CREATE VIEW \"view_invamtalloc\" AS SELECT inv.id AS inv_id,", sql.Last() );
		}

		// Job 26: in file-share mode CreateDatabase makes the folder, writes a new local configuration into it
		// first, and the database always gets the fixed local name.
		[Fact]
		public void CreateDatabaseFileShare()
		{
			cDB_EDB db = NewDB( "edbserver" );
			db.EDBMode = cDB_EDB.eEDBMode.FileShare;

			Assert.True( db.CreateDatabase( "ignored", m_folder, false ) );
			Assert.Equal( new[] {
				"CREATE USER \"admin\" password 'ADMIN_PASSWORD_PLACEHOLDER';",
				"GRANT \"Administrators\" TO \"admin\";",
				"CREATE USER \"std_user\" password 'STD_USER_PASSWORD_PLACEHOLDER';",
				"ALTER USER \"Administrator\" PASSWORD 'ADMIN_PASSWORD_PLACEHOLDER';",
				"CREATE DATABASE \"" + cDB_EDB.EDB_LOCAL_DBNAME + "\" PATH '" + m_folder.Replace( "'", "''" ) + "';" }, EDBLog.Statements.Take( 5 ) );
			Assert.StartsWith( "CREATE TABLE \"abbr\"", EDBLog.Statements[ 5 ] );
			Assert.True( Directory.Exists( m_folder ) );
			Assert.Equal( new[] { m_folder }, Values( db.ConnectionStr, "ConfigPath" ) );
			Assert.Equal( Path.GetFileName( m_folder ).Replace( "_", " " ), db.DatabaseName );
		}

		// Job 26: DropDatabase with and without the files; RegisterDatabase quotes the name and the path.
		[Fact]
		public void DropAndRegisterDatabase()
		{
			cDB_EDB db = NewDB( "edbserver" );
			db.DropDatabase( "South", false );
			db.DropDatabase( "South", true );
			bool exists;
			cEDBHelper.RegisterDatabase( db.ConnectionStr, "Clinic \"A\"", "D:\\Sam's", out exists );
			Assert.False( exists );
			Assert.Equal( new[] { "DROP DATABASE \"South\" KEEP CONTENTS;", "DROP DATABASE \"South\";",
				"CREATE DATABASE \"Clinic \"\"A\"\"\" PATH 'D:\\Sam''s';" }, EDBLog.Statements );
		}

		// Job 27: one statement goes as it is; several go in a SCRIPT, in a transaction unless one of them is DDL;
		// a CREATE FUNCTION text goes unchanged; FillTableStruct asks for no rows.
		[Fact]
		public void ExecSQLWrapsSeveralStatements()
		{
			cDB_EDB db = NewDB( "edbserver" );
			db.ExecSQL( "delete from reclock;", false );
			db.ExecSQL( "update room set name='A' where id=1; update room set name='B' where id=2;" );
			db.ExecSQL( "create table t (id bigint); create index idxt on t (id)", false );
			string function = "CREATE FUNCTION \"f\" () RETURNS INTEGER BEGIN DECLARE i INTEGER; RETURN 1; END";
			db.ExecSQL( function, false );
			db.FillTableStruct( new DataTable(), "select * from room where id=5;" );

			List<string> sql = EDBLog.Statements.Select( s => Regex.Replace( s, @"''\d{4}-\d\d-\d\d \d\d:\d\d:\d\d''", "''T''" ) ).ToList();
			Assert.Equal( "delete from reclock", sql[ 0 ] );
			Assert.Equal( "SCRIPT()" + NL + "BEGIN" + NL + "  START TRANSACTION; " + NL + "  BEGIN" + NL
				+ "    EXECUTE IMMEDIATE 'update room set name=''A'', updatedon =  TIMESTAMP ''T'', updatedby_staff_id = 0 where id=1';" + NL
				+ "    EXECUTE IMMEDIATE ' update room set name=''B'', updatedon =  TIMESTAMP ''T'', updatedby_staff_id = 0 where id=2';" + NL + NL
				+ "    COMMIT;" + NL + "  EXCEPTION" + NL + "    ROLLBACK;" + NL + "  END;" + NL + "END", sql[ 1 ] );
			Assert.Equal( "SCRIPT()" + NL + "BEGIN" + NL + "    EXECUTE IMMEDIATE 'create table t (id bigint)';" + NL
				+ "    EXECUTE IMMEDIATE ' create index idxt on t (id)';" + NL + NL + "END", sql[ 2 ] );
			Assert.Equal( function, sql[ 3 ] );
			Assert.Equal( "select * from room where (id=5) and ((0=1)) range 0", sql[ 4 ] );
		}

		// Job 27: ExecSQLFile drops comment lines, runs a [T] statement without its mark, joins a statement's
		// lines; a CREATE FUNCTION script is split only where each function begins, and is not adjusted.
		[Fact]
		public void ExecSQLFileSplitsStatementsOrFunctions()
		{
			Directory.CreateDirectory( m_folder );
			string file = Path.Combine( m_folder, "a.sql" );
			File.WriteAllLines( file, new[] { "-- tables", "[T] drop table old;", "create table t1 (id bigint,", "  name clob);" } );
			string functions = Path.Combine( m_folder, "f.sql" );
			File.WriteAllLines( functions, new[] { "/* functions */", "CREATE FUNCTION \"a\" () RETURNS INTEGER", "BEGIN", "  RETURN 1;", "END;",
				"CREATE FUNCTION \"b\" (IN \"d\" TIMESTAMP) RETURNS TIMESTAMP", "BEGIN", "  RETURN '2020-01-02 10:00';", "END;" } );
			cDB_EDB db = NewDB( "edbserver" );

			db.ExecSQLFile( file );
			db.ExecSQLFile( functions );
			Assert.Equal( new[] { "drop table old", "create table t1 (id bigint,   name clob)",
				"CREATE FUNCTION \"a\" () RETURNS INTEGER" + NL + "BEGIN" + NL + "  RETURN 1;" + NL + "END;",
				"CREATE FUNCTION \"b\" (IN \"d\" TIMESTAMP) RETURNS TIMESTAMP" + NL + "BEGIN" + NL + "  RETURN '2020-01-02 10:00';" + NL + "END;" },
				EDBLog.Statements );
		}

		/// <summary>An adapter on room, with its table (id, name) in Room; each command it sends is added to Sent.</summary>
		private static DbDataAdapter RoomAdapter( cDB_EDB db, List<EDBCommand> Sent, out DataTable Room )
		{
			DbDataAdapter adap = db.GetDataAdapter( "select * from room where id=-1" );
			( (EDBDataAdapter)adap ).RowUpdating += ( s, e ) => Sent.Add( e.Command );
			Room = new DataTable( "room" );
			db.FillTableFromAdap( Room, adap );
			Room.Columns.Add( "id", typeof( long ) );
			Room.Columns.Add( "name", typeof( string ) );
			return adap;
		}

		/// <summary>The value an insert or update sends for Field, through the parameter that carries it; null when none.</summary>
		private static object Sent( EDBCommand Cmd, string Field )
		{
			int i = cDBFuncs.SQLGetFieldIndexFromInsert( Cmd.CommandText, Field );
			Match m = Regex.Match( Cmd.CommandText, "\"?" + Field + "\"? = :(\\w+)" );
			return i >= 0 ? Cmd.Parameters[ i ].Value : m.Success ? Cmd.Parameters[ m.Groups[ 1 ].Value ].Value : null;
		}

		// Job 27: through GetDataAdapter an insert gets a new id (when -1) and the four stamps, an update the two
		// updated stamps, and a delete goes through cDB_RefInt as one transaction instead of the adapter's DELETE.
		[Fact]
		public void AdapterStampsAndRoutesDeletes()
		{
			cDB_EDB db = NewDB( "edbserver" );
			db.LONG_USER_STAFF_ID = 7;
			List<EDBCommand> sent = new List<EDBCommand>();
			DataTable room;
			DbDataAdapter adap = RoomAdapter( db, sent, out room );
			room.Columns.Add( "updatedon", typeof( DateTime ) );
			DataRow added = room.Rows.Add( -1L, "Room 1" );
			DataRow kept = room.Rows.Add( 42L, "Room 2" );

			db.UpdateAdapter( adap, new[] { added, kept } );
			kept[ "name" ] = "Room 3";
			db.UpdateAdapter( adap, new[] { kept } );
			kept.Delete();
			db.UpdateAdapter( adap, new[] { kept } );

			Assert.True( (long)Sent( sent[ 0 ], "id" ) > 0 );
			Assert.Equal( 42L, Sent( sent[ 1 ], "id" ) );
			Assert.Equal( new object[] { 7L, 7L }, new[] { Sent( sent[ 1 ], "updatedby_staff_id" ), Sent( sent[ 1 ], "createdby_staff_id" ) } );
			Assert.IsType<DateTime>( Sent( sent[ 1 ], "updatedon" ) );
			Assert.Equal( 7L, Sent( sent[ 2 ], "updatedby_staff_id" ) );
			Assert.IsType<DateTime>( Sent( sent[ 2 ], "updatedon" ) );
			List<string> sql = EDBLog.Statements;
			Assert.StartsWith( "SCRIPT()" + NL + "BEGIN" + NL + "  START TRANSACTION; " + NL + "  BEGIN" + NL
				+ "    EXECUTE IMMEDIATE 'update app set room_id=null where room_id=42';", sql[ 4 ] );
			Assert.Contains( "    EXECUTE IMMEDIATE 'delete from \"room\" where id=42';" + NL + NL + "    COMMIT;", sql[ 4 ] );
			Assert.Equal( 5, sql.Count );

			// Record stamping held off on a new object, and again after CleanUp makes a new dialect adjuster.
			cDB_EDB quiet = NewDB( "edbserver" );
			quiet.SuppressRecordStamping = true;
			sent.Clear();
			adap = RoomAdapter( quiet, sent, out room );
			room.Rows.Add( -1L, "Room 4" );
			quiet.UpdateAdapter( adap, room.Select() );
			quiet.CleanUp();
			quiet.SuppressRecordStamping = true;
			quiet.ExecSQL( "insert into room (id, name) values (1, 'C')" );
			Assert.Equal( new object[] { true, null, "insert into room (id, name) values (1, 'C')" },
				new[] { (long)Sent( sent[ 0 ], "id" ) > 0, Sent( sent[ 0 ], "createdon" ), EDBLog.Statements.Last() } );
		}

		// Job 27: each thread keeps one open connection per connection string, reused until cleared.
		[Fact]
		public void ConnectionCachePerThread()
		{
			cDB_EDB db = NewDB( "edbserver" );
			DbConnection con = db.GetConnectionObject();
			db.ExecSQL( "delete from reclock", false );
			Assert.Same( con, db.GetConnectionObject() );
			Assert.Equal( ConnectionState.Open, con.State );
			DbConnection other = null;
			Thread t = new Thread( () => other = db.GetConnectionObject() );
			t.Start();
			t.Join();
			Assert.NotSame( con, other );

			// threads that look up, add and free connections at the same time all get through
			Exception failed = null;
			Thread[] workers = Enumerable.Range( 0, 40 ).Select( n => new Thread( () =>
			{
				try
				{
					for( int i = 0; i < 200; i++ ) db.ExecSQL( "delete from reclock", false );
				}
				catch( Exception ex )
				{
					failed = ex;
				}
			} ) ).ToArray();
			Array.ForEach( workers, w => w.Start() );
			Array.ForEach( workers, w => w.Join() );
			Assert.Null( failed );
			db.DatabaseName = "South";
			Assert.NotSame( con, db.GetConnectionObject() );

			db.DatabaseName = "clinic";
			db.ClearAllConnections();
			Assert.Equal( ConnectionState.Closed, con.State );
			Assert.NotSame( con, db.GetConnectionObject() );
		}

		// Job 29: the engine's tables, views, columns and indexes come back in the project's own schema tables.
		[Fact]
		public void SchemaIsTranslated()
		{
			Rows( "tables", "Name", new object[] { "room" }, new object[] { "per" } );
			Rows( "views", "Name,Definition", new object[] { "view_invamtalloc", "select inv.id as inv_id from inv" } );
			Rows( "tablecolumns", "TableName,Name,Type,Length,Nullable,DefaultExpr", new object[] { "room", "id", "BigInt", 0, false, null },
				new object[] { "room", "name", "VarChar", 250, true, "'x'" }, new object[] { "per", "dob", "Date", 0, true, null },
				new object[] { "odd", "g", "GUID", 0, true, null } );
			Rows( "viewcolumns", "ViewName,Name,Type,Length", new object[] { "view_invamtalloc", "amtalloc", "Decimal", 19 } );
			Rows( "indexes", "TableName,Name,Type", new object[] { "room", "PK_room", "Primary Key" }, new object[] { "room", "idxroom_name", "Unique" },
				new object[] { "room", "idxroom_clinic_id", "Index" }, new object[] { "per", "PK_per", "Primary Key" } );
			cDB_EDB db = NewDB( "edbserver" );

			Assert.Equal( new[] { "room", "per" }, db.GetTableList() );
			Assert.Equal( new[] { "view_invamtalloc" }, db.GetViewList() );
			Assert.Equal( "select inv.id as inv_id from inv", db.GetAllViewDefinitions()[ "view_invamtalloc" ] );
			Func<DataTable, string> text = t => string.Join( "|", t.Rows.Cast<DataRow>().Select( r => string.Join( ",", r.ItemArray ) ) );
			Assert.Equal( "id,System.Int64,0,False,,BigInt|name,System.String,250,True,'x',VarChar", text( db.GetTableSchema( "room" ) ) );
			Assert.Equal( "amtalloc,System.Decimal,19,,,Decimal", text( db.GetTableSchema( "view_invamtalloc" ) ) );
			Assert.Contains( "GetDOTNETTypeFromEDBType() failed on: GUID", Assert.Throws<Exception>( () => db.GetTableSchema( "odd" ) ).Message );
			Assert.Equal( "PK_room,True,True|idxroom_name,True,False|idxroom_clinic_id,False,False", text( db.GetIndexSchema( "room" ) ) );
			Assert.Equal( 4, db.GetIndexSchema( "" ).Rows.Count );
			Assert.Equal( 0, db.GetConstraintSchema( "room" ).Rows.Count );
		}

		// Job 29: HandleDBException turns each engine error code it knows into a message or a marker.
		[Fact]
		public void HandleDBExceptionMapsEngineErrors()
		{
			cDB_EDB db = NewDB( "edbserver" );
			Func<int, string, string> handle = ( Code, Message ) => db.HandleDBException( new EDBException( Code, Message ) );

			Assert.StartsWith( "This database has been updated to a newer version", handle( 100, "made by a newer version of the engine" ) );
			Assert.StartsWith( "A METADATA error has been detected in your database (room).", handle( 100, "The internal structure does not match for the table room (The catalog)" ) );
			Assert.Equal( "EDB_ERROR_CORRUPT|room", handle( 100, "There is an error in the metadata for the table room (The catalog)" ) );
			Assert.Equal( "", handle( 100, "other" ) );
			Assert.Equal( "EDB_EDBCONFIG_SHARING_ERROR", handle( 300, "Cannot lock the database" ) );
			Assert.StartsWith( "Unable to get exclusive access to table 'room'.", handle( 300, "Cannot lock the table room for exclusive access" ) );
			Assert.Equal( "A field called 'notes' already exists - please enter a different name.|Duplicate Field Name",
				handle( 400, "ElevateDB Error #400 Cannot create (The column notes already exists in the table room)" ) );
			Assert.Equal( "EDB_EDBCONFIG_CORRUPT", handle( 501, "The configuration file is corrupt" ) );
			Assert.Equal( "EDB_ERROR_CORRUPT|room", handle( 601, "The table room is corrupt" ) );
			Assert.Equal( "The field 'name' (in the table 'abbr') must have a value.|Required Field Value Missing",
				handle( 1004, "The column name in the table abbr cannot be NULL" ) );
			Assert.Equal( "A record already exists with the value 'a@b.c'." + NL + "Please enter a unique value for the 'email' field.|Duplicate Record Value",
				handle( 1004, "The constraint idxper_email_constraint for the table per has been violated (Duplicate key a@b.c found)" ) );
			Assert.Equal( "Check failed", handle( 1004, "Check failed" ) );
			Assert.StartsWith( "Your connection to the database was lost", handle( 1107, "Connection lost" ) );
			Assert.Equal( "EDB_CANT_CONNECT_TO_LOCAL_SERVICE", handle( 1100, "Cannot connect to localhost" ) );
			Assert.Equal( "", handle( 1100, "Cannot connect to edbserver" ) );
			Assert.Equal( "EDB_EDBCONFIG_CORRUPT", db.HandleDBException( new EEDBException( 501, "corrupt" ) ) );
			Assert.Equal( "", db.HandleDBException( new InvalidOperationException( "not the engine" ) ) );
			Assert.True( db.IsDuplicateRecordException( new EDBException( 1004, "" ) ) );

			Exception missing = Record.Exception( () => db.GetCannedTable( "select * from view_missing where inv_id=1" ) );
			Assert.Equal( "EDB_MISSING_VIEW", db.HandleDBException( missing ) );
		}

		// Job 29: DDL calls send the engine's SQL; GetSQLDOWSet numbers Monday 1 to Sunday 7.
		[Fact]
		public void DDLCallsSendEngineSQL()
		{
			Rows( "tables", "Name", new object[] { "form_a" }, new object[] { "form_a_design" } );
			Rows( "views", "Name,Definition", new object[] { "view_b", "" } );
			cDB_EDB db = NewDB( "edbserver" );

			db.AddMemoColumn( "room", "memo" );
			db.RenameColumn( "room", "name", "name" );
			db.RenameColumn( "room", "name", "title" );
			Assert.Throws<Exception>( () => db.CreateFormTable( "notes" ) );
			Assert.Throws<FriendlyException>( () => db.CreateFormTable( "form_a" ) );
			db.CreateFormTable( "form_b" );
			db.CreateFormDesignTable( "form_a_design" );
			db.CopyFormTable( "form_a", "form_c" );
			db.BackupTable( "room", "room_bak", "deleted=true" );
			db.DropAllViews();
			Assert.Equal( "(1,5,7)", db.GetSQLDOWSet( cDateTime.eDaysOfWeek.MONDAY | cDateTime.eDaysOfWeek.FRIDAY | cDateTime.eDaysOfWeek.SUNDAY ) );
			Assert.Equal( "", db.GetSQLDOWSet( 0 ) );

			Assert.Equal( new[] {
				"alter table room add memo clob",
				"alter table room rename column \"name\" to \"title\"",
				"SCRIPT()" + NL + "BEGIN" + NL + "    EXECUTE IMMEDIATE 'CREATE TABLE form_b ( updatedby_staff_id bigint, updatedon timestamp, createdby_staff_id bigint, createdon timestamp,   id bigint NOT NULL,   per_id bigint NOT NULL,   cas_id bigint,   sess_id bigint,   PRIMARY KEY(id) )';" + NL
					+ "    EXECUTE IMMEDIATE ' CREATE INDEX idxform_b_per_id ON form_b(per_id)';" + NL
					+ "    EXECUTE IMMEDIATE ' CREATE INDEX idxform_b_cas_id ON form_b(cas_id)';" + NL
					+ "    EXECUTE IMMEDIATE ' CREATE INDEX idxform_b_sess_id ON form_b(sess_id)';" + NL + NL + "END",
				"SCRIPT()" + NL + "BEGIN" + NL + "    EXECUTE IMMEDIATE 'create table form_c (like form_a)';" + NL
					+ "    EXECUTE IMMEDIATE '\r\nalter table form_c add CONSTRAINT randomN_pkey PRIMARY KEY (id)';" + NL
					+ "    EXECUTE IMMEDIATE '\r\nCREATE INDEX idxrandomN_cas_id ON form_c (cas_id)';" + NL
					+ "    EXECUTE IMMEDIATE '\r\nCREATE INDEX idxrandomN_per_id ON form_c (per_id)';" + NL
					+ "    EXECUTE IMMEDIATE '\r\nCREATE INDEX idxrandomN_sess_id ON form_c (sess_id)';" + NL + NL + "END",
				"SCRIPT()" + NL + "BEGIN" + NL + "    EXECUTE IMMEDIATE 'CREATE TABLE form_c_design (like form_a_design)';" + NL
					+ "    EXECUTE IMMEDIATE ' ALTER TABLE form_c_design add CONSTRAINT randomN_pkey PRIMARY KEY (id)';" + NL + NL + "END",
				"insert into form_c_design select * from form_a_design",
				"DROP TABLE room_bak",
				"CREATE TABLE room_bak (LIKE room)",
				"INSERT INTO room_bak SELECT * FROM room WHERE deleted=true",
				"DROP VIEW view_b" }, EDBLog.Statements.Select( s => Regex.Replace( s, @"random\d{5}", "randomN" ) ) );
		}
	}
}
