using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using PSLib;
using PSZip;
using Xunit;

// the rules of the support library that the data layer's jobs rest on
public class PSLibRulesTests
{
	private static void WithCulture( string Name, Action Body )
	{
		CultureInfo Old = Thread.CurrentThread.CurrentCulture;
		Thread.CurrentThread.CurrentCulture = new CultureInfo( Name );
		try
		{
			Body();
		}
		finally
		{
			Thread.CurrentThread.CurrentCulture = Old;
		}
	}

	[Fact]
	public void SplitKeepsSemicolonsInsideQuotes()
	{
		Assert.Equal( new List<string> { "insert into t values ('a;b')", " delete from t", "" },
			cDBFuncs.SQLSplitSemiColonString( "insert into t values ('a;b'); delete from t;" ) );
	}

	[Fact]
	public void InsertAndUpdateTextIsRewrittenWithQuotedNamesAndParameters()
	{
		string Ins = "INSERT INTO \"room\" (\"id\", \"name\") VALUES (:p1, :p2)";
		Assert.Equal( 0, cDBFuncs.SQLGetFieldIndexFromInsert( Ins, "id" ) );
		Assert.Equal( -1, cDBFuncs.SQLGetFieldIndexFromInsert( Ins, "updatedon" ) );
		Assert.Equal( Ins, cDBFuncs.SQLModifyInsert( Ins, "id", "42", false ) );
		Assert.Equal( "INSERT INTO \"room\" (\"id\", \"name\") VALUES (42, :p2)", cDBFuncs.SQLModifyInsert( Ins, "id", "42", true ) );
		Assert.Equal( "INSERT INTO \"room\" (\"id\", \"name\", \"updatedon\") VALUES (:p1, :p2, 'now')",
			cDBFuncs.SQLModifyInsert( Ins, "updatedon", "'now'", false ) );
		Assert.Equal( "insert into reclock (tbl, x, id) values ('a,b', f(1, 2), 7);",
			cDBFuncs.SQLModifyInsert( "insert into reclock (tbl, x) values ('a,b', f(1, 2));", "id", "7", false ) );

		string Upd = "UPDATE \"room\" SET \"name\" = :p1 WHERE ((\"id\" = :p2))";
		Assert.Equal( "UPDATE \"room\" SET \"name\" = :p1, \"updatedon\" = 'now' WHERE ((\"id\" = :p2))",
			cDBFuncs.SQLModifyUpdate( Upd, "updatedon", "'now'", false ) );
		Assert.Equal( Upd, cDBFuncs.SQLModifyUpdate( Upd, "name", "'x'", false ) );
		Assert.Equal( "UPDATE \"room\" SET \"name\" = 'x' WHERE ((\"id\" = :p2))", cDBFuncs.SQLModifyUpdate( Upd, "name", "'x'", true ) );
	}

	[Fact]
	public void InsertAndUpdateCommandsGetParameters()
	{
		DateTime Now = new DateTime( 2024, 3, 5, 14, 7, 9 );
		using( SqlCommand Cmd = new SqlCommand( "INSERT INTO \"room\" (\"id\", \"name\") VALUES (:p1, :p2)" ) )
		{
			Cmd.Parameters.AddWithValue( "p1", DBNull.Value );
			Cmd.Parameters.AddWithValue( "p2", "Blue" );
			cDBFuncs.ModifyInsertCommand( Cmd, "id", 5L );
			cDBFuncs.ModifyInsertCommand( Cmd, "createdon", Now );
			Assert.Equal( "INSERT INTO \"room\" (\"id\", \"name\", \"createdon\") VALUES (:p1, :p2, :createdon)", Cmd.CommandText );
			Assert.Equal( new object[] { 5L, "Blue", Now }, Cmd.Parameters.Cast<SqlParameter>().Select( p => p.Value ) );
			Assert.Equal( "createdon", Cmd.Parameters[ 2 ].ParameterName );
		}
		using( SqlCommand Cmd = new SqlCommand( "UPDATE \"room\" SET \"name\" = :p1 WHERE ((\"id\" = :p2))" ) )
		{
			Cmd.Parameters.AddWithValue( "p1", "Red" );
			Cmd.Parameters.AddWithValue( "p2", 5L );
			cDBFuncs.ModifyUpdateCommand( Cmd, "name", "Green" );
			cDBFuncs.ModifyUpdateCommand( Cmd, "updatedby_staff_id", 9L );
			Assert.Equal( "UPDATE \"room\" SET \"name\" = :p1, \"updatedby_staff_id\" = :updatedby_staff_id WHERE ((\"id\" = :p2))", Cmd.CommandText );
			Assert.Equal( new object[] { "Green", 5L, 9L }, Cmd.Parameters.Cast<SqlParameter>().Select( p => p.Value ) );
		}
	}

