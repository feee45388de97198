/*
 * Checks the SQL text that cAdjustSQL_PGSQL.AdjustSQL writes for @-macros and PostgreSQL rewrites,
 * comparing it exactly or by prefix, suffix and pattern. Each test starts from NewAdjuster, which
 * fixes the name format, the active clinic and custom field delegates, and the current user
 * values. The test then changes NameFormat, AddressFormat, SQLVariables or the delegates before
 * calling AdjustSQL. Expected name SQL comes from GetSQLFullname itself, so the name test ties
 * each macro to a format rather than to literal SQL. Expected dates come from cDBFuncs.GetSQLDate
 * relative to DateTime.Today.
 */
using System;
using System.Collections.Generic;
using ObvaNex;
using PSLib;
using Xunit;

namespace ObvaNex.Tests
{
	/// <summary>
	/// Job 6: the SQL macros and the PostgreSQL dialect of cAdjustSQL_PGSQL, checked on the text it writes.
	/// </summary>
	public class AdjustSQLTests
	{
		// what the default name format (ftTitleInitsSurname, the same as eTitleFirstnameLastname) writes for alias p
		private const string PName = "(case (p.title is null or p.title='') when true then ('') else (p.title || ' ') end ||  " +
			"case (p.firstname is null or p.firstname='') when true then ('') else (p.firstname || ' ') end || p.lastname) ";

		// set up as cDB_PGSQL.AdjustSQLManager sets it up
		private static cAdjustSQL_PGSQL NewAdjuster()
		{
			cAdjustSQL_PGSQL Adj = new cAdjustSQL_PGSQL();
			Adj.NameFormat = cString.eNameFormat.ftTitleInitsSurname;
			// @ACTIVE_CLINIC_ID is written from this delegate, which is why the fields test
			// expects d=7.
			Adj.GetActiveClinicID = () => 7;
			// @FIELDS:table expands to whatever this returns, here two quoted columns qualified by
			// the quoted table name.
			Adj.GetCustomFieldsForTable = Table => "\"" + Table + "\".\"f1\", \"" + Table + "\".\"f2\"";
			Adj.LONG_USER_STAFF_ID = 42;
			// The apostrophe shows that @CURRENT_USER_KNOWNAS is written as a quoted literal with
			// the quote doubled.
			Adj.STR_USER_KNOWNAS = "O'Neil";
			Adj.STR_USER_NAME = "oneil";
			return Adj;
		}

		[Fact]
		public void NameMacrosPickTheirFormat()
		{
			cAdjustSQL_PGSQL Adj = NewAdjuster();
			// @ADDRESSNAME and @FULLNAME map to the same format as @TITLEFIRSTLASTNAME, so all
			// three must expand identically.
			Dictionary<string, cString.eNameFormat> Macros = new Dictionary<string, cString.eNameFormat>
			{
				{ "@NAME", cString.eNameFormat.eKnownAsLastname },
				{ "@LOOKUPNAME", cString.eNameFormat.eLastnameFirstname },
				{ "@CODELOOKUPNAME", cString.eNameFormat.eCodeLastnameFirstname },
				{ "@FORMALNAME", cString.eNameFormat.eTitleLastname },
				{ "@INFORMALNAME", cString.eNameFormat.eKnownAs },
				{ "@FIRSTLASTNAME", cString.eNameFormat.eFirstnameLastname },
				{ "@TITLEFIRSTLASTNAME", cString.eNameFormat.eTitleFirstnameLastname },
				{ "@ADDRESSNAME", cString.eNameFormat.eTitleFirstnameLastname },
				{ "@FULLNAME", cString.eNameFormat.eTitleFirstnameLastname },
				{ "@COMPLETENAME", cString.eNameFormat.eCompleteName },
				{ "@SYSTEMNAME", cString.eNameFormat.eSystemName },
			};
			// @NAME follows NameFormat; the others are fixed
			Adj.NameFormat = cString.eNameFormat.eKnownAsLastname;
			// Each macro with alias p must become exactly what GetSQLFullname writes for its
			// format, with an empty third argument. The unchanged ", x" shows that the macro ends
			// at the alias.
			foreach( KeyValuePair<string, cString.eNameFormat> M in Macros )
				Assert.Equal( "select " + Adj.GetSQLFullname( M.Value, "p", "" ) + ", x from per p", Adj.AdjustSQL( "select " + M.Key + ":p, x from per p" ) );

			// The lowercase @formalname is still expanded, so macro names match without regard to
			// case. eKnownAs falls back to firstname when knownas is null or empty.
			Assert.Equal( "select (case (p.title is null or p.title='') when true then ('') else (p.title || ' ') end || p.lastname) , " +
					"(case (p.knownas is null or p.knownas='') when true then (case (p.firstname is null or p.firstname='') when true then ('') else (p.firstname) end) else (p.knownas) end)  from per p",
				Adj.AdjustSQL( "select @formalname:p, @INFORMALNAME:p from per p" ) );
			// The six fields are joined with a literal '||' separator. Nullable ones are coalesced
			// to '' and code is cast to varchar(20), but lastname is used as is.
			Assert.Equal( "select (coalesce(p.title,'')||'||'||coalesce(p.firstname,'')||'||'||coalesce(p.middlename,'')||'||'||p.lastname||'||'||coalesce(p.knownas,'')||'||'||cast(p.code as varchar(20))) ",
				Adj.AdjustSQL( "select @SYSTEMNAME:p" ) );
			// inside a literal and at the very start the macro stays
			Assert.Equal( "select 'my @NAME:p' from per p", Adj.AdjustSQL( "select 'my @NAME:p' from per p" ) );
			Assert.Equal( "@NAME:p", Adj.AdjustSQL( "@NAME:p" ) );

			// 99 matches no named format, so @NAME reaches GetSQLFullname's unknown case and
			// AdjustSQL throws a plain Exception.
			Adj.NameFormat = (cString.eNameFormat)99;
			Assert.Contains( "GetSQLFullname unknown type", Assert.Throws<Exception>( () => Adj.AdjustSQL( "select @NAME:p from per p" ) ).Message );
		}

