/*
 * Checks cAdjustSQL_EDB, alone and through cDB_EDB.AdjustSQL, only by the SQL text it returns from
 * PostgreSQL-style input, by exact, prefix or pattern match. Each test but the first builds its
 * own adjuster with NewAdjuster, so SuppressRecordStamping and other settings changed in one test
 * do not reach another. The adjuster's database lookups come from the delegates set there, and
 * those are the only inputs besides the SQL string.
 */
using System;
using ObvaNex;
using Xunit;

namespace ObvaNex.Tests
{
	/// <summary>
	/// Job 28: the ElevateDB dialect of cAdjustSQL_EDB, checked on the text it writes.
	/// </summary>
	public class AdjustSQLEDBTests
	{
		/// <summary>
		/// Two union branches split by CRLF: the first is grouped and aliases a.inv_id as id, the
		/// second already has a where. Expansion must put a filter on "id" before "group by" as
		/// a.inv_id, and join it to the existing where with "and".
		/// </summary>
		private const string View = "select a.inv_id as id, sum(a.amount) as amtalloc from alloc a group by a.inv_id\r\nunion\r\nselect i.id, 0 from inv i where i.x=1;";

		// set up as cDB_EDB.AdjustSQLManager sets it up
		private static cAdjustSQL_EDB NewAdjuster()
		{
			cAdjustSQL_EDB Adj = new cAdjustSQL_EDB();
			// Fixed answers in place of database lookups: clinic 7, staff 42. Only
			// "view_invamtalloc" has source text; any other name gives "", so it is not expanded.
			Adj.GetActiveClinicID = () => 7;
			Adj.GetViewSQLSource = ViewName => ViewName == "view_invamtalloc" ? View : "";
			Adj.LONG_USER_STAFF_ID = 42;
			return Adj;
		}

		[Fact]
		public void CDBAdjustsQueryToTheDialect()
		{
			// The cache is emptied first, so the result depends only on this test's setup.
			cDBBaseRecHelper.ClearCache();
			cDB_EDB db = new cDB_EDB();
			db.ACTIVE_CLINIC_ID = 7;
			// @ACTIVE_CLINIC_ID becomes 7, rtrim becomes trim(both ' ' ...), ilike becomes COLLATE
			// UNI_CI like, the date string is typed as DATE, and "top 5" becomes "range 0 to 5".
			Assert.Equal( "select trim(both ' ' from name), createdon from room where clinic_id=7 and name COLLATE UNI_CI like 'a%' and createdon >=  DATE '2020-01-05' order by name range 0 to 5",
				db.AdjustSQL( "select rtrim (name), createdon from room where clinic_id=@ACTIVE_CLINIC_ID and name ilike 'a%' and createdon >= '2020-01-05' order by name top 5" ) );
		}

		[Fact]
		public void TypesLikeTrimTopAndLineBreaks()
		{
			cAdjustSQL_EDB Adj = NewAdjuster();
			// text maps to clob and bytea to blob; varchar(10) passes through.
			Assert.Equal( "create table t (a clob, b blob, c varchar(10));", Adj.AdjustSQL( "create table t (a text, b bytea, c varchar(10));" ) );
			Assert.Equal( "alter table t add column n clob;", Adj.AdjustSQL( "alter table t add column n text;" ) );
			// rtrim and trim give the same form, E'\n' becomes #10, and text inside a quoted
			// string is left as written. The CRLF before "where" becomes a single space.
			Assert.Equal( "select trim(both ' ' from a), trim(both ' ' from b) || #10 || 'rtrim(x) like text,' from t where a COLLATE UNI_CI like 'x' range 0 to 3",
				Adj.AdjustSQL( "select rtrim(a), trim(b) || E'\\n' || 'rtrim(x) like text,' from t\r\nwhere a like 'x' top 3" ) );
		}

		[Fact]
		public void ViewSelectsExpandToTheViewWithTheWhereInEachBranch()
		{
			cAdjustSQL_EDB Adj = NewAdjuster();
			Assert.Equal( "select a.inv_id as id, sum(a.amount) as amtalloc from alloc a where a.inv_id = 5 group by a.inv_id \n union  \nselect i.id, 0 from inv i where (i.x=1) and (i.id = 5);",
				Adj.AdjustSQL( "select * from view_invamtalloc where id=5" ) );
			// "top 0" asks for no rows from any branch; "<>" stays one operator
			Assert.Equal( "select a.inv_id as id, sum(a.amount) as amtalloc from alloc a where (a.inv_id <>5) and ((0=1)) group by a.inv_id \n range 0 to 0  union  \nselect i.id, 0 from inv i where ((i.x=1) and (i.id <>5)) and ((0=1)) range 0 to 0;",
				Adj.AdjustSQL( "select * from view_invamtalloc where id<>5 top 0" ) );
			// [ForceView] keeps the view name
			Assert.Equal( "select * from view_invamtalloc where id=5", Adj.AdjustSQL( "select * from view_invamtalloc[ForceView] where id=5" ) );
		}