	[Fact]
	public void WhereIsMergedBeforeTrailingClausesAndExtracted()
	{
		Assert.Equal( "select id from emailfolder where ((staff_id=5)) or ((staff_id is null))",
			cDBFuncs.SQLMergeWhere( "select id from emailfolder where (staff_id=5)", "(staff_id is null)", false ) );
		Assert.Equal( "select * from t where (0=1) range 0", cDBFuncs.SQLMergeWhere( "select * from t range 0", "(0=1)" ) );
		Assert.Equal( "select a from t where (a in (select b from u where c=1)) and (a>2) order by a;",
			cDBFuncs.SQLMergeWhere( "select a from t where a in (select b from u where c=1) order by a;", "a>2" ) );
		Assert.Equal( "select a from t", cDBFuncs.SQLMergeWhere( "select a from t", " " ) );

		Assert.Equal( "id=5", cDBFuncs.SQLExtractWhere( "delete from room where id=5;" ) );
		Assert.Equal( "x='where' and y in (select z from u where w=1)",
			cDBFuncs.SQLExtractWhere( "select * from view_x where x='where' and y in (select z from u where w=1) order by y" ) );
		Assert.Equal( "", cDBFuncs.SQLExtractWhere( "select * from view_x" ) );
		Assert.Equal( "a.inv_id", cDBFuncs.SQLGetProperColName( "select a.inv_id, sum(a.amount) as amtalloc from alloc a group by a.inv_id", "inv_id" ) );
		Assert.Equal( "(sum(a.amount))", cDBFuncs.SQLGetProperColName( "select a.inv_id, sum(a.amount) as amtalloc from alloc a", "\"amtalloc\"" ) );
		Assert.Equal( "null", cDBFuncs.SQLGetProperColName( "select a.inv_id from alloc a", "null" ) );
	}

	[Fact]
	public void LiteralsAndConversionsIgnoreTheCulture()
	{
		WithCulture( "de-DE", () =>
		{
			DateTime d = new DateTime( 2024, 3, 5, 14, 7, 9 );
			Assert.Equal( "'2024-03-05 14:07:09'", cDBFuncs.GetSQLTimeStamp( d ) );
			Assert.Equal( "'2024-03-05'", cDBFuncs.GetSQLDate( d ) );
			Assert.Equal( "'0001-01-01 00:00:00'", cDBFuncs.GetSQLTimeStamp( DateTime.MinValue ) );
			Assert.Equal( "'9999-12-31 23:59:59'", cDBFuncs.GetSQLTimeStamp( DateTime.MaxValue ) );
			Assert.Equal( "'9999-12-31'", cDBFuncs.GetSQLDate( DateTime.MaxValue ) );
			Assert.Equal( "1234.5", cDBFuncs.GetSQLDecimal( 1234.5m ) );
			Assert.Equal( "'O''Brien'", cDBFuncs.GetSQLString( "O'Brien" ) );
			Assert.Equal( d, cDateTime.FromUniDateString( cDateTime.ToUniDateString( d ) ) );

			Assert.Equal( 1.5m, cDBFuncs.ToDecimal( "1.5" ) );
			Assert.Equal( "1.5", cDBFuncs.ToString( 1.5 ) );
			Assert.Equal( 5L, cDBFuncs.ToLong( " 5" ) );
		} );
		Assert.Equal( "", cDBFuncs.ToString( DBNull.Value ) );
		Assert.Equal( 0, cDBFuncs.ToInt( DBNull.Value ) );
		Assert.False( cDBFuncs.ToBool( DBNull.Value ) );
		Assert.True( cDBFuncs.ToBool( "t" ) );
		Assert.Null( cDBFuncs.ToNullableLong( DBNull.Value ) );
		Assert.Throws<InvalidCastException>( () => cDBFuncs.ToDateTime( DBNull.Value ) );
	}