		[Fact]
		public void AddressMacrosFollowTheFormat()
		{
			cAdjustSQL_PGSQL Adj = NewAdjuster();
			// Fields are written as [Field] placeholders and lines are split by CRLF; each line
			// break becomes '<br>' in the generated SQL.
			Adj.AddressFormat = "[Name], [TownCity]\r\n[Postcode]";
			// text after a field goes with it; an empty field keeps only a line break
			Assert.Equal( "select (case(" + PName + " is null or " + PName + "='') when true then ('') else (" + PName + " || ', ') end  || " +
					"case(p.towncity is null or p.towncity='') when true then ('<br>') else (p.towncity || '<br>') end  || coalesce(p.postcode, '')) from per p",
				Adj.AdjustSQL( "select @ADDRESS:p from per p" ) );

			// An empty format falls back to a default layout, which includes company and ends with
			// country.
			Adj.AddressFormat = "";
			string Default = Adj.AdjustSQL( "select @ADDRESS:p from per p" );
			Assert.StartsWith( "select (case(" + PName + " is null", Default );
			Assert.Contains( "(p.company || '<br>')", Default );
			Assert.EndsWith( "coalesce(p.country, '')) from per p", Default );

			// @ADDRESS_NOPER starts at company and writes no name fields at all.
			string NoPer = Adj.AdjustSQL( "select @ADDRESS_NOPER:p from per p" );
			Assert.StartsWith( "select (case (p.company is null or p.company='') when true then ('') else (p.company || '<br>') end  || case (p.address1 is null", NoPer );
			Assert.DoesNotContain( "p.title", NoPer );

			string NoCompany = Adj.AdjustSQL( "select @ADDRESS_NOCOMPANY:p from per p" );
			// In @ADDRESS_NOCOMPANY the name is always followed by '<br>', while country gets its
			// '<br>' only when it is not empty.
			Assert.StartsWith( "select (" + PName + " || '<br>' || case (p.address1 is null", NoCompany );
			Assert.EndsWith( "case (p.country is null or p.country='') when true then ('') else (p.country || '<br>') end ) from per p", NoCompany );
			Assert.DoesNotContain( "p.company", NoCompany );
		}