		[Fact]
		public void InsertAndUpdateAreStampedUnlessSuppressed()
		{
			cAdjustSQL_EDB Adj = NewAdjuster();
			// Time stamps use the current clock, so the time is matched by pattern and not
			// compared exactly.
			const string TS = @" TIMESTAMP '\d{4}-\d\d-\d\d \d\d:\d\d:\d\d'";
			// Without an id column, a generated id of two or more digits is appended, then the
			// update and create stamps with staff 42.
			Assert.Matches( @"^insert into room \(name, note, id, updatedon, updatedby_staff_id, createdon, createdby_staff_id\) values \('A', 'x', [1-9]\d+, " + TS + ", 42, " + TS + @", 42\)$",
				Adj.AdjustSQL( "insert into room (name, note) values ('A', 'x')" ) );
			// An id given in the insert is kept and no other id is added.
			Assert.StartsWith( "insert into room (id, name, updatedon, updatedby_staff_id, createdon, createdby_staff_id) values (3, 'A', ",
				Adj.AdjustSQL( "insert into room (id, name) values (3, 'A')" ) );
			Assert.Matches( "^update room set name='B', updatedon = " + TS + ", updatedby_staff_id = 42 where id=3$", Adj.AdjustSQL( "update room set name='B' where id=3" ) );

			Adj.SuppressRecordStamping = true;
			// Suppression drops the stamps, but an insert still gets a generated id.
			Assert.Matches( @"^insert into room \(name, id\) values \('A', [1-9]\d+\)$", Adj.AdjustSQL( "insert into room (name) values ('A')" ) );
			Assert.Equal( "update room set name='B' where id=3", Adj.AdjustSQL( "update room set name='B' where id=3" ) );
		}

		[Fact]
		public void DeletesGoThroughTheReferentialRules()
		{
			cAdjustSQL_EDB Adj = NewAdjuster();
			// "id = n" takes the single-row path
			Assert.Equal( "update app set room_id=null where room_id=5;update hours set room1_id=null where room1_id=5;update hours set room2_id=null where room2_id=5;" +
					"update hours set room3_id=null where room3_id=5;update inv set room_id=null where room_id=5;update sess set room_id=null where room_id=5;" +
					"update credit set room_id=null where room_id=5;delete from room where id=5;",
				Adj.AdjustSQL( "delete from room where id = 5;" ) );
			// For a multi-row where, child rows are found with a subquery on the original
			// condition. charge refers to invline, so it gets a nested subquery.
			string Sub = " in (select id from inv where per_id=3)";
			Assert.Equal( "update charge set invline_id=null where invline_id in (select id from invline where inv_id" + Sub + ");delete from invline where inv_id" + Sub + ";" +
					"delete from alloc where inv_id" + Sub + ";update link set ref_inv_id=null where ref_inv_id" + Sub + ";delete from custom_inv_fields where inv_id" + Sub + ";" +
					"delete from hc_claim where inv_id" + Sub + ";delete from inv where per_id=3;",
				Adj.AdjustSQL( "delete from inv where per_id=3" ) );
			// Without a where, the delete is returned unchanged.
			Assert.Equal( "delete from room", Adj.AdjustSQL( "delete from room" ) );
		}

		[Fact]
		public void DateTimeAndTimeLiteralsAreTyped()
		{
			cAdjustSQL_EDB Adj = NewAdjuster();
			// Bare quoted values are typed by shape as DATE, TIMESTAMP or TIME, while literals
			// that already carry a type keyword are left alone.
			Assert.Equal( "select * from app where d >=  DATE '2020-01-05' and t <  TIMESTAMP '2020-01-05 10:00:00' and s= TIME '10:00:00' " +
					"and x = DATE '2020-01-01' and y = timestamp '2020-01-01 10:00:00'",
				Adj.InsertEDB_TIMESTAMP( "select * from app where d >= '2020-01-05' and t < '2020-01-05 10:00:00' and s='10:00:00' " +
					"and x = DATE '2020-01-01' and y = timestamp '2020-01-01 10:00:00'" ) );
		}
	}
}
