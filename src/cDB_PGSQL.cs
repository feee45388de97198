/*
 * Implements the PostgreSQL flavour of the cDB data layer on top of the PgSql provider. Host,
 * port, database, user and timeout are held in fields and folded into one cached connection string
 * whenever any of them changes. getCon opens that string, or switches to an 'admin' connection
 * while admin mode is on, and the query and command methods open and dispose a connection per
 * call. Commands run asynchronously while Application.DoEvents keeps the UI alive, and an optional
 * OnCanRetryDBOp callback decides whether to retry failures. License values live as single-row
 * tables in the postgres database, and schema helpers turn catalog data into common DataTables and
 * build form tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using PSLib;
using PSExc;
using Devart.Data.PostgreSql;
using Devart.Data;
using Devart.Common;

namespace ObvaNex
{
	public class cDB_PGSQL : cDB
	{
		#region private members

		/// <summary>
		/// Used as the connection-open timeout in BuildConnectionString and as CommandTimeout on
		/// every command this class creates; TestConnection lowers it to 20 for a moment and then
		/// sets it back to this value.
		/// </summary>
		const int DEFAULT_TIMEOUT = 999;

		// real attributes
		private string m_host = "localhost";
		/// <summary>
		/// Host and port are split by the Host setter; a value without a ':' part resets the port
		/// to this default.
		/// </summary>
		private int m_port = 5432;
		private string m_databaseName = "";
		/// <summary>
		/// Login role for the cached connection string: std_user until GetLogonResultTable finds a
		/// staff row, after which it becomes that staff member's id; CleanUp sets it back.
		/// </summary>
		private string m_username = "std_user";
		private int m_timeout = DEFAULT_TIMEOUT;
		/// <summary>
		/// Either empty or '_' plus the hosted client reference; it is appended to every license
		/// table name so each hosted client gets its own rows in the shared postgres database.
		/// </summary>
		private string m_license_postfix = "";
		/// <summary>
		/// Created lazily by AdjustSQLManager and dropped by CleanUp.
		/// </summary>
		private cAdjustSQL_PGSQL m_adjustSQL;

		#endregion

		#region Constructors / Destructors

		/// <summary>
		/// Sets the two passwords that BuildConnectionString chooses between; callers can overwrite
		/// them through the properties before any connection is built.
		/// </summary>
		public cDB_PGSQL()
		{
			this.StdPassword = "<STD_PASSWORD>";
			this.AdminPassword = "<ADMIN_PASSWORD>";
		}

		#endregion

		#region that the rest of the class needs to know

		public string StdPassword { get; set; }
		public string AdminPassword { get; set; }

		/// <summary>
		/// Creates the adjuster only once, but copies the format settings and delegates from this
		/// object on every read, so a change made here after the first access still reaches the
		/// adjuster on the next one.
		/// </summary>
		public override cAdjustSQL AdjustSQLManager
		{
			get
			{
				if( m_adjustSQL == null )
				{
					m_adjustSQL = new cAdjustSQL_PGSQL();
				}

				m_adjustSQL.AddressFormat = this.AddressFormat;
				m_adjustSQL.GetActiveClinicID = this.GetActiveClinicID;
				m_adjustSQL.GetCustomFieldsForTable = this.GetCustomFields;
				m_adjustSQL.LONG_USER_STAFF_ID = this.LONG_USER_STAFF_ID;
				m_adjustSQL.NameFormat = this.NameFormat;
				m_adjustSQL.STR_USER_KNOWNAS = this.STR_USER_KNOWNAS;
				m_adjustSQL.STR_USER_NAME = this.STR_USER_NAME;

				return m_adjustSQL;
			}
		}
		public string HostedClientRef
		{
			get
			{
				// Stripping '_' and spaces from both ends undoes the prefix added by the setter:
				// setting 'abc' stores '_abc' and reading gives back 'abc'.
				return m_license_postfix.Trim( new char[] { '_', ' ' } );
			}
			set
			{
				// An empty reference leaves the postfix empty, so license tables keep their plain
				// names such as 'cov6_license'.
				if( value == "" )
				{
					m_license_postfix = "";
				}
				else
				{
					m_license_postfix = "_" + value;
				}
			}
		}
		public string Host
		{
			get
			{
				return m_host;
			}
			set
			{
				// parse out optional port first, default port otherwise
				m_host = value;
				// Reset before parsing so that a host without a port never keeps the port from an
				// earlier value.
				m_port = 5432;
				int i = m_host.IndexOf( ':' );
				try
				{
					if( i >= 0 )
					{
						// Everything after the first ':' must be an integer: 'dbserver:5433' gives
						// host 'dbserver' and port 5433, while 'dbserver:' or 'dbserver:abc'
						// raises FormatException and is turned into the message below.
						m_port = Convert.ToInt32( m_host.Substring( i + 1 ) );
						m_host = m_host.Remove( i );
					}
					UpdateConnectionStr();
				}
				catch( FormatException )
				{
					throw new FriendlyException( "Please enter the server name in one of the following formats :-\n  <hostname/ipaddress>'\n  <hostname/ipaddress>:<port>", "Invalid Server Name" );
				}
			}
		}
		/// <summary>
		/// Read-only; the only way to change it is a ':port' suffix on Host.
		/// </summary>
		public int Port
		{
			get
			{
				return m_port;
			}
		}
		public int Timeout
		{
			get
			{
				return m_timeout;
			}
			set
			{
				m_timeout = value;
				// Each connection setting rebuilds the cached string at once, so the next getCon
				// picks up the new value.
				UpdateConnectionStr();
			}
		}
		/// <summary>
		/// Builds a pooled, Unicode connection string for the public schema; the password is
		/// AdminPassword only when the user name is exactly 'admin', otherwise StdPassword, which
		/// also covers the per-staff roles created at logon.
		/// </summary>
		private string BuildConnectionString( string aHost, int aPort, string aDatabase, string aUsername, int aTimeout )
		{
			// build the connection string and remember it for later
			PgSqlConnectionStringBuilder builder = new PgSqlConnectionStringBuilder();

			builder.UserId = aUsername;
			builder.Password = aUsername == "admin" ? AdminPassword : StdPassword;
			builder.Host = aHost;
			builder.Port = aPort;
			builder.Database = aDatabase;
			builder.Unicode = true;
			builder.Schema = "public";
			builder.Pooling = true;
			builder.ConnectionTimeout = aTimeout;

			return builder.ToString();
		}
		/// <summary>
		/// Cached result of BuildConnectionString for the current user and database; admin
		/// connections never use it and build their own string each time.
		/// </summary>
		private string ConnectionStr
		{
			get;
			set;
		}
		private void UpdateConnectionStr()
		{
			ConnectionStr = BuildConnectionString( m_host, m_port, m_databaseName, m_username, m_timeout );
		}
		/// <summary>
		/// Callers get an already opened connection and must dispose it themselves.
		/// </summary>
		public override DbConnection GetConnectionObject()
		{
			return getCon();
		}
		/// <summary>
		/// While m_useAdminCon is set, every caller of getCon (ExecSQL, FillTable, the schema
		/// readers) runs as 'admin' instead of the logged-on role.
		/// </summary>
		private PgSqlConnection getCon()
		{
			if( m_useAdminCon )
			{
				return getAdminCon();
			}

			PgSqlConnection tmpCon = new PgSqlConnection( ConnectionStr );

			// Each failed Open is reported to OnCanRetryDBOp with a counter that starts at 1 and
			// grows by one per failure; the handler's out flag decides whether to try the same
			// connection object again. With no handler attached the first failure is rethrown.
			bool bCanRetry = false;
			int RetryCount = 1;
			do
			{
				bCanRetry = false;
				try
				{
					tmpCon.Open();
				}
				catch( Exception ex )
				{
					if( OnCanRetryDBOp != null )
						OnCanRetryDBOp( ex, RetryCount++, out bCanRetry );
					if( !bCanRetry )
						throw ex;
				}
			}
			while( bCanRetry );
			return tmpCon;
		}
		private PgSqlConnection getAdminCon()
		{
			// With no database chosen yet, the admin connection falls back to the 'postgres'
			// database.
			return getAdminCon( m_databaseName != "" ? m_databaseName : "postgres" );
		}
		/// <summary>
		/// Same open-and-retry pattern as getCon, but the connection string is built on the fly for
		/// user 'admin' and the given database, leaving ConnectionStr unchanged.
		/// </summary>
		private PgSqlConnection getAdminCon( string DatabaseName )
		{
			// build the connection string and remember it for later
			PgSqlConnection tmpCon = new PgSqlConnection( BuildConnectionString( m_host, m_port, DatabaseName, "admin", m_timeout ) );

			bool bCanRetry = false;
			int RetryCount = 1;
			do
			{
				bCanRetry = false;
				try
				{
					tmpCon.Open();
				}
				catch( Exception ex )
				{
					if( OnCanRetryDBOp != null )
						OnCanRetryDBOp( ex, RetryCount++, out bCanRetry );
					if( !bCanRetry )
						throw ex;
				}
			}
			while( bCanRetry );
			return tmpCon;
		}
		/// <summary>
		/// Fills a new list through the IList overload, which reads pg_database over an admin
		/// connection.
		/// </summary>
		public List<string> GetDatabaseList( bool IncludeSystemDBs )
		{
			List<string> TmpList = new List<string>();
			GetDatabaseList( TmpList, IncludeSystemDBs );
			return TmpList;
		}
		public void GetDatabaseList( IList List, bool IncludeSystemDBs )
		{
			using( PgSqlConnection con = getAdminCon() )
			{
				using( PgSqlCommand cmd = new PgSqlCommand() )
				{
					cmd.Connection = con;
					cmd.CommandTimeout = DEFAULT_TIMEOUT;
					cmd.CommandText = "select datname from pg_catalog.pg_database order by datname";
					using( PgSqlDataReader Reader = cmd.ExecuteReader() )
					{
						// The list is cleared only once the query has succeeded, so after a failed
						// connection or query the caller's list keeps its previous content.
						List.Clear();
						while( Reader.Read() )
						{
							string s = Reader.GetString( 0 );
							// Without IncludeSystemDBs, 'postgres' and any name containing
							// 'template' are skipped: 'template0', 'template1' and also a user
							// database called 'mytemplate' are left out. The test is case
							// sensitive.
							if( IncludeSystemDBs || s != "postgres" && s.IndexOf( "template" ) == -1 )
								List.Add( s );
						}
						Reader.Close();
					}
				}
			}
		}
		/// <summary>
		/// Lists login names from pg_user over the current connection; GetLogonResultTable uses it
		/// to decide whether a staff role must be created first.
		/// </summary>
		public List<string> GetRoles()
		{
			DataTable tbl = GetCannedTable( "SELECT usename FROM pg_user" );
			List<string> ReturnList = new List<string>();
			foreach( DataRow row in tbl.Rows )
			{
				ReturnList.Add( row[0].ToString() );
			}
			return ReturnList;
		}
		/// <summary>
		/// Runs from the 'postgres' database because PostgreSQL refuses to drop the database a
		/// session is connected to. The name is wrapped in double quotes so its case and any spaces
		/// are kept as given.
		/// </summary>
		public void DropDatabase( string DBName )
		{
			using( PgSqlConnection con = getAdminCon( "postgres" ) )
			{
				using( PgSqlCommand cmd = new PgSqlCommand( "DROP DATABASE \"" + DBName + "\"", con ) )
				{
					cmd.CommandTimeout = DEFAULT_TIMEOUT;

					// The command runs asynchronously while Application.DoEvents pumps window
					// messages, keeping the UI responsive; EndExecuteNonQuery then rethrows any
					// server error.
					IAsyncResult async = cmd.BeginExecuteNonQuery( null, null );
					while( !async.IsCompleted )
						Application.DoEvents();
					cmd.EndExecuteNonQuery( async );
				}
			}
		}
		/// <summary>
		/// Returns false after warning the user if the name is taken. Otherwise it creates the
		/// database as 'admin', makes it the current DatabaseName, tries to add plpgsql and, when
		/// asked, runs the three setup scripts. Any exception from the create or the scripts
		/// propagates, and a database created before a failing script is left in place.
		/// </summary>
		public bool CreateDatabase( string NewDBName, bool RunCreateScript )
		{
			// Checks against the full list, system databases included, so a name like 'postgres'
			// is also refused.
			if( cMisc.ListIndexOfNC( GetDatabaseList( true ), NewDBName ) >= 0 )
			{
				MessageBox.Show
				(
					"A database called '" + NewDBName + "' already exists." + Environment.NewLine + "You cannot create a database with the same name.",
					"Database Already Exists",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning
				);
				return false;
			}

			// create a new database using the admin account so it'll be owned by admin
			using( PgSqlConnection con = getAdminCon( "postgres" ) )
			{
				// ENCODING 'UTF8' matches the Unicode setting used in every connection string.
				using( PgSqlCommand cmd = new PgSqlCommand( "CREATE DATABASE \"" + NewDBName + "\" ENCODING 'UTF8'", con ) )
				{
					cmd.CommandTimeout = DEFAULT_TIMEOUT;

					IAsyncResult async = cmd.BeginExecuteNonQuery( null, null );
					while( !async.IsCompleted )
						Application.DoEvents();
					cmd.EndExecuteNonQuery( async );
				}
			}

			// update the database name
			m_databaseName = NewDBName;
			// From here on the ordinary connection string also points at the new database, even if
			// a later step throws.
			UpdateConnectionStr();

			// try creating the plpgsql language (default on the newer versions :)
			using( PgSqlConnection con = getAdminCon( m_databaseName ) )
			{
				using( PgSqlCommand cmd = new PgSqlCommand( "CREATE LANGUAGE plpgsql", con ) )
				{
					// A failure of CREATE LANGUAGE is swallowed, so an existing language, or any
					// other error at this step, does not stop the setup.
					try
					{
						cmd.CommandTimeout = DEFAULT_TIMEOUT;

						IAsyncResult async = cmd.BeginExecuteNonQuery( null, null );
						while( !async.IsCompleted )
							Application.DoEvents();
						cmd.EndExecuteNonQuery( async );
					}
					catch( Exception )
					{
						// ignore it - probably already exists
					}
				}

				// now create the default tables
				if( RunCreateScript )
				{
					// The scripts run in this fixed order on the same admin connection, so the
					// objects they create are owned by 'admin'; the first one that fails stops the
					// rest.
					using( PgSqlScript SQLScript = new PgSqlScript() )
					{
						SQLScript.Connection = con;
						SQLScript.CommandTimeout = DEFAULT_TIMEOUT;

						// Script files are read from the folder named by STR_PATH_SCRIPTS, joined
						// with a backslash.
						SQLScript.ScriptText = File.ReadAllText( STR_PATH_SCRIPTS + "\\pgsql_CO_createdb.sql" );
						SQLScript.Execute();
						SQLScript.ScriptText = File.ReadAllText( STR_PATH_SCRIPTS + "\\pgsql_CO_setup_triggers.sql" );
						SQLScript.Execute();
						SQLScript.ScriptText = File.ReadAllText( STR_PATH_SCRIPTS + "\\pgsql_CO_setup_access.sql" );
						SQLScript.Execute();
					}
				}
			}

			return true;
		}
		/// <summary>
		/// Keeps each license value as the only row of a one-column table named after the product
		/// and postfix. A missing table is created, an existing one is emptied, then the row is
		/// inserted, so after success the table holds exactly one row.
		/// </summary>
		private void SetCustomLicenseData( string TableName, string Data )
		{
			using( PgSqlConnection con = getAdminCon( "postgres" ) )	// license data is stored in the postgres db, not the main/client db
			{
				// GetTableList is given this connection, so it lists tables of the postgres
				// database and does not dispose the connection.
				bool exists = GetTableList( con ).Contains( TableName );
				using( PgSqlCommand cmd = new PgSqlCommand() )
				{
					cmd.Connection = con;
					cmd.CommandTimeout = DEFAULT_TIMEOUT;
					if( !exists )
					{
						cmd.CommandText = "create table " + TableName + " ( license text ) without oids;";
						cmd.ExecuteNonQuery();
					}
					else
					{
						cmd.CommandText = "delete from " + TableName + ";";
						cmd.ExecuteNonQuery();
					}
					cmd.CommandText = "insert into " + TableName + " values ('" + Data + "');";
					cmd.ExecuteNonQuery();
				}
			}
		}
		/// <summary>
		/// Returns string.Empty in three cases: the table did not exist (it is created as a side
		/// effect), the table has no rows, or the first value cannot be read; callers treat empty
		/// as 'not set'.
		/// </summary>
		private string GetCustomLicenseData( string TableName )
		{
			using( PgSqlConnection con = getAdminCon( "postgres" ) )	// license data is stored in the postgres db, not the main/client db
			{
				bool exists = GetTableList( con ).Contains( TableName );
				using( PgSqlCommand cmd = new PgSqlCommand() )
				{
					cmd.Connection = con;
					cmd.CommandTimeout = DEFAULT_TIMEOUT;
					if( !exists )
					{
						cmd.CommandText = "create table " + TableName + " ( license text ) without oids;";
						cmd.ExecuteNonQuery();
						return string.Empty;
					}
					else
					{
						cmd.CommandText = "select * from " + TableName + ";";
						DataTable Tmp = new DataTable();
						using( PgSqlDataReader Reader = cmd.ExecuteReader() )
						{
							Tmp.Load( Reader );
						}
						// An empty table makes Rows[0] throw, which is caught and mapped to an
						// empty string.
						try
						{
							return cDBFuncs.ToString(Tmp.Rows[0][0]);
						}
						catch( Exception )
						{
							return string.Empty;
						}
					}
				}
			}
		}

		/// <summary>
		/// Removing a license stores an empty row rather than dropping the table, so a later
		/// GetLicense reads '' and marks the license invalid.
		/// </summary>
		public void RemoveLicense()
		{
			RemoveLicense( cDB_PGSQL.STR_APP_PREFIX );
		}
		public void RemoveLicense( string ProductStr )
		{
			// For product 'COv6' with client reference 'abc' the table is 'cov6_license_abc'.
			SetCustomLicenseData( ProductStr.ToLower() + "_license" + m_license_postfix, "" );
		}
		public void SetLicense( PSPieChart.cCOv4PieChart aLicense )
		{
			SetLicense( aLicense, cDB_PGSQL.STR_APP_PREFIX );
		}
		public void SetLicense( PSPieChart.cCOv4PieChart aLicense, string ProductStr )
		{
			SetCustomLicenseData( ProductStr.ToLower() + "_license" + m_license_postfix, aLicense.ExportLicenseAsEncryptedString() );
		}
		public void GetLicense( PSPieChart.cCOv4PieChart aLicense )
		{
			GetLicense( aLicense, cDB_PGSQL.STR_APP_PREFIX );
		}
		public void GetLicense( PSPieChart.cCOv4PieChart aLicense, string ProductStr )
		{
			string str = GetCustomLicenseData( ProductStr.ToLower() + "_license" + m_license_postfix );
			// An empty stored value marks the license invalid without importing anything.
			if( str == "" )
			{
				aLicense.IsValid = false;
				return;
			}
			else
			{
				aLicense.ImportLicenseFromEncryptedString( str );

				// check valid account
				if( !aLicense.IsValid )
				{
					// If the normal import leaves the license invalid, a second import with the
					// alternate key pair is tried; when that one succeeds, SetLicense replaces the
					// stored text with the value of ExportLicenseAsEncryptedString.
					if( aLicense.ImportLicenseFromEncryptedString( str, "<DEMO_KEY_1>", "<DEMO_KEY_2>" ) ) // its the demo
					{
						SetLicense( aLicense, ProductStr ); // reset the license without the demo backdoor
					}
				}
			}
		}
		public void SetLicense3Info( int license_id )
		{
			SetLicense3Info( license_id, cDB_PGSQL.STR_APP_PREFIX );
		}
		public void SetLicense3Info( int license_id, string ProductStr )
		{
			// this needs to be saved as a string as it might be passed out to the native ODBC dll as an
			// encrypted string --- it can't handle typed data at the moment
			string Tmp = cEncrypt.DESEncryptString( license_id.ToString(), "<LICENSE3_KEY>" );
			// Uses its own '_license3' table so it never overwrites the main license row.
			SetCustomLicenseData( ProductStr.ToLower() + "_license3" + m_license_postfix, Tmp );
		}
		public int GetLicense3Info()
		{
			return GetLicense3Info( cDB_PGSQL.STR_APP_PREFIX );
		}
		/// <summary>
		/// Returns -1 when nothing usable is stored: an empty decrypted value, or text that
		/// int.Parse rejects such as '12a'.
		/// </summary>
		public int GetLicense3Info( string ProductStr )
		{
			string sData = GetCustomLicenseData( ProductStr.ToLower() + "_license3" + m_license_postfix );
			sData = cEncrypt.DESDecryptString( sData, "<LICENSE3_KEY>" );
			if( sData == "" )
			{
				return -1;
			}
			try
			{
				return int.Parse( sData );
			}
			catch( Exception )
			{
				return -1;
			}
		}

		/// <summary>
		/// Stored as 'YES|' or 'NO|' followed by the date from cDateTime.ToUniDateString;
		/// GetLicense4Info splits the text on the same '|'. This pair always uses STR_APP_PREFIX
		/// and has no product overload.
		/// </summary>
		public void SetLicense4Info( bool HasSupport, DateTime SupportExpiry )
		{
			string Tmp = HasSupport ? "YES" : "NO";
			Tmp += "|" + cDateTime.ToUniDateString( SupportExpiry );

			SetCustomLicenseData( cDB_PGSQL.STR_APP_PREFIX.ToLower() + "_license4" + m_license_postfix, Tmp );
		}
		/// <summary>
		/// Both outputs are null when no value is stored; otherwise HasSupport is true only for the
		/// exact text 'YES' that StrGetName returns for the '|' split.
		/// </summary>
		public void GetLicense4Info( out bool? HasSupport, out DateTime? SupportExpiry )
		{
			string Tmp = GetCustomLicenseData( cDB_PGSQL.STR_APP_PREFIX.ToLower() + "_license4" + m_license_postfix );
			if( Tmp == "" )
			{
				HasSupport = null;
				SupportExpiry = null;
			}
			else
			{
				HasSupport = cString.StrGetName( Tmp, '|' ) == "YES";
				SupportExpiry = cDBFuncs.ToDateTime( cDateTime.FromUniDateString( cString.StrGetValue( Tmp, '|' ) ) );
			}
		}
		public void SetLicensePCID( string PCID )
		{
			string Tmp = cEncrypt.DESEncryptString( PCID, "<PCID_KEY>" );
			SetCustomLicenseData( cDB_PGSQL.STR_APP_PREFIX.ToLower() + "_pcid" + m_license_postfix, Tmp );
		}
		public string GetLicensePCID()
		{
			return GetLicensePCID( cDB_PGSQL.STR_APP_PREFIX );
		}
		/// <summary>
		/// Returns the stored id decrypted, or creates, stores and returns a new one when none
		/// exists, so once saved, repeated calls give the same id.
		/// </summary>
		public string GetLicensePCID( string ProductStr )
		{
			string Tmp = GetCustomLicenseData( ProductStr.ToLower() + "_pcid" + m_license_postfix );
			if( Tmp != "" )
			{
				Tmp = cEncrypt.DESDecryptString( Tmp, "<PCID_KEY>" );
			}
			else
			{
				// make up a new one
				Random rnd = new Random();
				// The new id is three numbers joined as text: 5500 to 5599, then two blocks of
				// 1000 to 9999. For example 5512, 4821 and 9073 give '551248219073'; the result is
				// always 12 digits since each part has a fixed width.
				int i1 = 5500 + rnd.Next( 100 );
				int i2 = 1000 + rnd.Next( 9000 );
				int i3 = 1000 + rnd.Next( 9000 );

				Tmp = i1.ToString() + i2.ToString() + i3.ToString();
				SetCustomLicenseData( ProductStr.ToLower() + "_pcid" + m_license_postfix, cEncrypt.DESEncryptString( Tmp, "<PCID_KEY>" ) );
			}
			return Tmp;
		}
		/// <summary>
		/// Acts only while the cov6 id is empty: it looks for a cov5 id first and a cov4 id second,
		/// decrypts the first one found and stores it through SetLicensePCID, which writes under
		/// STR_APP_PREFIX. Every probe goes through GetCustomLicenseData, so missing cov4, cov5 or
		/// cov6 tables are created empty along the way.
		/// </summary>
		public void CopyEarlierLicense_to_COv6()
		{
			if( GetCustomLicenseData( "cov6_pcid" + m_license_postfix ) == "" )
			{
				string Tmp = GetCustomLicenseData( "cov5_pcid" + m_license_postfix );
				if( Tmp != "" )
				{
					Tmp = cEncrypt.DESDecryptString( Tmp, "<PCID_KEY>" );
					SetLicensePCID( Tmp );
				}
				else
				{
					Tmp = GetCustomLicenseData( "cov4_pcid" + m_license_postfix );
					if( Tmp != "" )
					{
						Tmp = cEncrypt.DESDecryptString( Tmp, "<PCID_KEY>" );
						SetLicensePCID( Tmp );
					}
				}
			}
		}
		/// <summary>
		/// Same copy with one step less: a stored cov4 id is copied only while the cov5 id is
		/// empty, again written under STR_APP_PREFIX.
		/// </summary>
		public void CopyCOv4PCID_to_COv5()
		{
			if( GetCustomLicenseData( "cov5_pcid" + m_license_postfix ) == "" )
			{
				string Tmp = GetCustomLicenseData( "cov4_pcid" + m_license_postfix );
				if( Tmp != "" )
				{
					Tmp = cEncrypt.DESDecryptString( Tmp, "<PCID_KEY>" );
					SetLicensePCID( Tmp );
				}
			}
		}
		/// <summary>
		/// Drops all audit triggers first and recreates them only when Value is true, so passing
		/// true rebuilds them from scratch. Admin mode is on for the duration and the previous
		/// setting is restored in finally, even if a call throws.
		/// </summary>
		public void EnableAuditTriggers( bool Value )
		{
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;
				ExecSQL( "SELECT drop_all_audit_triggers()", false );
				if( Value == true )
				{
					ExecSQL( "SELECT create_all_audit_triggers()", false );
				}
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		/// <summary>
		/// Same drop-then-recreate pattern as EnableAuditTriggers, for the stamp triggers.
		/// </summary>
		public void EnableStampTriggers( bool Value )
		{
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;
				ExecSQL( "SELECT drop_all_stamp_triggers()", false );
				if( Value == true )
				{
					ExecSQL( "SELECT create_all_stamp_triggers()", false );
				}
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		#endregion

		#region cDB overrides
		/// <summary>
		/// Changing the database rebuilds ConnectionStr; admin connections read m_databaseName
		/// directly when they are opened.
		/// </summary>
		public override string DatabaseName
		{
			get
			{
				return m_databaseName;
			}
			set
			{
				m_databaseName = value;
				UpdateConnectionStr();
			}
		}
		/// <summary>
		/// Opens one connection straight from ConnectionStr with a 20-second timeout, bypassing
		/// getCon, so neither the retry handler nor admin mode applies; an exception from Open
		/// reaches the caller.
		/// </summary>
		public override void TestConnection()
		{
			this.Timeout = 20;
			using( PgSqlConnection con = new PgSqlConnection( ConnectionStr ) )
			{
				try
				{
					con.Open();
				}
				finally
				{
					// The timeout is set back to DEFAULT_TIMEOUT (999), not to whatever value
					// Timeout held before the test.
					this.Timeout = cDB_PGSQL.DEFAULT_TIMEOUT;
				}
			}
		}

		// reset specifc things
		public override void CleanUp()
		{
			base.CleanUp();

			// clear any cached connections
			PgSqlConnection.ClearAllPools();

			// After the pools are cleared, the login goes back to std_user with no database, and
			// AdjustSQLManager builds a fresh adjuster on its next use.
			m_adjustSQL = null;
			m_username = "std_user";
			m_databaseName = "";
			UpdateConnectionStr();
		}
		/// <summary>
		/// Wraps the base update in the same OnCanRetryDBOp loop used for connections: each failure
		/// passes the attempt number (1, 2, ...) to the handler, and the whole update is repeated
		/// while it answers yes.
		/// </summary>
		public override int UpdateAdapter( DbDataAdapter Adapter, DataTable Table, bool DoAcceptChanges )
		{
			bool bCanRetry = false;
			int RetryCount = 1;
			do
			{
				bCanRetry = false;
				try
				{
					return base.UpdateAdapter( Adapter, Table, DoAcceptChanges );
				}
				catch( Exception ex )
				{
					if( OnCanRetryDBOp != null )
						OnCanRetryDBOp( ex, RetryCount++, out bCanRetry );
					if( !bCanRetry )
						throw ex;
				}
			}
			while( bCanRetry );
			return -1;
		}
		/// <summary>
		/// Row-array overload with the same retry behaviour.
		/// </summary>
		public override int UpdateAdapter( DbDataAdapter Adapter, DataRow[] Rows, bool DoAcceptChanges )
		{
			bool bCanRetry = false;
			int RetryCount = 1;
			do
			{
				bCanRetry = false;
				try
				{
					return base.UpdateAdapter( Adapter, Rows, DoAcceptChanges );
				}
				catch( Exception ex )
				{
					if( OnCanRetryDBOp != null )
						OnCanRetryDBOp( ex, RetryCount++, out bCanRetry );
					if( !bCanRetry )
						throw ex;
				}
			}
			while( bCanRetry );
			return -1;				
		}
		/// <summary>
		/// Looks up the staff row for Username while connected as std_user; the Password argument
		/// is not used here, and the returned row carries the stored password column for the
		/// caller. When a row is found, the user's id becomes the login role for all later
		/// connections.
		/// </summary>
		public override DataTable GetLogonResultTable( string Username, string Password )
		{
			DataTable tmp;

			// for PGSQL connection need to connect with special 'logon' username
			m_username = "std_user";
			UpdateConnectionStr();
			// Single quotes are doubled, so O'Neil becomes O''Neil inside the literal; a null
			// Username stays null and adds nothing to the concatenated SQL.
			string SafeUsername = Username == null ? null : Username.Replace( "'", "''" );
			try
			{
				// The first query filters on isdummylogon; if it fails, for example on a schema
				// without that column, the second query repeats the lookup without that filter.
				tmp = GetCannedTable( "select id, username, password, knownas, ispractitioner from staff where (username='" + SafeUsername + "') and (deleted=false or deleted is null) and (isdummylogon=false or isdummylogon is null);" );
			}
			catch( Exception )
			{
				// for dbs upgraded from v5.0 previous to D0330-00-20
				// the db version in the database header will be shown
				// "DB Version out of date. <upgrade>"
				// if this query doesnt work, it'll through an exception
				// which is maybe not as informative as it should be.
				tmp = GetCannedTable( "select id, username, password, knownas, ispractitioner from staff where (username='" + SafeUsername + "') and (deleted=false or deleted is null);" );
			}

			// Only the first row is used; its id column, e.g. 42, becomes the role name "42".
			if( tmp.Rows.Count > 0 )
			{
				// if there has been a successful logon then setup the actual connection as a user specific login
				string UName = tmp.Rows[0][0].ToString();

				// use the returned ID as the username
				// if the user doesnt exist, create it
				if( !GetRoles().Contains( UName ) )
				{
					// allow roles to login directly with Postgres PRO
					// allow roles to be members of std_user basic
					ExecSQL( "CREATE ROLE \"" + UName + "\" LOGIN PASSWORD '" + this.StdPassword + "' INHERIT IN ROLE std_user;" );
				}
				// The role is created, if needed, before the switch, so the new connection string
				// names an existing role; it logs in with StdPassword because
				// BuildConnectionString uses that for every user except 'admin'.
				m_username = UName;
				UpdateConnectionStr();
			}
			return tmp;
		}
		/// <summary>
		/// Returns the total rows affected over all statements. Leading and trailing spaces,
		/// semicolons and line breaks are stripped first, so 'update a set x=1;' runs as 'update a
		/// set x=1'.
		/// </summary>
		public override int ExecSQL( string SQL, bool CanAdjustSQL )
		{
			// trim off any trailing semi-colon - we'll get a hlpful exception if we dont :)
			SQL = SQL.Trim( new char[] { ' ', ';', '\r', '\n' } );

			List<string> stmts;
			// Function definitions contain semicolons in their bodies, so any SQL mentioning
			// CREATE FUNCTION or REPLACE FUNCTION is sent whole instead of being split.
			if( cString.StrContainsNC( SQL, "CREATE FUNCTION" ) || cString.StrContainsNC( SQL, "REPLACE FUNCTION" ) )
			{
				stmts = new List<string>();
				stmts.Add( SQL );
			}
			else
			{
				// split up statements by splitting on ';'s
				// dont split if found within a quoted string
				stmts = cDBFuncs.SQLSplitSemiColonString( SQL );
			}

			int RecordsAffected = 0;
			using( PgSqlConnection con1 = getCon() )
			{
				using( PgSqlCommand cmd = new PgSqlCommand() )
				{
					try
					{
						cmd.Connection = con1;
						cmd.CommandTimeout = DEFAULT_TIMEOUT;

						// With more than one statement the batch runs inside one transaction, so
						// for 'insert ...; insert ...' either both rows are added or, on a
						// database error, both are rolled back. Blank entries count toward this
						// test but are skipped below.
						if( stmts.Count > 1 )	// no need to transact a single query
						{
							cmd.CommandText = "begin transaction;";
							cmd.ExecuteNonQuery();
						}

						foreach( string stmt in stmts )
						{
							if( stmt.Trim() == "" )
								continue;

							cmd.CommandText = CanAdjustSQL ? AdjustSQL( stmt ) : stmt;

							// Each statement runs asynchronously with DoEvents pumping the UI;
							// counts are summed, so 2 rows then 3 rows returns 5.
							IAsyncResult async = cmd.BeginExecuteNonQuery( null, null );
							while( !async.IsCompleted )
								Application.DoEvents();
							RecordsAffected += cmd.EndExecuteNonQuery( async );
						}

						if( stmts.Count > 1 )	// no need to transact a single query
						{
							cmd.CommandText = "commit;";
							cmd.ExecuteNonQuery();
						}
					}
					catch( PgSqlException )
					{
						// notify of error and rollback
						// PGSQL is stop/stop so no 'error' occurs unlike MSSQL.
						if( stmts.Count > 1 )	// no need to transact a single query
						{
							// Only PgSqlException triggers the rollback; a failure of the rollback
							// itself is ignored so that the original error is the one rethrown.
							cmd.CommandText = "rollback;";
							try
							{
								cmd.ExecuteNonQuery();
							}
							catch( Exception )
							{
								// do nothin
							}
						}
						throw;
					}
				}
			}

			return RecordsAffected;
		}
		/// <summary>
		/// Reads a SQL file, drops comment lines, joins the rest into one line and runs each
		/// ';'-separated statement on its own without a transaction, so statements that succeeded
		/// before a failure stay applied.
		/// </summary>
		public override void ExecSQLFile( string SQLFile, bool CanAdjustSQL, bool ThrowExceptions, List<string> Errors )
		{
			// clean file of comments
			List<string> lines = new List<string>( File.ReadAllLines( SQLFile ) );
			for( int i = lines.Count - 1; i >= 0; i-- )
			{
				if( lines[ i ].Trim().StartsWith( "--" ) || lines[ i ].Trim().StartsWith( "/*" ) )
				{
					lines.RemoveAt( i );
				}
			}
			// Lines are joined with spaces, so a statement may span several lines of the file.
			string Tmp = cMisc.ListToString( lines, ' ' );

			// remove '\r' from the sql string and trim
			Tmp = Tmp.Replace( '\r', ' ' );
			Tmp = Tmp.Trim( new char[] { ' ', ';', '\n' } );

			// split up statements by splitting on ';'s
			// dont split if found within a quoted string
			List<string> SQLStmts = cDBFuncs.SQLSplitSemiColonString( Tmp );

			using( PgSqlConnection con = getCon() )
			{
				using( PgSqlCommand cmd = new PgSqlCommand() )
				{
					cmd.Connection = con;
					cmd.CommandTimeout = DEFAULT_TIMEOUT;

					foreach( string stmt in SQLStmts )
					{
						if( stmt.Trim() == "" )
							continue;
						if( stmt.Trim().StartsWith( "--" ) || stmt.Trim().StartsWith( "/*" ) )
							continue;

						bool bThrowIfError = false;
						Tmp = stmt.Trim();
						// A '[T]' prefix is cut off before running. The flag it sets only enters
						// the rethrow test below: an error from a prefixed statement is never
						// rethrown, even when ThrowExceptions is true, but it is still logged.
						if( Tmp.ToUpper().StartsWith( "[T]" ) )
						{
							bThrowIfError = true;
							Tmp = Tmp.Remove( 0, 3 ).Trim();
						}
						try
						{
							cmd.CommandText = CanAdjustSQL ? AdjustSQL( Tmp ) : Tmp;

							IAsyncResult async = cmd.BeginExecuteNonQuery( null, null );
							while( !async.IsCompleted )
								Application.DoEvents();
							cmd.EndExecuteNonQuery( async );
						}
						catch( Exception e )
						{
							// Each failure adds three entries to Errors: the command text actually
							// sent (after AdjustSQL), the error message and an empty separator.
							if( Errors != null )
							{
								Errors.Add( cmd.CommandText );
								Errors.Add( e.Message );
								Errors.Add( "" );
							}
							if( ThrowExceptions && !bThrowIfError )
								throw e;
						}
					}
				}
			}
		}
		//
		// excutes the PGSQL 'scripting' variant of SQL
		// it handles any statements that require the pgAdmin 'alter user' switch
		public void ExecPGSQLScriptFile( string FileName )
		{
			// Runs the file text unchanged through PgSqlScript on a getCon connection, so admin
			// mode applies when set; unlike ExecSQLFile there is no comment stripping, no
			// AdjustSQL and no per-statement error list.
			using( PgSqlConnection con = getCon() )
			{
				using( PgSqlScript SQLScript = new PgSqlScript() )
				{
					SQLScript.Connection = con;
					SQLScript.CommandTimeout = DEFAULT_TIMEOUT;

					SQLScript.ScriptText = File.ReadAllText( FileName );
					SQLScript.Execute();
				}
			}
		}
		/// <summary>
		/// The adapter gets the connection string rather than an open connection, so it manages its
		/// own connection and uses ConnectionStr even while admin mode is on.
		/// </summary>
		public override DbDataAdapter GetDataAdapter( string SQL, bool CanAdjustSQL )
		{
			PgSqlDataAdapter Adapter = new PgSqlDataAdapter( CanAdjustSQL ? AdjustSQL( SQL ) : SQL, ConnectionStr );
			Adapter.SelectCommand.ParameterCheck = false;
			Adapter.SelectCommand.CommandTimeout = DEFAULT_TIMEOUT;

			// The command builder generates the insert, update and delete commands; with KeyFields
			// 'id' and ConflictOption.OverwriteChanges, updates and deletes match rows on id
			// alone, so the last writer wins. Quoted wraps identifiers in double quotes.
			PgSqlCommandBuilder Builder = new PgSqlCommandBuilder( Adapter );
			Builder.KeyFields = "id";
			Builder.ConflictOption = ConflictOption.OverwriteChanges;
			Builder.Quoted = true;

			// RowUpdating rewrites insert ids; Disposed undoes this wiring and releases the
			// builder stored in m_adapterBuilders.
			Adapter.RowUpdating += new PgSqlRowUpdatingEventHandler( adap_RowUpdating );
			Adapter.Disposed += new EventHandler( adap_Disposed );

			//  prolly not required but just in case.
			m_adapterBuilders.Add( Adapter, Builder );

			return Adapter;
		}
		/// <summary>
		/// Detaches both handlers, then disposes the builder created for this adapter and removes
		/// it from m_adapterBuilders.
		/// </summary>
		private void adap_Disposed( object sender, EventArgs e )
		{
			PgSqlDataAdapter Adapter = sender as PgSqlDataAdapter;
			Adapter.RowUpdating -= new PgSqlRowUpdatingEventHandler( adap_RowUpdating );
			Adapter.Disposed -= new EventHandler( adap_Disposed );
			if( m_adapterBuilders.ContainsKey( Adapter ) )
			{
				m_adapterBuilders[ Adapter ].Dispose();
				m_adapterBuilders.Remove( Adapter );
			}
		}
		/// <summary>
		/// Runs before each row is sent. For inserts, an id of DBNull or -1 counts as a request for
		/// a new id and SQLModifyInsert rewrites the statement; updates and deletes pass through
		/// unchanged.
		/// </summary>
		private void adap_RowUpdating( object sender, PgSqlRowUpdatingEventArgs e )
		{
			// catch the situation where it doesnt have a command, wait for the following RowUpdated event to pass back the errors
			if( e.Command == null )
				return;

			string SQLStr = e.Command.CommandText;
			if( e.StatementType == StatementType.Insert )
			{
				// adjust/correct the insert statement
				bool bAutoGenerateID = false;

				// get the field index
				int FieldIdx = cDBFuncs.SQLGetFieldIndexFromInsert( SQLStr, "id" );
				// The position of 'id' in the INSERT column list is used as an index into
				// Parameters, which relies on the parameters being in the same order as the
				// columns.
				if( FieldIdx >= 0 )
				{
					object colData = e.Command.Parameters[ FieldIdx ].Value;
					bAutoGenerateID = ( colData is DBNull || cDBFuncs.ToLong( colData ) == -1 );
				}
				// GenerateID is called for every insert, and its value goes to SQLModifyInsert
				// together with the flag saying whether the row asked for a new id.
				SQLStr = cDBFuncs.SQLModifyInsert( SQLStr, "id", GenerateID().ToString(), bAutoGenerateID );

				e.Command.CommandText = SQLStr;
			}
		}
		/// <summary>
		/// Runs several scalar queries in one round trip by making each a column of one select. For
		/// {"select count(*) from a", "select max(id) from b"} the query is 'select (select
		/// count(*) from a) as value0,(select max(id) from b) as value1;' and the result holds the
		/// two values in input order.
		/// </summary>
		public override object[] GetMultiQuery( string[] SQLs )
		{
			string tmpSQL = "select ";
			int i = 0;
			foreach( string s in SQLs )
			{
				tmpSQL += "(" + s + ") as value" + ( i++ ).ToString() + ",";
			}
			// trim off last ','
			tmpSQL = tmpSQL.Trim( new char[] { ' ', ',' } );
			tmpSQL += ";";

			// could be very slow and nasty if a group of big, slow queries
			DataTable tmpTable = GetCannedTable( tmpSQL );
			// Each input must be a subquery yielding a single value; any other shape fails in the
			// database or trips these checks.
			if( tmpTable.Rows.Count != 1 )
				throw new Exception( "cDB_PGSQL.GetMultiQuery : returned unexpected number of rows (should be 1!)" );
			if( tmpTable.Columns.Count != SQLs.Length )
				throw new Exception( "cDB_PGSQL.GetMultiQuery : returned unexpected number of columns" );

			// return the results as objects
			ArrayList results = new ArrayList();
			foreach( DataColumn col in tmpTable.Columns )
			{
				results.Add( tmpTable.Rows[ 0 ][ col ] );
			}

			return results.ToArray();
		}
		public override DbParameter GetParameter( string ParameterName, object Value )
		{
			return new PgSqlParameter( ParameterName, Value );
		}
		/// <summary>
		/// Placeholders use the ':name' form of the PgSql provider, so 'id' becomes ':id'.
		/// </summary>
		public override String GetSQLParameter( String ParameterName )
		{
			return ":" + ParameterName;
		}
		/// <summary>
		/// Loads the query result into Table, makes every column writable and then calls
		/// PostFillTable.
		/// </summary>
		public override void FillTable( DataTable Table, string SQL, bool CanAdjustSQL )
		{
			// The SQL is adjusted once, before the loop, so each retry reruns the same text.
			if( CanAdjustSQL )
				SQL = AdjustSQL( SQL );

			bool bCanRetry = false;
			int RetryCount = 1;
			do
			{
				bCanRetry = false;
				try
				{
					// Each attempt opens a new connection through getCon and disposes it
					// afterwards.
					using( PgSqlConnection con = getCon() )
					{
						using( PgSqlCommand cmd = new PgSqlCommand( SQL, con ) )
						{
							cmd.CommandTimeout = DEFAULT_TIMEOUT;

							// allows for multithreading the UI
							// note: be sure to not execute another query on the same connection until this completes!
							// suggest a lock or singleton pattern on the query engine if you have multithreads
							IAsyncResult async = cmd.BeginExecuteReader( null, null, CommandBehavior.Default );
							while( !async.IsCompleted )
								Application.DoEvents();

							using( PgSqlDataReader Reader = cmd.EndExecuteReader( async ) )
							{
								Table.Load( Reader );
							}

							// set all columns to be updateable as this seems to be a default when using the
							// odbc/pgsql dlls via mssql.
							foreach( DataColumn col in Table.Columns )
								col.ReadOnly = false;

							PostFillTable( Table );
						}
					}
				}
				catch( Exception ex )
				{
					if( OnCanRetryDBOp != null )
						OnCanRetryDBOp( ex, RetryCount++, out bCanRetry );
					if( !bCanRetry )
						throw ex;
				}
			}
			while( bCanRetry );
		}
		/// <summary>
		/// Reads only the column structure: trailing semicolons and line breaks are removed so '
		/// limit 0' can be appended, e.g. 'select * from per;' becomes 'select * from per limit 0'.
		/// The query returns no rows, and Rows.Clear also removes any rows Table already held.
		/// </summary>
		public override void FillTableStruct( DataTable Table, string SQL )
		{
			// trim off any trailing semi-colon - we'll get a hlpful exception if we dont :)
			SQL = SQL.TrimEnd( new char[] { ' ', ';', '\r', '\n' } );

			SQL += " limit 0";

			FillTable( Table, SQL );
			Table.Rows.Clear();
		}
		public override bool IsDBException( Exception E )
		{
			return E is PgSqlException;
		}
		/// <summary>
		/// Recognised by the start of the server message, 'duplicate key value', the same test
		/// HandleDBException uses.
		/// </summary>
		public override bool IsDuplicateRecordException( Exception E )
		{
			return E is PgSqlException && E.Message.StartsWith( "duplicate key value" );
		}
		/// <summary>
		/// Turns known PostgreSQL errors into 'message|caption' text for the UI; returns an empty
		/// string for other exceptions or unrecognised messages, and the marker PGSQL_MISSING_VIEW
		/// when a 'view_' relation is missing.
		/// </summary>
		public override String HandleDBException( Exception E )
		{
			if( !IsDBException( E ) )
				return "";

			string FieldName = "";
			if( E.Message.Contains( "relation \"view_" ) && E.Message.Contains( "does not exist" ) )
			{
				// marker to suggest that we need to rebuild the views!
				return "PGSQL_MISSING_VIEW";
			}
			// IndexOf > 0 requires the phrase after the start of the message; the field name is
			// the text StrGetBetween returns for the double quote delimiters.
			if( E.Message.IndexOf( "violates not-null constraint" ) > 0 )
			{
				FieldName = cString.StrGetBetween( E.Message, "\"", "\"" );
				return "Please enter a value for the field '" + FieldName + "'.|Required Field Value Missing";
			}
			if( E.Message.StartsWith( "column" ) && E.Message.EndsWith( "already exists" ) )
			{
				FieldName = cString.StrGetBetween( E.Message, "column \"", "\" of relation" );
				return "A field called '" + FieldName + "' already exists - please enter a different name.|Duplicate Field Name";
			}
			if( E.Message.StartsWith( "duplicate key value" ) )
			{
				FieldName = cString.StrGetBetween( E.Message, "constraint \"", "\"" );
				// The constraint name loses everything up to its first underscore and the
				// remaining underscores become spaces: 'staff_username_key' becomes 'username
				// key'. A name with no '_', or one starting with '_', is shown unchanged.
				int UScore = FieldName.IndexOf( '_' );
				if( UScore > 0 )
				{
					FieldName = FieldName.Substring( UScore + 1, FieldName.Length - UScore - 1 ).Replace( '_', ' ' );
				}
				return "A record already exists with the same '" + FieldName + "' value." + Environment.NewLine + "Please enter a unique value for this record.|Duplicate Record Value";
			}

			return string.Empty;
		}
		public override List<string> GetTableList()
		{
			return GetTableList( (PgSqlConnection)null );
		}
		/// <summary>
		/// When con is null a connection is opened here and disposed in finally; a connection
		/// passed in stays open and belongs to the caller, which is how the license helpers list
		/// tables of the postgres database.
		/// </summary>
		private List<string> GetTableList( PgSqlConnection con )
		{
			bool bGotConnection = con == null;
			try
			{
				if( bGotConnection )
					con = getCon();

				// get the 'tables' schema collection filtered to return just the table names
				List<string> RetVal = new List<string>();
				// Names come from the provider's 'tables' schema collection, column 'name'.
				foreach( DataRow row in con.GetSchema( "tables" ).Rows )
				{
					RetVal.Add( row[ "name" ].ToString() );
				}

				// return the string 'collection' object as used by the Win UI
				return RetVal;
			}
			finally
			{
				if( bGotConnection && con != null )
					con.Dispose();
			}
		}
		/// <summary>
		/// Lists views of the public schema only, by name.
		/// </summary>
		public override List<string> GetViewList()
		{
			List<string> RetVal = new List<string>();
			DataTable Tmp = GetCannedTable( "select * from pg_views where schemaname='public'" );
			foreach( DataRow drow in Tmp.Rows )
			{
				RetVal.Add( drow[ "viewname" ].ToString() );
			}
			return RetVal;
		}

		// initializing the database - v5+ only - used for each install/upgrade
		public override void DropAllViews()
		{
			// Names are collected before any drop; with CASCADE, dropping one view can remove
			// others still in the list, and each drop goes through TryExecSQL.
			foreach( string viewName in GetViewList() )
			{
				TryExecSQL( "DROP VIEW \"" + viewName + "\" CASCADE;", true );
			}
		}
		/// <summary>
		/// Returns an empty string when the public schema has no view of that name; otherwise the
		/// definition text held in pg_views.
		/// </summary>
		public override string GetViewDefinition( string ViewName )
		{
			DataTable tmp = GetCannedTable( "select * from pg_views where schemaname='public' and viewname='" + ViewName + "'" );
			if( tmp.Rows.Count == 0 )
				return "";
			return tmp.Rows[ 0 ][ "definition" ].ToString();
		}
		// used when making backups of custom views
		public override Dictionary<string, string> GetAllViewDefinitions()
		{
			Dictionary<string, string> RetVal = new Dictionary<string, string>();
			DataTable Tmp = GetCannedTable( "select * from pg_views where schemaname='public'" );
			foreach( DataRow drow in Tmp.Rows )
			{
				RetVal.Add( drow[ "viewname" ].ToString(), drow[ "definition" ].ToString() );
			}
			return RetVal;
		}
		public override void CreateView( string ViewName, string SQLDefinition )
		{
			// Two statements in one call: create the view, then grant all on it to std_user so the
			// logged-on roles, which inherit std_user, can use it.
			ExecSQL( "CREATE VIEW " + ViewName + " AS " + SQLDefinition + ";GRANT ALL ON " + ViewName + " TO std_user;" );
		}
		/////public interrogation funcs
		public override DataTable GetTableSchema( string TableName )
		{
			// Reshapes the provider's 'columns' schema for one table into a common layout: name,
			// .NET type name, size, nullable, default and the raw PostgreSQL type name.
			using( PgSqlConnection con = getCon() )
			{
				// schema table cols :
				//
				// TABLE_CATALOG
				// TABLE_SCHEMA
				// TABLE_NAME
				// COLUMN_NAME
				// DATE_TYPE
				// CHARACTER_MAXIMUM_LENGTH
				// COLUMN_DEFAULT
				// CHECK_CLAUSE
				DataTable tblSchema = con.GetSchema( "columns", new string[] { null, TableName } );

				// then cashime into the 'common' format
				DataTable FilteredVals = new DataTable();
				DataColumn Dc1 = new DataColumn( "name" );
				DataColumn Dc2 = new DataColumn( "type" );
				DataColumn Dc3 = new DataColumn( "size" );
				Dc3.DataType = typeof( int );
				DataColumn Dc4 = new DataColumn( "nullable" );
				Dc4.DataType = typeof( bool );
				DataColumn Dc5 = new DataColumn( "default" );
				DataColumn Dc6 = new DataColumn( "dbtype" );
				FilteredVals.Columns.AddRange( new DataColumn[] { Dc1, Dc2, Dc3, Dc4, Dc5, Dc6 } );
				foreach( DataRow row in tblSchema.Rows )
				{
					string FLD = row[ "name" ].ToString();
					DataRow r1 = FilteredVals.NewRow();
					r1[ 0 ] = FLD;
					// Any column type not handled by GetDOTNETTypeFromPGSQLType makes the whole
					// call throw.
					r1[ 1 ] = GetDOTNETTypeFromPGSQLType( cDBFuncs.ToString( row[ "typename" ] ) );
					r1[ 2 ] = cDBFuncs.ToInt( row[ "length" ] );
					r1[ 3 ] = row[ "nullable" ];
					r1[ 4 ] = row[ "defaultvalue" ];
					r1[ 5 ] = cDBFuncs.ToString( row[ "typename" ] );
					FilteredVals.Rows.Add( r1 );
				}
				// AcceptChanges leaves the built rows in the Unchanged state.
				FilteredVals.AcceptChanges();
				return FilteredVals;
			}
		}
		/// <summary>
		/// Maps provider type names to .NET type names, e.g. 'int8' gives 'System.Int64' and
		/// 'varchar' gives 'System.String'; 'date' and 'timestamp' both map to System.DateTime, and
		/// any other name, such as 'float4' or 'timestamptz', throws.
		/// </summary>
		private string GetDOTNETTypeFromPGSQLType( string PGSQLType )
		{
			switch( PGSQLType )
			{
				case "bool":
					return "System.Boolean";
				case "bytea":
					return "System.Byte[]";
				case "date":
					return "System.DateTime";
				case "float8":
					return "System.Double";
				case "int2":
					return "System.Int16";
				case "int4":
					return "System.Int32";
				case "int8":
					return "System.Int64";
				case "money":
					return "System.Decimal";
				case "numeric":
					return "System.Decimal";
				case "text":
					return "System.String";
				case "timestamp":
					return "System.DateTime";
				case "varchar":
					return "System.String";
				default:
					throw new Exception( "cDB_PGSQL.GetDOTNETTypeFromPGSQLType() failed on: " + PGSQLType );
			}
		}
		/// <summary>
		/// An empty TableName returns the indexes of all tables, each reduced to name, unique flag
		/// and primary flag.
		/// </summary>
		public override DataTable GetIndexSchema( string TableName )
		{
			using( PgSqlConnection con = getCon() )
			{
				DataTable tblSchema = null;
				if( TableName != "" )
					tblSchema = con.GetSchema( "indexes", new string[] { null, TableName } );
				else
					tblSchema = con.GetSchema( "indexes" );
				// EXAMPLE GETSCHEMA OUTPUT
				//
				//    Indexes
				//
				//    TABLE_CATALOG
				//    TABLE_SCHEMA
				//    TABLE_NAME
				//    INDEX_NAME
				//    INDEX_KEYS
				//    IS_PRIMARY
				//    IS_UNIQUE
				//    IS_VALUE_BASED

				DataTable FilteredVals = new DataTable();
				DataColumn Dc1 = new DataColumn( "name" );
				DataColumn Dc2 = new DataColumn( "isunique" );
				Dc2.DataType = typeof( bool );
				DataColumn Dc3 = new DataColumn( "isprimary" );
				Dc3.DataType = typeof( bool );
				FilteredVals.Columns.AddRange( new DataColumn[] { Dc1, Dc2, Dc3 } );
				foreach( DataRow row in tblSchema.Rows )
				{
					DataRow r1 = FilteredVals.NewRow();
					r1[ 0 ] = row[ "indexname" ];
					r1[ 1 ] = cDBFuncs.ToBool( row[ "isunique" ] );
					r1[ 2 ] = cDBFuncs.ToBool( row[ "isprimary" ] );
					FilteredVals.Rows.Add( r1 );
				}
				FilteredVals.AcceptChanges();
				return FilteredVals;
			}
		}

		// PGSQL doesnt return field names - only position in etc so we have to lookup the fld names
		// note: this is a super slooow way to do this!  To do it right, this should use a cache of some sort.
		private string GetTableFieldNameFromPosition( string TableName, int FieldIdx )
		{
			// Looks up the column name by its attribute number in pg_attribute; one query per
			// call.
			return GetQuickDBString( "SELECT a.attname FROM pg_class c, pg_attribute a WHERE c.relname = '" + TableName + "' and a.attnum=" + FieldIdx + " AND a.attrelid = c.oid" );
		}
		/// <summary>
		/// Reads foreign keys (of all tables when TableName is empty) and turns the column
		/// positions the provider returns into names, giving name, parent table and field,
		/// referenced table and field, and the delete action.
		/// </summary>
		public override DataTable GetConstraintSchema( string TableName )
		{
			using( PgSqlConnection con = getCon() )
			{
				DataTable tblSchema = null;
				if( TableName != "" )
					tblSchema = con.GetSchema( "foreignkeys", new string[] { null, TableName } );
				else
					tblSchema = con.GetSchema( "foreignkeys" );
				// EXAMPLE GETSCHEMA OUTPUT
				//
				//    ForeignKeys
				//
				//    TABLE_CATALOG
				//    TABLE_SCHEMA
				//    TABLE_NAME
				//    CONSTRAINT_NAME
				//    TABLE_CATALOG
				//    TABLE_SCHEMA
				//    TABLE_NAME
				//    COLUMN_NAME
				//    UPDATERULE
				//    DELETERULE

				// create the return value
				DataTable FilteredVals = new DataTable();
				DataColumn Dc1 = new DataColumn( "name" );
				DataColumn Dc2 = new DataColumn( "ptable" );
				DataColumn Dc3 = new DataColumn( "pfield" );
				DataColumn Dc4 = new DataColumn( "ftable" );
				DataColumn Dc5 = new DataColumn( "ffield" );
				DataColumn Dc6 = new DataColumn( "deleteaction" );
				Dc6.DataType = typeof( int );
				FilteredVals.Columns.AddRange( new DataColumn[] { Dc1, Dc2, Dc3, Dc4, Dc5, Dc6 } );
				foreach( DataRow row in tblSchema.Rows )
				{
					DataRow r1 = FilteredVals.NewRow();
					r1[ 0 ] = row[ "name" ];
					r1[ 1 ] = row[ "table" ];
					// Position lists arrive as text such as '{3}'; the braces are stripped and the
					// rest converted, so '{3}' gives column number 3.
					int FieldPos = cDBFuncs.ToInt( row[ "columnindexes" ].ToString().Replace( "{", "" ).Replace( "}", "" ) );
					r1[ 2 ] = GetTableFieldNameFromPosition( row[ "table" ].ToString(), FieldPos );
					r1[ 3 ] = row[ "referencedtable" ];
					FieldPos = cDBFuncs.ToInt( row[ "foreigncolumnindexes" ].ToString().Replace( "{", "" ).Replace( "}", "" ) );
					r1[ 4 ] = GetTableFieldNameFromPosition( row[ "referencedtable" ].ToString(), FieldPos );
					// The one-letter codes are PostgreSQL's delete action codes: 'n' set null, 'c'
					// cascade, 'r' restrict; any other code, such as 'a' for no action, maps to
					// None.
					switch( row[ "deleteactioncode" ].ToString() )
					{
						case "n":  // set null
							r1[ 5 ] = (int)eConstraintAction.SetNull;
							break;
						case "c":  // cascade
							r1[ 5 ] = (int)eConstraintAction.Cascade;
							break;
						case "r":  // restrict
							r1[ 5 ] = (int)eConstraintAction.Restrict;
							break;
						default:	// none
							r1[ 5 ] = (int)eConstraintAction.None;
							break;
					}
					FilteredVals.Rows.Add( r1 );
				}
				FilteredVals.AcceptChanges();
				return FilteredVals;
			}
		}
		/// <summary>
		/// This and the column helpers below call the base implementation with admin mode on,
		/// restoring the previous mode in finally even when the base call throws.
		/// </summary>
		public override void AddStringColumn( string TableName, string ColumnName, int Size )
		{
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;
				base.AddStringColumn( TableName, ColumnName, Size );
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		public override void AddMemoColumn( string TableName, string ColumnName )
		{
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;
				base.AddMemoColumn( TableName, ColumnName );
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		public override void AddBoolColumn( string TableName, string ColumnName )
		{
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;
				base.AddBoolColumn( TableName, ColumnName );
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		public override void AddIntColumn( string TableName, string ColumnName )
		{
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;
				base.AddIntColumn( TableName, ColumnName );
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		public override void AddLongColumn( string TableName, string ColumnName )
		{
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;
				base.AddLongColumn( TableName, ColumnName );
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		public override void AddDecimalColumn( string TableName, string ColumnName )
		{
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;
				base.AddDecimalColumn( TableName, ColumnName );
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		public override void AddDateTimeColumn( string TableName, string ColumnName )
		{
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;
				base.AddDateTimeColumn( TableName, ColumnName );
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		public override void DropColumn( string TableName, string ColumnName )
		{
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;
				base.DropColumn( TableName, ColumnName );
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		/// <summary>
		/// Renaming to the same name does nothing; column names are double-quoted so their case is
		/// kept, while the table name is not quoted.
		/// </summary>
		public override void RenameColumn( string TableName, string OldColumnName, string NewColumnName )
		{
			if( OldColumnName == NewColumnName )
				return;

			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;
				ExecSQL( "alter table " + TableName + " rename column \"" + OldColumnName + "\" to \"" + NewColumnName + "\";" );
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		/// <summary>
		/// IF EXISTS makes a missing table a no-op, and CASCADE also drops objects that depend on
		/// it, such as views and foreign keys in other tables.
		/// </summary>
		public override void DropTable( string TableName )
		{
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;
				ExecSQL( "drop table if exists \"" + TableName + "\" cascade;" );
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		/// <summary>
		/// Builds a 'form_' table with id, per_id, cas_id, sess_id and the columns of
		/// public.base_table, three indexes, cascading foreign keys to sess, cas and per, a stamp
		/// trigger and std_user grants. All of it goes to ExecSQL as one ';' batch, so it runs in
		/// one transaction and a database error rolls everything back.
		/// </summary>
		public override void CreateFormTable( string TableName )
		{
			if( !TableName.StartsWith( "form_" ) )
			{
				throw new Exception( "CreateFormTable: Invalid form_xxx table name" );
			}
			if( TableExists( TableName ) )
			{
				throw new FriendlyException( "A Clinical Form with this name already exists.", "Duplicate Form Name" );
			}
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;

				// pgsql requires constraint names to be unique so make up a new one
				Random Rnd = new Random();
				// Random.Next(10000, 99999) yields 10000 to 99998, giving names like
				// 'random48213_pkey', 'idxrandom48213_per_id' and 'Ref_random48213_1'; constraint
				// and index names must be unique in the schema, while column names repeat in every
				// form table.
				string rndVal = "random" + Rnd.Next( 10000, 99999 ).ToString();

				// create the table
				string SQL = "CREATE TABLE " + TableName + " ( ";
				SQL += " id int8 NOT NULL, ";
				SQL += " per_id int8 NOT NULL, ";
				SQL += " cas_id int8, ";
				SQL += " sess_id int8, ";
				SQL += " CONSTRAINT " + rndVal + "_pkey PRIMARY KEY(id) ";
				SQL += " , like public.base_table including defaults ";
				SQL += " ) ";
				SQL += " WITHOUT OIDS; ";

				// add indexes
				SQL += "CREATE INDEX idx" + rndVal + "_per_id ON " + TableName + " USING BTREE (per_id); ";
				SQL += "CREATE INDEX idx" + rndVal + "_cas_id ON " + TableName + " USING BTREE (cas_id); ";
				SQL += "CREATE INDEX idx" + rndVal + "_sess_id ON " + TableName + " USING BTREE (sess_id); ";

				// add foreign keys for cascade delete
				SQL += "ALTER TABLE " + TableName + " ADD CONSTRAINT \"Ref_" + rndVal + "_1\" FOREIGN KEY (\"sess_id\") REFERENCES public.sess(\"id\") MATCH SIMPLE ON DELETE CASCADE ON UPDATE NO ACTION NOT DEFERRABLE; ";
				SQL += "ALTER TABLE " + TableName + " ADD CONSTRAINT \"Ref_" + rndVal + "_2\" FOREIGN KEY (\"cas_id\") REFERENCES public.cas(\"id\") MATCH SIMPLE ON DELETE CASCADE ON UPDATE NO ACTION NOT DEFERRABLE; ";
				SQL += "ALTER TABLE " + TableName + " ADD CONSTRAINT \"Ref_" + rndVal + "_3\" FOREIGN KEY (\"per_id\") REFERENCES public.per(\"id\") MATCH SIMPLE ON DELETE CASCADE ON UPDATE NO ACTION NOT DEFERRABLE; ";
				
				// establish triggers and permissions on the new table
				SQL += "select create_stamp_trigger('public', '" + TableName + "'); ";
				SQL += "select grant_std_user('" + TableName + "'); ";
				ExecSQL( SQL, false );
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		/// <summary>
		/// Builds the matching '_design' table for field layout rows; unlike CreateFormTable, an
		/// existing table is accepted silently and left unchanged.
		/// </summary>
		public override void CreateFormDesignTable( string TableName )
		{
			if( !TableName.EndsWith( "_design" ) )
			{
				throw new Exception( "CreateFormDesignTable: Invalid xxx_design table name" );
			}
			if( TableExists( TableName ) )
			{
				return;
			}
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;

				// pgsql requires constraint names to be unique so make up a new one
				Random Rnd = new Random();
				string rndVal = "random" + Rnd.Next( 10000, 99999 ).ToString();

				// create the table
				string SQL = "CREATE TABLE " + TableName + " ( ";
				SQL += "  id bigint NOT NULL, ";
				SQL += "  fieldname varchar(250), ";
				SQL += "  displayname varchar(250), ";
				SQL += "  rowindex integer, ";
				SQL += "  colindex integer, ";
				SQL += "  formlist_id bigint, ";
				SQL += "  notes text, ";
				SQL += "  options smallint, ";
				SQL += " CONSTRAINT " + rndVal + "_pkey PRIMARY KEY(id) ";
				SQL += " , like public.base_table including defaults ";
				SQL += " ) ";
				SQL += " WITHOUT OIDS; ";
				SQL += "CREATE INDEX idx" + rndVal + "_rowindex_colindex ON " + TableName + " USING BTREE (rowindex, colindex); ";

				// establish triggers and permissions on the new table
				SQL += "select create_stamp_trigger('public', '" + TableName + "');";
				SQL += "select grant_std_user('" + TableName + "');";
				ExecSQL( SQL, false );
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		public override void RenameTable( string OldTableName, string NewTableName )
		{
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;
				ExecSQL( "ALTER TABLE " + OldTableName + " RENAME TO " + NewTableName + ";" );
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		/// <summary>
		/// LIKE copies the source's columns but not its primary key, indexes or foreign keys, so
		/// those are added again under new random names; the form's rows are not copied. A
		/// '_design' table, if present, is copied together with its rows.
		/// </summary>
		public override void CopyFormTable( string SrcTable, string NewTableName )
		{
			bool bOldVal = this.UseAdminCon;
			try
			{
				this.UseAdminCon = true;
				// pgsql requires constraint names to be unique so make up a new one
				Random Rnd = new Random();
				string rndVal = "random" + Rnd.Next( 10000, 99999 ).ToString();

				// copy the form
				string SQL = "create table " + NewTableName + " (like " + SrcTable + ");\r\n";
						
				SQL += "alter table " + NewTableName + " add CONSTRAINT " + rndVal + "_pkey PRIMARY KEY (id);\r\n";
				SQL += "CREATE INDEX idx" + rndVal + "_cas_id ON " + NewTableName + " (cas_id);\r\n";
				SQL += "CREATE INDEX idx" + rndVal + "_per_id ON " + NewTableName + " (per_id);\r\n";
				SQL += "CREATE INDEX idx" + rndVal + "_sess_id ON " + NewTableName + " (sess_id);\r\n";

				SQL += "ALTER TABLE " + NewTableName + " ADD CONSTRAINT ref_" + rndVal + "_1 FOREIGN KEY (cas_id) REFERENCES cas (id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE;\r\n";
				SQL += "ALTER TABLE " + NewTableName + " ADD CONSTRAINT ref_" + rndVal + "_2 FOREIGN KEY (per_id) REFERENCES per (id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE;\r\n";
				SQL += "ALTER TABLE " + NewTableName + " ADD CONSTRAINT ref_" + rndVal + "_3 FOREIGN KEY (sess_id) REFERENCES sess (id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE;\r\n";

				SQL += "select create_stamp_trigger('public', '" + NewTableName + "');\r\n";
				SQL += "select grant_std_user('" + NewTableName + "');\r\n";
				ExecSQL( SQL );

				// copy the form design if there is one
				SrcTable += "_design";
				NewTableName += "_design";
				// The '_design' names are built by appending to the parameters, so from here
				// SrcTable and NewTableName refer to the design tables.
				if( TableExists( SrcTable ) )
				{
					rndVal = "random" + Rnd.Next( 10000, 99999 ).ToString();
					SQL = "CREATE TABLE " + NewTableName + " (like " + SrcTable + ");";

					SQL += "ALTER TABLE " + NewTableName + " add CONSTRAINT " + rndVal + "_pkey PRIMARY KEY (id);";
					SQL += "select create_stamp_trigger('public', '" + NewTableName + "');";
					SQL += "select grant_std_user('" + NewTableName + "');";

					SQL += "insert into " + NewTableName + " (select * from " + SrcTable + ");";
					ExecSQL( SQL );
				}
			}
			finally
			{
				this.UseAdminCon = bOldVal;
			}
		}
		/// <summary>
		/// Replaces BackupTableName with a copy of SrcTableName, filtered when SrcFilter is not
		/// empty, e.g. 'deleted=false' adds ' WHERE deleted=false'. The drop and the copy are
		/// separate calls, so if the copy fails the old backup is already gone.
		/// </summary>
		public override void BackupTable( string SrcTableName, string BackupTableName, string SrcFilter = "" )
		{
			ExecSQL( "DROP TABLE IF EXISTS " + BackupTableName, false );
			ExecSQL( "SELECT * INTO " + BackupTableName + " FROM " + SrcTableName + ( SrcFilter != "" ? " WHERE " + SrcFilter : "" ), false );
		}
		/// <summary>
		/// Builds a day-of-week list with Sunday as 0, the numbering of PostgreSQL's extract(dow):
		/// Monday, Wednesday and Sunday give '(1,3,0)'. Numbers come in Monday-first order, and no
		/// days gives an empty string rather than '()'.
		/// </summary>
		public override string GetSQLDOWSet( cDateTime.eDaysOfWeek DOWs )
		{
			string Tmp = "";
			if( (int)( DOWs & cDateTime.eDaysOfWeek.DAYOFWEEK_MO ) == (int)cDateTime.eDaysOfWeek.DAYOFWEEK_MO )
				Tmp += "1,";
			if( (int)( DOWs & cDateTime.eDaysOfWeek.DAYOFWEEK_TU ) == (int)cDateTime.eDaysOfWeek.DAYOFWEEK_TU )
				Tmp += "2,";
			if( (int)( DOWs & cDateTime.eDaysOfWeek.DAYOFWEEK_WE ) == (int)cDateTime.eDaysOfWeek.DAYOFWEEK_WE )
				Tmp += "3,";
			if( (int)( DOWs & cDateTime.eDaysOfWeek.DAYOFWEEK_TH ) == (int)cDateTime.eDaysOfWeek.DAYOFWEEK_TH )
				Tmp += "4,";
			if( (int)( DOWs & cDateTime.eDaysOfWeek.DAYOFWEEK_FR ) == (int)cDateTime.eDaysOfWeek.DAYOFWEEK_FR )
				Tmp += "5,";
			if( (int)( DOWs & cDateTime.eDaysOfWeek.DAYOFWEEK_SA ) == (int)cDateTime.eDaysOfWeek.DAYOFWEEK_SA )
				Tmp += "6,";
			if( (int)( DOWs & cDateTime.eDaysOfWeek.DAYOFWEEK_SU ) == (int)cDateTime.eDaysOfWeek.DAYOFWEEK_SU )
				Tmp += "0,";
			if( Tmp != "" )
				Tmp = "(" + Tmp.TrimEnd( new char[] { ',' } ) + ")";
			return Tmp;
		}

		#endregion

		#region static members

		// generate SQL to create a new 'form_xxx' table
		public static string GetFormTableSQL(
			string SrcTable,
			DataTable tblSchema
		)
		{
			// create the table
			string table_create_sql = "create table " + SrcTable + "(\n\r";
			// Each schema row (column 0 name, 1 .NET type name, 2 size, as GetTableSchema
			// produces) becomes one quoted column line ending in a comma, since the primary key
			// clause always follows the last column.
			foreach( DataRow col in tblSchema.Rows )
			{
				string s = "\"" + col[ 0 ].ToString() + "\" ";
				string sType = col[ 1 ].ToString();
				switch( sType )
				{
					case "System.Int64":
						s += "bigint,\n\r";
						break;
					case "System.Int32":
						s += "integer,\n\r";
						break;
					case "System.Int16":
						s += "smallint,\n\r";
						break;
					case "System.String":
						int colsize = cDBFuncs.ToInt( col[ 2 ] );
						// A string column of size 1 is left out of the script entirely; strings of
						// 250 or more become varchar(250) and shorter ones text, so sizes 0 and
						// 100 both give text.
						if( colsize == 1 )
						{
							// skip the 'file_location' field
							continue; // skip to the next field in for loop
						}
						else
						{
							if( colsize >= 250 )
								s += "varchar(250),\n\r";
							else
								s += "text,\n\r";
						}
						break;
					case "System.Boolean":
						s += "bool,\n\r";
						break;
					case "System.DateTime":
						s += "timestamp,\n\r";
						break;
					case "System.Decimal":
						s += "numeric,\n\r";
						break;
					// Decimal and Double both become numeric, which GetDOTNETTypeFromPGSQLType
					// reads back as System.Decimal.
					case "System.Double":
						s += "numeric,\n\r";
						break;
					default:
						throw new FriendlyException( "Problem Exporting Form : Unhandled field type : " + col[ 1 ].ToString(), "Error Exporting Form" );
				}
				table_create_sql += s;
			}

			// pgsql requires constraint names to be unique so make up a new one
			Random Rnd = new Random();
			string rndVal = "random" + Rnd.Next( 10000, 99999 ).ToString();

			// The script expects id, cas_id, per_id and sess_id among the columns; the random
			// suffix works as in CreateFormTable, and every line ends with '\n\r'.
			table_create_sql += "CONSTRAINT " + rndVal + "_pkey PRIMARY KEY(id)) WITHOUT OIDS;\n\r";
			table_create_sql += "CREATE INDEX idx" + rndVal + "_cas_id ON " + SrcTable + " (cas_id);\n\r";
			table_create_sql += "CREATE INDEX idx" + rndVal + "_per_id ON " + SrcTable + " (per_id);\n\r";
			table_create_sql += "CREATE INDEX idx" + rndVal + "_sess_id ON " + SrcTable + " (sess_id);\n\r";
			table_create_sql += "ALTER TABLE " + SrcTable + " ADD CONSTRAINT ref_" + rndVal + "_1 FOREIGN KEY (cas_id) REFERENCES cas (id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE;\n\r";
			table_create_sql += "ALTER TABLE " + SrcTable + " ADD CONSTRAINT ref_" + rndVal + "_2 FOREIGN KEY (per_id) REFERENCES per (id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE;\n\r";
			table_create_sql += "ALTER TABLE " + SrcTable + " ADD CONSTRAINT ref_" + rndVal + "_3 FOREIGN KEY (sess_id) REFERENCES sess (id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE;\n\r";

			// establish triggers and permissions on the new table
			table_create_sql += "select create_stamp_trigger('public', '" + SrcTable + "');\n\r";
			table_create_sql += "select grant_std_user('" + SrcTable + "');\n\r";

			return table_create_sql;
		}

		#endregion
	}
}