		[Fact]
		public void DateMacrosBecomeDateLiterals()
		{
			cAdjustSQL_PGSQL Adj = NewAdjuster();
			DateTime Today = DateTime.Today;
			Func<DateTime, string> D = cDBFuncs.GetSQLDate;
			// Traced: @DATE:-3 is three days back, and @DATE:x with no number gives today.
			// @YEARSAGO:5 is 1 January five years back, and the bare @YEARSAGO counts one year.
			// @LASTMONTH is the first of the previous month and @NEXTYEAR is 1 January next year.
			// The quoted '@TODAY' is left alone.
			Assert.Equal( "select " + D( Today ) + ", " + D( Today.AddDays( -1 ) ) + ", " + D( Today.AddDays( 1 ) ) + ", " + D( Today.AddDays( -3 ) ) + ", " + D( Today ) +
					", " + D( new DateTime( Today.Year - 5, 1, 1 ) ) + ", " + D( new DateTime( Today.Year - 1, 1, 1 ) ) +
					", " + D( new DateTime( Today.Year, Today.Month, 1 ).AddMonths( -1 ) ) + ", " + D( new DateTime( Today.Year + 1, 1, 1 ) ) + ", '@TODAY'",
				Adj.AdjustSQL( "select @TODAY, @yesterday, @TOMORROW, @DATE:-3, @DATE:x, @YEARSAGO:5, @YEARSAGO, @LASTMONTH, @NEXTYEAR, '@TODAY'" ) );
			// @NOW is a quoted timestamp to the second, so it is checked by pattern because the
			// clock moves.
			Assert.Matches( @"^select '\d{4}-\d\d-\d\d \d\d:\d\d:\d\d' from x$", Adj.AdjustSQL( "select @NOW from x" ) );
		}

		[Fact]
		public void FieldsUserAndCallerVariablesAndPromptedDefaults()
		{
			cAdjustSQL_PGSQL Adj = NewAdjuster();
			// Even with this entry the expected a=42 shows that @CURRENT_USER_ID comes from
			// LONG_USER_STAFF_ID.
			Adj.SQLVariables[ "CURRENT_USER_ID" ] = "99";
			// Only @@age:int has a value. In the second query every unset @@ variable gets a
			// default chosen by type and operator: int/long minimum after > or >=, maximum after
			// <, 0 after =. like becomes ilike '%' and not like becomes not ilike ''. bool becomes
			// true for = and null for <>. Dates and timestamps get the earliest value after > and
			// the latest after <.
			Adj.SQLVariables[ "@age:int" ] = "30";
			// Unlike '@TODAY', the user macro inside quotes in c='@CURRENT_USER_NAME' is replaced.
			Assert.Equal( "select \"custom_patient_fields\".\"f1\", \"custom_patient_fields\".\"f2\" from custom_patient_fields " +
					"where a=42 and b='O''Neil' and c='oneil' and d=7 and e=30",
				Adj.AdjustSQL( "select @FIELDS:custom_patient_fields from custom_patient_fields " +
					"where a=@CURRENT_USER_ID and b=@CURRENT_USER_KNOWNAS and c='@CURRENT_USER_NAME' and d=@ACTIVE_CLINIC_ID and e=@@age:int" ) );

			// prompted values that were not given widen the condition
			Assert.Equal( "select * from per where i > -2147483648 and i < 2147483647 and j = 0 and l >= -9223372036854775808 " +
					"and n ilike '%' and m not ilike '' and b = true and c <> null and d > '0001-01-01' and t < '9999-12-31 23:59:59'",
				Adj.AdjustSQL( "select * from per where i > @@i:int and i < @@i2:int and j = @@j:int and l >= @@l:long " +
					"and n like @@n:string and m not like @@m:string and b = @@b:bool and c <> @@c:bool and d > @@d:date and t < @@t:timestamp" ) );

			// Without the delegate, @FIELDS is left exactly as written.
			Adj.GetCustomFieldsForTable = null;
			Assert.Equal( "select @FIELDS:per from per", Adj.AdjustSQL( "select @FIELDS:per from per" ) );
		}

		[Fact]
		public void DialectRewrites()
		{
			cAdjustSQL_PGSQL Adj = NewAdjuster();
			// dayofweek becomes dow, LIKE and not like become ilike and not ilike outside
			// literals, top 1 becomes limit 1, and [ForceView] is dropped. The literal 'a like b'
			// stays as written.
			Assert.Equal( "select extract(dow from d) from app where a ilike 'a like b' and b not ilike 'x' order by d limit 1",
				Adj.AdjustSQL( "select extract(dayofweek from d) from app[ForceView] where a LIKE 'a like b' and b not like 'x' order by d top 1" ) );
			// A text that starts with create is returned unchanged, even the like in its later
			// select.
			Assert.Equal( "create table t (a varchar(10)); select x from y where a like 'b'",
				Adj.AdjustSQL( "create table t (a varchar(10)); select x from y where a like 'b'" ) );
		}
	}
}
