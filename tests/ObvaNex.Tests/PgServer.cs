using System;
using System.IO;
using ObvaNex;
using Xunit;

// cDB.DB and the record adapter cache are process-wide, so tests run one at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace ObvaNex.Tests
{
	/// <summary>
	/// One database made from sql/ on the server that tools/with-services started (OBVANEX_PG_HOST),
	/// shared by the live tests and dropped at the end.
	/// </summary>
	public class PgServer : IDisposable
	{
		public static readonly string Host = Environment.GetEnvironmentVariable( "OBVANEX_PG_HOST" ) ?? "127.0.0.1:5432";
		public static readonly string Scripts = FindScripts();
		public readonly string DatabaseName = "obvanex_test_" + Guid.NewGuid().ToString( "N" ).Substring( 0, 8 );

		public PgServer()
		{
			cDB_PGSQL db = Connect( "" );
			if( !db.CreateDatabase( DatabaseName, true ) )
				throw new Exception( "could not create " + DatabaseName );
			db.CleanUp();
		}

		/// <summary>
		/// A new cDB_PGSQL (it becomes cDB.DB) on the test database, as std_user.
		/// </summary>
		public cDB_PGSQL NewDB()
		{
			return Connect( DatabaseName );
		}

		public static cDB_PGSQL Connect( string Database )
		{
			cDBBaseRecHelper.ClearCache();
			cDB_PGSQL db = new cDB_PGSQL();
			db.Host = Host;
			db.DatabaseName = Database;
			db.STR_PATH_SCRIPTS = Scripts;
			return db;
		}

		private static string FindScripts()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while( dir != null && !File.Exists( Path.Combine( dir, "sql", "pgsql_CO_createdb.sql" ) ) )
				dir = Path.GetDirectoryName( dir.TrimEnd( '/', '\\' ) );
			return Path.Combine( dir, "sql" );
		}

		public void Dispose()
		{
			cDB_PGSQL db = Connect( "" );
			db.CleanUp();
			db.DropDatabase( DatabaseName );
		}
	}

	[CollectionDefinition( "pg" )]
	public class PgCollection : ICollectionFixture<PgServer>
	{
	}
}
