/*
 * Integration tests on the shared "pg" server for the branches under the clinic helpers, using the
 * row builders from ClinicJobsTests. The tests cover every name format on a full and a sparse
 * person, person type bits, address layouts, and literals written under a foreign culture. They
 * also cover phone matching, patient codes, invoice look-ups, lock ownership by identity, and
 * delete restriction from audit rows. Each test opens its own connection and checks values tied to
 * rows it just created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using ObvaNex;
using PSLib;
using Xunit;

namespace ObvaNex.Tests
{
	// the rules and branches that the clinic's jobs rest on, on the live server
	[Collection( "pg" )]
	public class ClinicRulesTests
	{
		private readonly PgServer m_server;

		public ClinicRulesTests( PgServer Server )
		{
			m_server = Server;
		}

		[Fact]
		public void NameFormats()
		{
			cDB_PGSQL db = m_server.NewDB();
			cPer full = ClinicJobsTests.NewPer( "Dr", "Anna", "Cole", true, false );
			full.middlename = "B";
			full.knownas = "Annie";
			full.code = 7;
			full.Save();
			long bare = ClinicJobsTests.NewPer( "", "Bob", "Day", true, false ).id;
			// The expected entries follow the enum values 0 to 8 in order. For the sparse person,
			// empty fields leave no stray separators, except SystemName, which keeps its empty
			// '||' slots.
			string[] expected = {
				"Dr Anna Cole", "Cole, Anna B Dr (Annie)[7]", "7: Cole, Anna B Dr (Annie)", "Dr Cole", "Annie",
				"Annie Cole", "Anna Cole", "Dr Anna 'Annie' B Cole", "Dr||Anna||B||Cole||Annie||7" };
			string[] expectedBare = { "Bob Day", "Day, Bob", "Day, Bob", "Day", "Bob", "Bob Day", "Bob Day", "Bob Day", "||Bob||||Day||||" };

			for( int f = 0; f < expected.Length; f++ )
			{
				Assert.Equal( expected[ f ], db.GetPerName( full.id, (cString.eNameFormat)f ) );
				Assert.Equal( expectedBare[ f ], db.GetPerName( bare, (cString.eNameFormat)f ) );
			}
			Assert.Equal( "Dr Anna Cole", db.GetPerName( (object)full.id ) );
			// A DBNull id gives an empty name.
			Assert.Equal( "", db.GetPerName( DBNull.Value ) );
			// NameFormat changes the default used by the calls below that take no format.
			db.NameFormat = cString.eNameFormat.eLastnameFirstname;
			int type;
			Assert.Equal( "Day, Bob", db.GetPerName( bare ) );
			Assert.Equal( "Day, Bob", db.GetPerNameAndType( bare, out type ) );
			Assert.Equal( "<Unknown Person>", db.GetPerNameAndType( -bare, out type ) );
			Assert.Equal( 0, type );
			// GetPerNames gives "" for an unknown id, not the placeholder.
			Assert.Equal( new[] { "Day, Bob", "" }, db.GetPerNames( new[] { bare, -bare }, db.NameFormat ).Values );
		}

		[Fact]
		public void PersonTypes()
		{
			cDB_PGSQL db = m_server.NewDB();
			long both = ClinicJobsTests.NewPer( "", "Cat", "Moss", true, true ).id;
			long clerk = ClinicJobsTests.NewStaff( false ).per_id.Value;
			cPer doctor = new cPer( ClinicJobsTests.NewStaff( true ).per_id.Value );
			doctor.ispatient = true;
			doctor.Save();
			long[] ids = { both, clerk, doctor.id, -both };

			// 3 = patient + contact, 4 = staff only, 13 = patient + staff + practitioner, and a
			// missing id gives 0.
			Assert.Equal( new[] { 3, 4, 13, 0 }, ids.Select( db.GetPerType ) );
			Dictionary<long, int> types = db.GetPerTypes( ids.ToList() );
			Assert.Equal( new[] { 3, 4, 13 }, ids.Take( 3 ).Select( id => types[ id ] ) );
			// Unknown ids are left out of the dictionary, so it holds only the three real people.
			Assert.Equal( 3, types.Count );
			Assert.Empty( db.GetPerTypes( new List<long>() ) );
		}

		[Fact]
		public void Addresses()
		{
			cDB_PGSQL db = m_server.NewDB();
			cPer per = ClinicJobsTests.NewPer( "Mr", "Sam", "Webb", false, true );
			per.company = "Webb Ltd";
			per.address1 = "2 Mill Lane";
			per.towncity = "York";
			per.postcode = "YO1 7HH";
			per.Save();
			cCompany company = new cCompany();
			company.name = "Dock Co";
			company.Row[ "address1" ] = "3 Dock St";
			company.Row[ "towncity" ] = "Hull";
			company.Save();
			string nl = Environment.NewLine;

			// No AddressFormat is set on this connection, so the default layout joins name,
			// company, address, town and postcode with ", ".
			Assert.Equal( "Mr Sam Webb, Webb Ltd, 2 Mill Lane, York, YO1 7HH", db.GetPerAddress( per.id, true, true ) );
			Assert.Equal( "Dock Co, 3 Dock St, Hull", db.GetCompanyAddress( company.id, true ) );
			db.AddressFormat = "[Name]\r\n[Company]\r\n[Address1]\r\n[Address2]\r\n[TownCity] [Postcode]";
			// Without flags the lines are separated by Environment.NewLine. [TownCity] [Postcode]
			// on one line keeps its space.
			Assert.Equal( "Mr Sam Webb" + nl + "Webb Ltd" + nl + "2 Mill Lane" + nl + "York YO1 7HH", db.GetPerAddress( per.id ) );
			// With false as the first flag the name line is left out.
			Assert.Equal( "Webb Ltd, 2 Mill Lane, York YO1 7HH", db.GetPerAddress( per.id, false, true ) );
			Assert.Equal( "Dock Co" + nl + "3 Dock St" + nl + "Hull", db.GetCompanyAddress( company.id ) );
			Assert.Equal( "Dock Co, 3 Dock St, Hull", db.GetCompanyAddress( company.id, true ) );
		}

		// the literals the SQL builders write ignore the user's culture (here a decimal comma and '.' between hours and minutes)
		[Fact]
		public void LiteralsIgnoreTheCulture()
		{
			cDB_PGSQL db = m_server.NewDB();
			long per = ClinicJobsTests.NewPer( "", "Ida", "Roe", true, false ).id;
			long inv = ClinicJobsTests.NewInv( per, DateTime.Today, 10.5m ), pay = ClinicJobsTests.NewPay( per, DateTime.Today, 10.5m );
			CultureInfo old = Thread.CurrentThread.CurrentCulture;
			// A cloned culture is needed because the time separator is changed on it.
			CultureInfo german = (CultureInfo)new CultureInfo( "de-DE" ).Clone();
			german.DateTimeFormat.TimeSeparator = ".";
			Thread.CurrentThread.CurrentCulture = german;
			try
			{
				Assert.Equal( 10.5m, db.DistributePayToOutstandingInv( pay, per, 10.5m ) );
			}
			finally
			{
				// The culture is restored even when the call fails, so later tests run under the
				// original one.
				Thread.CurrentThread.CurrentCulture = old;
			}
			DataRow alloc = db.GetDataRow( "select amount, allocdatetime from alloc where inv_id=" + inv );
			Assert.Equal( 10.5m, alloc[ "amount" ] );
			// The allocation time must be within the last minute, which shows it was written in a
			// form the server read correctly.
			Assert.InRange( (DateTime)alloc[ "allocdatetime" ], DateTime.Now.AddMinutes( -1 ), DateTime.Now );
		}

		[Fact]
		public void Telephones()
		{
			cDB_PGSQL db = m_server.NewDB();
			cPer per = ClinicJobsTests.NewPer( "Mr", "Sam", "Webb", false, true );
			per.company = "Webb Ltd";
			per.telephone = "0113 496 0101 / 0113 496 0102";
			per.worktel = "0113 496 0103; ext 12";
			db.CalcXTel( per );
			per.Save();
			cPer gone = ClinicJobsTests.NewPer( "Mr", "Old", "Webb", false, true );
			gone.telephone = "0113 496 0102";
			gone.deleted = true;
			db.CalcXTel( gone );
			gone.Save();
			cAuxper aux = new cAuxper();
			aux.master_per_id = per.id;
			aux.firstname = "Ann";
			aux.lastname = "Webb";
			aux.mobile = "0113 496 0102";
			db.CalcXTel( aux );
			aux.Save();

			// Numbers are split at '/' and ';', spaces are removed and the "ext 12" part is
			// dropped, leaving three numbers joined by ';'.
			Assert.Equal( "01134960101;01134960102;01134960103", per.xtels );
			Assert.Equal( "01134960102", aux.xtels );
			foreach( string tel in new[] { "01134960101", "01134960103" } )
				Assert.Equal( new object[] { per.id }, db.GetPersFromTel( tel, false ).Rows.Cast<DataRow>().Select( r => r[ "per_id" ] ) );
			// The shared number matches the person and the aux person but not the deleted one. Aux
			// rows carry the master person's id and company. Passing true adds the portrait
			// column.
			DataTable found = db.GetPersFromTel( "01134960102", true );
			Assert.True( found.Columns.Contains( "portrait" ) );
			Assert.Equal( new object[] { per.id, DBNull.Value, false, "Webb Ltd", per.id, aux.id, true, "Webb Ltd" },
				found.Rows.Cast<DataRow>().SelectMany( r => new[] { r[ "per_id" ], r[ "auxper_id" ], r[ "isaux" ], r[ "company" ] } ) );
			// A partial number finds nothing.
			Assert.Empty( db.GetPersFromTel( "0113496010", false ).Rows );
		}

		[Fact]
		public void PatientCodes()
		{
			cDB_PGSQL db = m_server.NewDB();
			long a = ClinicJobsTests.NewClinic(), b = ClinicJobsTests.NewClinic();
			Func<long, int, long> patient = ( Clinic, Code ) =>
			{
				cPer per = ClinicJobsTests.NewPer( "", "Pat", "Code", true, false );
				per.clinic_id = Clinic;
				per.code = Code;
				per.Save();
				return per.id;
			};
			// Patient codes follow the same next and validate rules as the finance numbers.
			Assert.Equal( 1, db.GetNextPatientCode( a, 1 ) );
			long first = patient( a, 1 );
			Assert.Equal( 2, db.GetNextPatientCode( a, 1 ) );
			Assert.Equal( 500, db.GetNextPatientCode( a, 500 ) );
			Assert.Equal( 1, db.GetNextPatientCode( b, 1 ) );
			int overall = db.GetNextPatientCode( null, 1 );
			long last = patient( b, overall );
			Assert.Equal( overall + 1, db.GetNextPatientCode( null, 1 ) );

			Assert.True( db.ValidatePatientCode( 1, a, first ) );
			Assert.True( db.ValidatePatientCode( 2, a, 0 ) );
			Assert.True( db.ValidatePatientCode( overall, null, last ) );
			Assert.False( db.ValidatePatientCode( overall, null, first ) );
			patient( a, 1 );
			Assert.False( db.ValidatePatientCode( 1, a, first ) );
		}

		[Fact]
		public void InvoiceLookUps()
		{
			cDB_PGSQL db = m_server.NewDB();
			long staff = ClinicJobsTests.NewStaff( true ).id;
			long insurer = ClinicJobsTests.NewPer( "", "Ins", "Co", false, true ).id, payer = ClinicJobsTests.NewPer( "", "Pay", "Er", false, true ).id;
			cCompany company = new cCompany();
			company.name = "Firm";
			company.primary_per_id = payer;
			company.Save();
			cPer per = ClinicJobsTests.NewPer( "", "Kim", "Lee", true, false );
			per.insurance_per_id = insurer;
			per.invrecip_per_id = per.id;
			per.company_id = company.id;
			per.discpercent = 12.5;
			per.practitioner_staff_id = staff;
			per.insuranceref = "POL-1";
			per.Save();
			long plain = ClinicJobsTests.NewPer( "", "No", "Extras", true, false ).id;
			cInv inv = new cInv();
			inv.per_id = per.id;
			inv.staff_id = staff;
			inv.Save();
			long ins, recip, primary, staffID;
			string insRef;

			// The three ids are the insurer, the invoice recipient and the company's primary
			// person, and each is 0 when not set.
			db.GetAltInvRecipients( per.id, out ins, out recip, out primary );
			Assert.Equal( new[] { insurer, per.id, payer }, new[] { ins, recip, primary } );
			db.GetAltInvRecipients( plain, out ins, out recip, out primary );
			Assert.Equal( new[] { 0L, 0L, 0L }, new[] { ins, recip, primary } );
			Assert.Equal( 12.5, db.GetPerDiscount( per.id ) );
			Assert.Equal( 0.0, db.GetPerDiscount( plain ) );
			db.GetInvPatientInfo( per.id, out staffID, out insRef );
			Assert.Equal( staff + " POL-1", staffID + " " + insRef );
			// An unknown person gives -1 and an empty reference.
			db.GetInvPatientInfo( -per.id, out staffID, out insRef );
			Assert.Equal( "-1 ", staffID + " " + insRef );
			Assert.Equal( staff, db.GetInvStaff( inv.id ) );
			// 0, an unknown id and an invoice whose staff was cleared all give null.
			Assert.Null( db.GetInvStaff( 0 ) );
			Assert.Null( db.GetInvStaff( -inv.id ) );
			inv.staff_id = null;
			inv.Save();
			Assert.Null( db.GetInvStaff( inv.id ) );
			// The split item is created once with code '-SPLIT-' and the same id is returned
			// afterwards.
			long split = db.Get_SPLIT_Item();
			Assert.Equal( split, db.Get_SPLIT_Item() );
			Assert.Equal( 1, db.GetRowCount( "select id from item where itemcode='-SPLIT-'" ) );
		}

		[Fact]
		public void LockOwnership()
		{
			cDB_PGSQL db = m_server.NewDB();
			long[] recs = { db.GenerateID(), db.GenerateID(), db.GenerateID(), db.GenerateID(), db.GenerateID() };
			// Users 1 to 3 each differ from user 0 in only one of staff id, PC name or IP address.
			object[][] users = { new object[] { 21L, "PC-A", "10.0.0.1" }, new object[] { 22L, "PC-A", "10.0.0.1" },
				new object[] { 21L, "PC-B", "10.0.0.1" }, new object[] { 21L, "PC-A", "10.0.0.2" } };
			Action<int> user = u => { db.LONG_USER_STAFF_ID = (long)users[ u ][ 0 ]; db.STR_PCNAME = (string)users[ u ][ 1 ]; db.STR_IPADDRESS = (string)users[ u ][ 2 ]; };
			bool mine;
			user( 0 );
			cRecLock.Acquire( "app", recs[ 0 ], out mine );
			cRecLock.Acquire( "app", recs[ 1 ], out mine );
			for( int u = 1; u < 4; u++ )
			{
				user( u );
				Assert.True( cRecLock.IsLocked( "app", recs[ 0 ] ) );
				cRecLock held = cRecLock.Acquire( "app", recs[ 0 ], out mine );
				// Every one of them sees user 0's lock as someone else's.
				Assert.False( mine || held.IsMyLock() );
				cRecLock.Acquire( "app", recs[ 1 + u ], out mine );
			}

			// ForceRemoveLock frees the record whoever holds it.
			cRecLock.ForceRemoveLock( "app", recs[ 1 ] );
			Assert.False( cRecLock.IsLocked( "app", recs[ 1 ] ) );
			user( 0 );
			cRecLock.Acquire( "app", recs[ 1 ], out mine );
			cRecLock.RemoveAllLocksForUser();
			// Only the current identity's locks, on the first two records, are removed. The three
			// taken by the other users stay.
			Assert.Equal( new[] { false, false, true, true, true }, recs.Select( r => cRecLock.IsLocked( "app", r ) ) );
		}

		[Fact]
		public void RestrictOnAuditRows()
		{
			cDB_PGSQL db = m_server.NewDB();
			long audited = ClinicJobsTests.NewStaff( false ).id, clean = ClinicJobsTests.NewStaff( false ).id;
			// An audit row naming the staff is enough to block deleting that staff.
			db.ExecSQL( "insert into audit (tablename, recid, action, staff_id) values ('per', 1, 'update', " + audited + ")" );

			Assert.Throws<MyDBException>( () => cDB_RefInt.RefInt.GetDeleteSQLWhereID( "staff", audited ) );
			Assert.Throws<MyDBException>( () => cDB_RefInt.RefInt.GetDeleteSQL( "staff", "id=" + audited ) );
			db.ExecSQL( string.Concat( cDB_RefInt.RefInt.GetDeleteSQLWhereID( "staff", clean ) ) );
			Assert.False( db.GetRowExists( "select id from staff where id=" + clean ) );
		}
	}
}
