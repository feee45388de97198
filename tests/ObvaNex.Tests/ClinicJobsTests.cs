/*
 * Integration tests for the clinic query helpers of cDB_PGSQL, run against the PostgreSQL server
 * that the PgServer fixture shares through the "pg" collection. Each test gets a connection from
 * m_server.NewDB and builds rows with record classes whose Save writes them. Some rows are
 * inserted with raw ExecSQL instead. The test then checks the results of the cDB look-up, finance,
 * mailbox, provider and lock methods. The static New* helpers are internal so that
 * ClinicRulesTests can reuse them. Checks are scoped to freshly created ids or measured as
 * differences, such as the patient count before and after.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ObvaNex;
using PSLib;
using Xunit;

namespace ObvaNex.Tests
{
	// the clinic's own jobs on the live server (jobs 13 to 19, 21 and 22), one test each
	[Collection( "pg" )]
	public class ClinicJobsTests
	{
		/// <summary>
		/// The fixture is injected by xUnit through the constructor for every test in the
		/// collection.
		/// </summary>
		private readonly PgServer m_server;

		public ClinicJobsTests( PgServer Server )
		{
			m_server = Server;
		}

		/// <summary>
		/// The record is saved at once so that its id exists. Callers that set more fields must
		/// call Save again.
		/// </summary>
		internal static cPer NewPer( string Title, string First, string Last, bool IsPatient, bool IsContact )
		{
			cPer per = new cPer();
			per.title = Title;
			per.firstname = First;
			per.lastname = Last;
			per.ispatient = IsPatient;
			per.iscontact = IsContact;
			per.Save();
			return per;
		}

		internal static cStaff NewStaff( bool IsPractitioner )
		{
			cStaff staff = new cStaff();
			// Every staff member gets a new person of their own, and deriving username from per_id
			// makes each username different.
			staff.per_id = NewPer( "Dr", "Paul", "Reed", false, false ).id;
			staff.username = "user" + staff.per_id;
			staff.ispractitioner = IsPractitioner;
			staff.Save();
			return staff;
		}

		internal static long NewClinic()
		{
			cClinic clinic = new cClinic();
			clinic.name = "Clinic";
			clinic.Save();
			return clinic.id;
		}

		/// <summary>
		/// Each appointment lasts 30 minutes. A null status counts as not cancelled in the
		/// appointment counts.
		/// </summary>
		private static long NewApp( long PerID, DateTime Start, long? StatusID )
		{
			cApp app = new cApp();
			app.per_id = PerID;
			app.start = Start;
			app.finish = Start.AddMinutes( 30 );
			app.appstatus_id = StatusID;
			app.Save();
			return app.id;
		}

		internal static long NewInv( long PerID, DateTime When, decimal Total )
		{
			cInv inv = new cInv();
			inv.per_id = PerID;
			inv.datetime = When;
			inv.total = Total;
			inv.Save();
			return inv.id;
		}

		internal static long NewPay( long PerID, DateTime When, decimal Amount )
		{
			cPay pay = new cPay();
			pay.per_id = PerID;
			pay.datetime = When;
			pay.amount = Amount;
			pay.Save();
			return pay.id;
		}

		/// <summary>
		/// Books part of a credit or a payment against a refund. Callers set exactly one of
		/// CreditID and PayID.
		/// </summary>
		private static long NewAlloc( long PerID, long? CreditID, long? PayID, long RefundID, decimal Amount )
		{
			cAlloc alloc = new cAlloc();
			alloc.per_id = PerID;
			alloc.credit_id = CreditID;
			alloc.pay_id = PayID;
			alloc.refund_id = RefundID;
			alloc.amount = Amount;
			alloc.Save();
			return alloc.id;
		}

		private static long NewProvider( string Insurer, long? StaffID, long? ClinicID, string Num )
		{
			cHc_provider provider = new cHc_provider();
			provider.insurer = Insurer;
			provider.staff_id = StaffID;
			provider.clinic_id = ClinicID;
			provider.providernum = Num;
			provider.Save();
			return provider.id;
		}

		/// <summary>
		/// Lock ownership compares staff id, PC name and IP address together, so changing any one
		/// makes the same staff a different user.
		/// </summary>
		private static void User( cDB Db, long StaffID, string PCName, string IPAddress )
		{
			Db.LONG_USER_STAFF_ID = StaffID;
			Db.STR_PCNAME = PCName;
			Db.STR_IPADDRESS = IPAddress;
		}

		[Fact]
		public void People()
		{
			cDB_PGSQL db = m_server.NewDB();
			// The count is read first so that only the difference is checked. The deleted patient
			// created below does not add to it.
			int patients = db.GetPatientCount();
			long clinic = NewClinic();
			cStaff staff = NewStaff( true );
			cPer gp = NewPer( "Mrs", "Gill", "Hart", false, true );
			cPer pat = NewPer( "Dr", "Anna", "Cole", true, false ), gone = NewPer( "", "Ex", "Patient", true, false );
			gone.deleted = true;
			gone.Save();
			pat.knownas = "Annie";
			pat.email = "anna@example.org";
			pat.clinic_id = clinic;
			pat.practitioner_staff_id = staff.id;
			pat.gp_per_id = gp.id;
			pat.address1 = "1 High St";
			pat.towncity = "Leeds";
			pat.mobile = "0113 496 0001";
			// CalcXTel fills xtels from the phone fields before Save. That is why the spaced
			// mobile is later found by its digits alone.
			db.CalcXTel( pat );
			pat.Save();

			Assert.Equal( patients + 1, db.GetPatientCount() );
			Assert.Equal( "Dr Anna Cole", db.GetPerName( pat.id ) );
			Assert.Equal( "<Unknown Person>", db.GetPerName( -1L ) );
			// The type is a bit sum: 1 patient, 2 contact, 4 staff, 8 practitioner. NewStaff(true)
			// makes the staff's person 4+8.
			int type;
			Assert.Equal( "Dr Anna Cole", db.GetPerNameAndType( pat.id, out type ) );
			Assert.Equal( 1, type );
			Assert.Equal( "Mrs Gill Hart", db.GetPerNameAndType( gp.id, out type ) );
			Assert.Equal( 2, type );
			Assert.Equal( "Dr Paul Reed", db.GetPerNameAndType( staff.per_id.Value, out type ) );
			Assert.Equal( 4 + 8, type );
			// eKnownAs uses knownas when set, so the contact with no knownas shows the first name.
			Dictionary<long, string> names = db.GetPerNames( new List<long> { pat.id, gp.id }, cString.eNameFormat.eKnownAs );
			Assert.Equal( new[] { "Annie", "Gill" }, names.Values );
			string name, email;
			Assert.True( db.GetPerNameAndEmail( pat.id, cString.eNameFormat.eFirstnameLastname, out name, out email ) );
			Assert.Equal( "Anna Cole / anna@example.org", name + " / " + email );
			Assert.True( db.PerIsPatient( pat.id ) );
			Assert.False( db.PerIsPatient( gp.id ) );
			Assert.Equal( staff.id, db.GetPerPractitioner( pat.id ) );
			Assert.Equal( clinic, db.GetPerClinic( pat.id ) );
			Assert.Null( db.GetPerClinic( gp.id ) );
			// With both flags true the lines are joined by ", " and the empty [Address2] line is
			// dropped.
			db.AddressFormat = "[Name]\r\n[Address1]\r\n[Address2]\r\n[TownCity]";
			Assert.Equal( "Dr Anna Cole, 1 High St, Leeds", db.GetPerAddress( pat.id, true, true ) );
			// Linked persons are reported as "column=id" for each person column that points
			// elsewhere.
			Assert.Equal( new[] { "gp_per_id=" + gp.id }, db.GetPerLinkedPers( pat.id ) );
			Assert.Equal( new object[] { pat.id }, db.GetPersFromTel( "01134960001", false ).Rows.Cast<DataRow>().Select( r => r[ "per_id" ] ) );
		}

		[Fact]
		public void AppointmentsAndFlags()
		{
			cDB_PGSQL db = m_server.NewDB();
			cAppstatus cancelled = new cAppstatus();
			cancelled.name = "Cancelled";
			cancelled.cancelled = true;
			cancelled.Save();
			cAppstatus booked = new cAppstatus();
			booked.name = "Booked";
			booked.Save();
			long per = NewPer( "Mr", "Tom", "Ash", true, false ).id;
			DateTime now = DateTime.Now;
			// Times are cut to whole seconds so that values read back from the database compare
			// equal.
			DateTime t = new DateTime( now.Ticks - now.Ticks % TimeSpan.TicksPerSecond );
			NewApp( per, t.AddDays( -2 ), booked.id );
			long last = NewApp( per, t.AddDays( -1 ), null );
			NewApp( per, t.AddDays( -3 ), cancelled.id );
			long lastCancelled = NewApp( per, t.AddHours( -3 ), cancelled.id );
			NewApp( per, t.AddHours( 3 ), cancelled.id );
			long next = NewApp( per, t.AddDays( 1 ), booked.id );
			NewApp( per, t.AddDays( 2 ), null );
			// The third flag has no link row, so it must not be counted for the person.
			long alert = db.GenerateID(), note = db.GenerateID(), elsewhere = db.GenerateID();
			db.ExecSQL( "insert into flag (id, alert) values (" + alert + ", true), (" + note + ", false), (" + elsewhere + ", true);" +
				"insert into link (id, flag_id, ref_per_id) values (" + alert + ", " + alert + ", " + per + "), (" + note + ", " + note + ", " + per + ")" );

			// Traced: among past appointments that are not cancelled, the latest is the one a day
			// back with null status. The cancelled one three hours ago is skipped. The next one is
			// a day ahead, because the cancelled one three hours ahead is passed over.
			Assert.Equal( t.AddDays( -1 ), db.GetPerLastAppStart( per ) );
			Assert.Equal( last, db.GetPerLastAppID( per ) );
			Assert.Equal( t.AddHours( -3 ), db.GetPerLastCancelledAppStart( per ) );
			Assert.Equal( lastCancelled, db.GetPerLastCancelledAppID( per ) );
			Assert.Equal( t.AddDays( 1 ), db.GetPerNextAppStart( per ) );
			Assert.Equal( next, db.GetPerNextAppID( per ) );
			// 4 appointments are not cancelled (-2, -1, +1 and +2 days) and 3 are cancelled, so
			// the counts split by the status flag.
			Assert.Equal( 4, db.GetPerAppCount( per ) );
			Assert.Equal( 3, db.GetPerCancelledAppCount( per ) );
			Assert.Null( db.GetPerLastAppStart( -1 ) );
			int alerts;
			// Two flags are linked to the person and only one of them is an alert.
			Assert.Equal( 2, db.GetPerFlagCount( per, out alerts ) );
			Assert.Equal( 1, alerts );
		}

		/// <summary>
		/// Shared rules for every numbered finance record. Next(clinic, start) gives start when
		/// that clinic has nothing at or above it, and otherwise the highest number + 1. A null
		/// clinic looks at all clinics. Validate(num, clinic, ownID) fails when another record in
		/// that scope has num; ownID excludes the record itself and 0 stands for a new one. Traced:
		/// a 50 in clinic a makes Next(a, 50) 51, but Next(a, 60) stays 60, and clinic b still
		/// gives 50.
		/// </summary>
		private static void CheckFinanceNumbers( Func<long?, int, int> Next, Func<int, long?, long, bool> Validate, Func<long, int, long> Make )
		{
			long a = NewClinic(), b = NewClinic();
			Assert.Equal( 50, Next( a, 50 ) );
			long first = Make( a, 50 );
			Assert.Equal( 51, Next( a, 50 ) );
			Assert.Equal( 60, Next( a, 60 ) );
			Assert.Equal( 50, Next( b, 50 ) );
			int overall = Next( null, 1 );
			// Clinic a already holds 50, so the overall next number must be above it.
			Assert.True( overall > 50 );
			long last = Make( b, overall );
			Assert.Equal( overall + 1, Next( null, 1 ) );
			Assert.True( Validate( 50, a, first ) );
			Assert.True( Validate( 51, a, 0 ) );
			Assert.True( Validate( 50, b, 0 ) );
			Assert.False( Validate( 50, a, 0 ) );
			Assert.True( Validate( overall, null, last ) );
			Assert.False( Validate( overall, null, first ) );
			// A second record with 50 in clinic a now clashes, so the first one no longer
			// validates.
			Make( a, 50 );
			Assert.False( Validate( 50, a, first ) );
		}

		[Fact]
		public void FinanceNumbers()
		{
			cDB_PGSQL db = m_server.NewDB();
			// Each lambda creates one record type with the given clinic and number and returns its
			// id.
			CheckFinanceNumbers( db.GetNextInvoiceNum, db.ValidateInvoiceNum, ( c, n ) => { cInv r = new cInv(); r.clinic_id = c; r.invoicenum = n; r.Save(); return r.id; } );
			CheckFinanceNumbers( db.GetNextCreditNum, db.ValidateCreditNum, ( c, n ) => { cCredit r = new cCredit(); r.clinic_id = c; r.creditnum = n; r.Save(); return r.id; } );
			CheckFinanceNumbers( db.GetNextPayNum, db.ValidatePayNum, ( c, n ) => { cPay r = new cPay(); r.clinic_id = c; r.paynum = n; r.Save(); return r.id; } );
			CheckFinanceNumbers( db.GetNextRefundNum, db.ValidateRefundNum, ( c, n ) => { cRefund r = new cRefund(); r.clinic_id = c; r.refundnum = n; r.Save(); return r.id; } );
			CheckFinanceNumbers( db.GetNextPONum, db.ValidatePONum, ( c, n ) => { cPo r = new cPo(); r.clinic_id = c; r.ponum = n; r.Save(); return r.id; } );
		}

		[Fact]
		public void BalancesAndAllocation()
		{
			cDB_PGSQL db = m_server.NewDB();
			long per = NewPer( "Ms", "Ruth", "Bell", true, false ).id;
			DateTime day = DateTime.Today;
			long inv1 = NewInv( per, day.AddDays( -3 ), 100 ), inv2 = NewInv( per, day.AddDays( -2 ), 50 ), inv3 = NewInv( per, day.AddDays( -1 ), 20 );
			long pay1 = NewPay( per, day.AddDays( -2 ), 130 ), pay2 = NewPay( per, day.AddDays( -1 ), 25 );
			cCredit credit = new cCredit();
			credit.per_id = per;
			credit.creditnum = 7;
			credit.datetime = day.AddDays( -1 );
			credit.total = 40;
			credit.Save();
			cPaymethod cash = new cPaymethod();
			cash.name = "Cash";
			cash.Save();

			// A zero amount allocates nothing.
			Assert.Equal( 0, db.DistributePayToOutstandingInv( pay1, per, 0 ) );
			// Traced: 120 pays the oldest invoice 100 in full and 20 of the second, leaving 0, 30
			// and 20 outstanding.
			Assert.Equal( 120, db.DistributePayToOutstandingInv( pay1, per, 120 ) );
			Assert.Equal( new decimal[] { 0, 30, 20 }, new[] { inv1, inv2, inv3 }.Select( db.GetInvAmtOutstanding ) );
			Assert.Equal( 50, db.GetPerInvOutstanding( per ) );
			Assert.Equal( 30, db.DistributeUnallocCreditToInv( inv2, per, 30 ) );
			Assert.Equal( 20, db.DistributeUnallocPayToInv( inv3, per, 20 ) );
			cRefund refund = new cRefund();
			refund.per_id = per;
			refund.refundnum = 3;
			refund.datetime = day;
			refund.paymethod_id = cash.id;
			refund.amount = 9;
			refund.Save();
			// The 9 refund is drawn as 4 from the credit and 5 from the second payment.
			NewAlloc( per, credit.id, null, refund.id, 4 );
			NewAlloc( per, null, pay2, refund.id, 5 );

			Assert.Equal( 0, db.GetPerInvOutstanding( per ) );
			// Payments 155 plus credit 40, minus invoices 170 and the 9 refund, gives 16.
			Assert.Equal( 155 + 40 - 170 - 9, db.GetPerAccBalance( per ) );
			// Allocated so far: 120 + 30 + 20 + 9 = 179 out of the 195 received.
			Assert.Equal( 155 + 40 - 179, db.GetPerUnallocatedFunds( per ) );
			// The payments have 120 + 20 to invoices and 5 to the refund allocated, which leaves
			// 10 of 155.
			Assert.Equal( 155 - 145, db.GetPerUnallocatedPay( per ) );
			Assert.Equal( 40 - 34, db.GetPerUnallocatedCredit( per ) );
			// The second invoice got 20 from the first payment and 30 from the credit.
			Assert.Equal( 50, db.GetInvAmtAllocated( inv2 ) );
			DataTable payments = db.GetInvPayments( inv3 );
			// The first payment had only 10 left after 120, so the third invoice's 20 came as 10
			// from each payment.
			Assert.Equal( new object[] { pay1, pay2 }, payments.Rows.Cast<DataRow>().OrderBy( r => r[ "datetime" ] ).Select( r => r[ "id" ] ) );
			Assert.Equal( new[] { 10m, 10m }, payments.Rows.Cast<DataRow>().Select( r => (decimal)r[ "appliedamt" ] ) );
			Assert.Equal( "Ms Ruth Bell", payments.Rows[ 0 ][ "recipient" ] );
			DataTable credits = db.GetInvCredits( inv2 );
			Assert.Equal( new object[] { credit.id, 30m, "Credit #7" }, new[] { credits.Rows[ 0 ][ "id" ], credits.Rows[ 0 ][ "appliedamt" ], credits.Rows[ 0 ][ "description" ] } );
			DataTable creditAllocs = db.GetCreditAllocations( credit.id );
			Assert.Equal( new object[] { inv2, 30m, refund.id, 4m }, creditAllocs.Rows.Cast<DataRow>().SelectMany( r => new[] { r[ "id" ], r[ "appliedamt" ] } ) );
			Assert.Equal( new[] { 4m, 30m, 34m }, new[] { db.GetCreditAmtRefunded( credit.id ), db.GetCreditAmtAllocToInv( credit.id ), db.GetCreditAmtTotalAllocated( credit.id ) } );
			// The first payment is fully used (120 + 10). The second used 10 on the invoice and 5
			// on the refund.
			Assert.Equal( new[] { 0m, 130m, 5m, 15m }, new[] { db.GetPayAmtRefunded( pay1 ), db.GetPayAmtTotalAllocated( pay1 ), db.GetPayAmtRefunded( pay2 ), db.GetPayAmtTotalAllocated( pay2 ) } );
			DataTable refunds = db.GetPayRefunds( pay2 );
			// The description joins the refund number with the payment method name. appliedamt is
			// this payment's 5 share and fullamt is the whole 9 refund.
			Assert.Equal( new object[] { refund.id, "Refund #3 [Cash]", 5m, 9m }, new[] { refunds.Rows[ 0 ][ "id" ], refunds.Rows[ 0 ][ "description" ], refunds.Rows[ 0 ][ "appliedamt" ], refunds.Rows[ 0 ][ "fullamt" ] } );
			Assert.Empty( db.GetPayRefunds( pay1 ).Rows );
		}

		[Fact]
		public void EmailFolders()
		{
			cDB_PGSQL db = m_server.NewDB();
			long me = NewStaff( false ).id, other = NewStaff( false ).id;
			// GetMailbox creates the folder on the first call and returns the same id afterwards,
			// as the row count of 1 confirms.
			long inbox = db.GetMailbox( me, "Inbox" );
			Assert.Equal( inbox, db.GetMailbox( me, "Inbox" ) );
			Assert.Equal( 1, db.GetRowCount( "select id from emailfolder where staff_id=" + me ) );
			// A null staff id makes a global folder, which has no owning staff.
			long global = db.GetMailbox( null, "Shared " + me );
			long theirs = db.GetMailbox( other, "Inbox" ), byStaff = db.GetMailbox( other, "Granted" ), byTeam = db.GetMailbox( other, "Team" );
			cEmailfolder shown = new cEmailfolder( db.GetMailbox( other, "Public" ) );
			shown.ispublic = true;
			shown.Save();
			cEmailfolderacc acc = new cEmailfolderacc();
			acc.emailfolder_id = byStaff;
			acc.staff_id = me;
			acc.Save();
			// The team, team member and grant rows reuse the existing staff and folder id values
			// as their own keys.
			db.ExecSQL( "insert into team (id, name) values (" + me + ", 'Team');" +
				"insert into teamstaff (id, team_id, staff_id) values (" + me + ", " + me + ", " + me + ");" +
				"insert into emailfolderacc (id, emailfolder_id, team_id) values (" + byTeam + ", " + byTeam + ", " + me + ")" );

			Assert.Equal( me, db.GetStaffIDFromEmailFolder( inbox ) );
			Assert.Null( db.GetStaffIDFromEmailFolder( global ) );
			// Without either flag, only the staff's own folders are listed.
			Assert.Equal( new[] { inbox }, db.GetStaffEmailFolders( me, false, false ) );
			List<long> withGlobal = db.GetStaffEmailFolders( me, true, false );
			Assert.Equal( new[] { true, true, false, false }, new[] { inbox, global, theirs, shown.id }.Select( withGlobal.Contains ) );
			List<long> granted = db.GetStaffEmailFolders( me, false, true );
			// Granted access adds public folders and folders shared with the staff directly or
			// through a team. Another staff's private folder stays out, and so does the global one
			// when globals are not asked for.
			Assert.Equal( new[] { true, true, true, true, false, false }, new[] { inbox, shown.id, byStaff, byTeam, theirs, global }.Select( granted.Contains ) );
		}

		[Fact]
		public void ProviderNumbers()
		{
			cDB_PGSQL db = m_server.NewDB();
			long clinic = NewClinic(), staff = NewStaff( true ).id;
			string ins = "INS" + staff;
			// No matching provider row gives an empty string.
			Assert.Equal( "", db.HC_GetProviderNum( ins, staff, clinic, true ) );
			NewProvider( ins, NewStaff( true ).id, null, "other staff" );
			NewProvider( ins, null, NewClinic(), "other clinic" );
			NewProvider( "other", null, null, "other insurer" );
			long global = NewProvider( ins, null, null, "G" ), atClinic = NewProvider( ins, null, clinic, "C" ), own = NewProvider( ins, staff, null, "S" );
			// Traced from the results: with true the staff's own number wins, then the clinic's,
			// then the global one. With false the global number wins, then the clinic's, then the
			// staff's. Rows for another staff, another clinic or another insurer are never picked.
			Func<string> both = () => db.HC_GetProviderNum( ins, staff, clinic, true ) + db.HC_GetProviderNum( ins, staff, clinic, false );

			Assert.Equal( "SG", both() );
			db.ExecSQL( "delete from hc_provider where id=" + own );
			Assert.Equal( "CG", both() );
			db.ExecSQL( "delete from hc_provider where id=" + global );
			Assert.Equal( "CC", both() );
			NewProvider( ins, staff, null, "S" );
			Assert.Equal( "SC", both() );
			db.ExecSQL( "delete from hc_provider where id=" + atClinic );
			Assert.Equal( "SS", both() );
		}

		[Fact]
		public void LookUps()
		{
			cDB_PGSQL db = m_server.NewDB();
			cStaff staff = NewStaff( false );
			cItem item = new cItem();
			item.itemcode = "MASS";
			item.description = "Massage";
			item.Save();
			cReport report = new cReport();
			report.name = "Takings";
			report.Save();
			foreach( string pc in new[] { "PC-A", "PC-B" } )
			{
				cLogon logon = new cLogon();
				logon.staff_id = staff.id;
				logon.pcname = pc;
				logon.Save();
			}

			Assert.Equal( staff.username, db.GetStaffUserName( staff.id ) );
			// Unknown ids give placeholder texts. The report name is empty instead, and the
			// last-updated date is 1900-01-01.
			Assert.Equal( "<Unknown Staff>", db.GetStaffUserName( -staff.id ) );
			Assert.Equal( "MASS", db.GetItemCode( (object)item.id ) );
			Assert.Equal( "MASS - Massage", db.GetItemDesc( item.id ) );
			Assert.Equal( "<Unknown Item>", db.GetItemDesc( -item.id ) );
			Assert.Equal( "Takings", db.GetReportName( report.id ) );
			Assert.Equal( "", db.GetReportName( -report.id ) );
			Assert.Equal( new cStaff( staff.id ).updatedon, db.GetLastUpdated( "staff", staff.id ) );
			Assert.Equal( new DateTime( 1900, 1, 1 ), db.GetLastUpdated( "staff", -staff.id ) );
			// Two logons by the same staff still list that staff once.
			Assert.Equal( 1, db.GetLoggedOnStaff().Count( id => id == staff.id ) );
		}

		[Fact]
		public void RecordLocks()
		{
			cDB_PGSQL db = m_server.NewDB();
			long rec = db.GenerateID();
			bool mine;
			User( db, 11, "PC-A", "10.0.0.1" );
			// The first acquirer owns the lock.
			cRecLock a = cRecLock.Acquire( "per", rec, out mine );
			Assert.True( mine );
			Assert.True( a.IsMyLock() );
			// IsLocked is false for the owner, so it reports only locks held by another user.
			Assert.False( cRecLock.IsLocked( "per", rec ) );
			Assert.True( a.IsStillValidLock() );

			User( db, 11, "PC-B", "10.0.0.1" );
			cRecLock b = cRecLock.Acquire( "per", rec, out mine );
			Assert.False( mine );
			// A refused Acquire returns the holder's details instead of a new lock.
			Assert.Equal( "11 PC-A 10.0.0.1", b.StaffID + " " + b.PCName + " " + b.IPAddress );
			Assert.False( b.IsMyLock() );
			Assert.True( cRecLock.IsLocked( "per", rec ) );
			// IsStillValidLock checks against the connection's current identity, which is now the
			// other PC.
			Assert.False( a.IsStillValidLock() );

			// The owner's identity is restored before Release.
			User( db, 11, "PC-A", "10.0.0.1" );
			a.Release();
			User( db, 11, "PC-B", "10.0.0.1" );
			Assert.False( cRecLock.IsLocked( "per", rec ) );
			cRecLock.Acquire( "per", rec, out mine );
			Assert.True( mine );
		}

		[Fact]
		public void RestrictDelete()
		{
			cDB_PGSQL db = m_server.NewDB();
			cPaymethod unused = new cPaymethod(), used = new cPaymethod();
			unused.Save();
			used.Save();
			cRefund refund = new cRefund();
			refund.paymethod_id = used.id;
			refund.Save();

			// Both builders throw while a refund still references the payment method, and they
			// return statements that are joined for ExecSQL.
			Assert.Throws<MyDBException>( () => cDB_RefInt.RefInt.GetDeleteSQLWhereID( "paymethod", used.id ) );
			Assert.Throws<MyDBException>( () => cDB_RefInt.RefInt.GetDeleteSQL( "paymethod", "id=" + used.id ) );
			db.ExecSQL( string.Concat( cDB_RefInt.RefInt.GetDeleteSQLWhereID( "paymethod", unused.id ) ) );
			Assert.False( db.GetRowExists( "select id from paymethod where id=" + unused.id ) );
			// Once the referencing refund is gone, the same delete runs.
			refund.Delete();
			db.ExecSQL( string.Concat( cDB_RefInt.RefInt.GetDeleteSQL( "paymethod", "id=" + used.id ) ) );
			Assert.False( db.GetRowExists( "select id from paymethod where id=" + used.id ) );
		}
	}
}
