/*
 * Runs the library end to end against a throwaway database. The host and script folder are set
 * before the database is made. Each record is saved before the next one needs its id: staff, then
 * patient, appointment, invoice and its lines, then payment. The finally block drops the database
 * even when a step throws.
 */
using System;
using System.Data;
using System.IO;
using ObvaNex;

// ObvaNex in short: make a database from sql/, log a staff member on, record a patient, an appointment,
// an invoice with two lines and a part payment, allocate the payment, print the figures, drop the database.
// Usage: ObvaNex.Example.exe HOST[:PORT] [SQL_FOLDER]
class Program
{
	static void Main( string[] args )
	{
		cDB_PGSQL db = new cDB_PGSQL();
		// Only the host argument is required; with no arguments this throws before any database is
		// made.
		db.Host = args[ 0 ];
		// A relative folder resolves against the current working directory, not the executable's
		// folder.
		db.STR_PATH_SCRIPTS = args.Length > 1 ? args[ 1 ] : Path.GetFullPath( "sql" );
		db.CreateDatabase( "obvanex_example", true );
		try
		{
			cStaff staff = new cStaff();
			staff.username = "jane";
			staff.knownas = "Jane";
			staff.password = db.EncryptPassword( "secret" );
			staff.ispractitioner = true;
			staff.Save();

			DataTable logon = db.GetLogonResultTable( "jane", "secret" );
			string password;
			// Logon needs exactly one row, and its stored password must decrypt back to the text
			// encrypted above.
			if( logon.Rows.Count != 1 || !db.DecryptPassword( logon.Rows[ 0 ][ "password" ].ToString(), out password ) || password != "secret" )
				throw new Exception( "logon failed" );
			db.LONG_USER_STAFF_ID = staff.id;

			cPer patient = new cPer();
			patient.title = "Mrs";
			patient.firstname = "Ann";
			patient.lastname = "Smith";
			patient.ispatient = true;
			patient.Save();

			cApp app = new cApp();
			app.per_id = patient.id;
			app.staff_id = staff.id;
			app.start = DateTime.Today.AddHours( 10 );
			app.finish = DateTime.Today.AddHours( 11 );
			app.Save();

			cInv inv = new cInv();
			inv.per_id = patient.id;
			inv.app_id = app.id;
			inv.datetime = DateTime.Now;
			inv.invoicenum = db.GetNextInvoiceNum( null, 1 );
			// Set by hand to match the two lines added below (50 + 30). The lines are added after
			// Save because they need inv.id.
			inv.total = 80m;
			inv.Save();
			AddLine( inv, 1, "Consultation", 50m );
			AddLine( inv, 2, "Treatment", 30m );

			cPay pay = new cPay();
			pay.per_id = patient.id;
			pay.datetime = DateTime.Now;
			pay.amount = 60m;
			pay.Save();
			// amount was set above, so reading Value cannot throw.
			db.DistributePayToOutstandingInv( pay.id, patient.id, pay.amount.Value );

			Console.WriteLine( "Patient:     " + db.GetPerName( patient.id ) );
			Console.WriteLine( "Outstanding: " + db.GetInvAmtOutstanding( inv.id ).ToString( "0.00" ) );
			Console.WriteLine( "Balance:     " + db.GetPerAccBalance( patient.id ).ToString( "0.00" ) );
		}
		finally
		{
			db.CleanUp();
			db.DropDatabase( "obvanex_example" );
		}
	}

	/// <summary>
	/// quantity is 1, so the unit cost and the line total are the same figure.
	/// </summary>
	static void AddLine( cInv Inv, short LineNum, string Description, decimal Total )
	{
		cInvline line = new cInvline();
		line.inv_id = Inv.id;
		line.linenum = LineNum;
		line.description = Description;
		line.quantity = 1;
		line.unitcost = Total;
		line.total = Total;
		line.Save();
	}
}