	[Fact]
	public void SearchesSkipQuotedTextAndIgnoreCase()
	{
		Assert.Equal( 18, cString.StrIndexOfNonQuoted( "select '@NAME:p', @name:p from per p", "@NAME" ) );
		Assert.Equal( -1, cString.StrIndexOfNonQuoted( "select '@NAME:p' from per", "@NAME" ) );
		Assert.Equal( "a ilike 'x like y' and b ilike c",
			cString.StrReplaceNonQuoted( "a like 'x like y' and b LIKE c", " like ", " ilike ", '\'', true ) );
		Assert.Equal( " \"room\" ", cString.StrGetBetween( "DELETE FROM \"room\" WHERE x", "from", "where" ) );
		Assert.Equal( "", cString.StrGetBetween( "no markers", "from", "where" ) );
	}

	[Fact]
	public void DefaultNameFormatAndDayAliasesShareValues()
	{
		Assert.Equal( cString.eNameFormat.eTitleFirstnameLastname, cString.eNameFormat.ftTitleInitsSurname );
		Assert.Equal( cString.eNameFormat.eTitleFirstnameLastname, (cString.eNameFormat)0 );
		DataTable T = new DataTable();
		foreach( string Col in new[] { "title", "firstname", "middlename", "lastname", "knownas", "code" } )
			T.Columns.Add( Col );
		DataRow R = T.Rows.Add( "Dr", "Jane", DBNull.Value, "Smith", "", "12" );
		Assert.Equal( "Dr Jane Smith", cString.BuildName( R, cString.eNameFormat.ftTitleInitsSurname ) );
		Assert.Equal( "12: Smith, Jane Dr", cString.BuildName( R, cString.eNameFormat.eCodeLastnameFirstname ) );

		Assert.Equal( cDateTime.eDaysOfWeek.DAYOFWEEK_MO, cDateTime.eDaysOfWeek.MONDAY );
		Assert.Equal( cDateTime.eDaysOfWeek.DAYOFWEEK_SU, cDateTime.eDaysOfWeek.SUNDAY );
		Assert.Equal( 127, Enum.GetValues( typeof( cDateTime.eDaysOfWeek ) ).Cast<int>().Aggregate( 0, ( a, b ) => a | b ) );
		Assert.Equal( new DateTime( 2024, 3, 4 ), cDateTime.DTGetWeekStart( new DateTime( 2024, 3, 10, 9, 0, 0 ) ) );
	}

	[Fact]
	public void GeneratedIdsArePositiveAndUnique()
	{
		List<long> IDs = Enumerable.Range( 0, 10000 ).Select( i => cDBFuncs.GenerateID() ).ToList();
		Assert.True( IDs.All( id => id > 0 ) );
		Assert.Equal( IDs.Count, IDs.Distinct().Count() );
	}

	[Fact]
	public void EncryptionRoundTripsWithoutQuotes()
	{
		string Adaptive = cEncrypt.DESAdaptiveEncryptString( "pa'ss" );
		Assert.NotEqual( Adaptive, cEncrypt.DESAdaptiveEncryptString( "pa'ss" ) );
		Assert.Equal( "pa'ss", cEncrypt.DESAdaptiveDecryptString( Adaptive ) );
		string Keyed = cEncrypt.DESEncryptString( "5512345678", "<PCID_KEY>" );
		Assert.DoesNotContain( "'", Adaptive + Keyed );
		Assert.Equal( "5512345678", cEncrypt.DESDecryptString( Keyed, "<PCID_KEY>" ) );
		Assert.Equal( "", cEncrypt.DESDecryptString( "", "<PCID_KEY>" ) );
	}

	[Fact]
	public void ZippedFieldIsWrittenBesideAnExistingFile()
	{
		string Folder = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
		Directory.CreateDirectory( Folder );
		try
		{
			string Source = Path.Combine( Folder, "in.txt" );
			File.WriteAllText( Source, new string( 'x', 1000 ) );
			DataTable T = new DataTable();
			T.Columns.Add( "data", typeof( byte[] ) );
			DataRow R = T.Rows.Add( DBNull.Value );
			cZip.CompressFileToField( R, "data", Source );
			Assert.True( ( (byte[])R[ "data" ] ).Length < 1000 );

			string Output = Path.Combine( Folder, "out.txt" );
			File.WriteAllText( Output, "keep" );
			Assert.True( cZip.DecompressFieldToFile( R, "data", Output, cZip.eFileConflict.RenameNewFile ) );
			Assert.Equal( "keep", File.ReadAllText( Output ) );
			Assert.Equal( new string( 'x', 1000 ), File.ReadAllText( Path.Combine( Folder, "out (1).txt" ) ) );
		}
		finally
		{
			Directory.Delete( Folder, true );
		}
	}
}
