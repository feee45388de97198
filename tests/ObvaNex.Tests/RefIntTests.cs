using System.Collections.Generic;
using System.Linq;
using Elevate.ElevateDB.Data;
using ObvaNex;
using PSLib;
using Xunit;

namespace ObvaNex.Tests
{
	/// <summary>
	/// Job 22: the SQL that cDB_RefInt builds from its rules.
	/// </summary>
	[Collection( "pg" )]
	public class RefIntTests
	{
		private readonly PgServer m_server;

		// a cascades to b and on to c, sets d's link to null, and e (and b's audit rows) restrict it
		private static readonly string[] Rules =
		{
			"a|id|b|a_id|delete",
			"b|id|c|b_id|delete",
			"a|id|d|a_id|null",
			"a|id|e|a_id|restrict",
			"b|id|audit|b_id|restrict",
			"",
		};

		public RefIntTests( PgServer Server )
		{
			m_server = Server;
		}

		// restrict checks run through cDB.DB: the ElevateDB stand-in records them and finds no rows
		private static void UseRecordingDB()
		{
			cDBBaseRecHelper.ClearCache();
			cDB_EDB db = new cDB_EDB();
			db.Host = "localhost:12010";
			EDBLog.Clear();
		}

		[Fact]
		public void DeleteByIDCascadesNullsAndChecksRestricts()
		{
			UseRecordingDB();
			// a table name quoted as the command builder writes it still finds its rules
			Assert.Equal( new List<string>
				{
					"delete from c where b_id in (select id from b where a_id=5);",
					"delete from b where a_id=5;",
					"update d set a_id=null where a_id=5;",
					"delete from \"a\" where id=5;",
				},
				new cDB_RefInt( Rules ).GetDeleteSQLWhereID( "\"a\"", 5 ) );
			Assert.Equal( new List<string> { "select transid from audit where b_id in (select id from b where a_id=5)", "select id from e where a_id=5" }, EDBLog.Statements );
		}

		[Fact]
		public void DeleteByWhereNestsTheConditionAtEachLevel()
		{
			UseRecordingDB();
			string InA = " in (select id from a where x=1)";
			Assert.Equal( new List<string>
				{
					"delete from c where b_id in (select id from b where a_id" + InA + ");",
					"delete from b where a_id" + InA + ";",
					"update d set a_id=null where a_id" + InA + ";",
					"delete from a where x=1;",
				},
				new cDB_RefInt( Rules ).GetDeleteSQL( "a", "x=1" ) );
			Assert.Equal( new List<string> { "select transid from audit where b_id in (select id from b where a_id" + InA + ")", "select id from e where a_id" + InA }, EDBLog.Statements );
		}

		[Fact]
		public void MergeCleanUpAndCheck()
		{
			cDB_RefInt RI = new cDB_RefInt( Rules.Concat( new string[] { "a||f|a_id|delete" } ).ToArray() );
			// every child is repointed, restricted ones too; no deeper level
			Assert.Equal( new List<string> { "update b set a_id=1 where a_id=2;", "update d set a_id=1 where a_id=2;", "update e set a_id=1 where a_id=2;" },
				RI.GetMergeSQL( "a", 1, 2 ) );
			// orphans of delete and restrict rules are deleted, those of null rules unlinked
			Assert.Equal( new List<string>
				{
					"delete from b where (a_id is not null) and (a_id not in (select id from a));",
					"delete from c where (b_id is not null) and (b_id not in (select id from b));",
					"update d set a_id=null where a_id not in (select id from a);",
					"delete from e where (a_id is not null) and (a_id not in (select id from a));",
					"delete from audit where (b_id is not null) and (b_id not in (select id from b));",
				},
				RI.GetCleanUpSQL() );
			Assert.Equal( "select count(*) from d where (a_id is not null) and (a_id not in (select id from a));", RI.GetCheckRefIntSQL()[ 2 ] );
			Assert.Equal( 5, RI.GetCheckRefIntSQL().Count );
		}

		[Fact]
		public void CheckAndReferenceCountsRunOnTheDatabase()
		{
			cDB_PGSQL db = m_server.NewDB();
			cDB_RefInt RI = cDB_RefInt.RefInt;
			foreach( string SQL in RI.GetCheckRefIntSQL() )
				Assert.Equal( 0, cDBFuncs.ToInt( db.GetCannedTable( SQL ).Rows[ 0 ][ 0 ] ) );
			// self-referencing rules (per.refby_per_id, msg.receipt_msg_id, ...) included
			foreach( string Master in RI.Items.Select( Item => Item.mtable ).Distinct() )
			{
				foreach( string SQL in RI.GetAnyReferencesSQL( Master, 5 ) )
					Assert.Equal( 0, cDBFuncs.ToInt( db.GetCannedTable( SQL ).Rows[ 0 ][ 0 ] ) );
			}
		}
	}
}
