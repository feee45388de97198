/*
 * Builds two schemas by hand, a template and another database, compares them with
 * cDatabase.BuildDifferenceList and checks the report line by line. AddTable turns row arrays into
 * the field, index and constraint DataTables that a cTable consumes. The test runs the comparison
 * twice: once reporting everything, and once with the flag set so the size-only field difference
 * is left out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBCompare;
using Xunit;

public class DBCompareTests
{
	// a table built from schema tables shaped as cDB.GetTableSchema / GetIndexSchema / GetConstraintSchema return them
	private static void AddTable( cDatabase Db, string Name, object[][] Fields, object[][] Indexes, object[][] Constraints )
	{
		// Each field array holds name, type, size, nullable and dbtype, and the default column
		// between the last two is always filled with DBNull.
		DataTable F = new DataTable();
		F.Columns.Add( "name" );
		F.Columns.Add( "type" );
		F.Columns.Add( "size", typeof( int ) );
		F.Columns.Add( "nullable", typeof( bool ) );
		F.Columns.Add( "default" );
		F.Columns.Add( "dbtype" );
		foreach( object[] r in Fields )
			F.Rows.Add( r[ 0 ], r[ 1 ], r[ 2 ], r[ 3 ], DBNull.Value, r[ 4 ] );

		DataTable I = new DataTable();
		I.Columns.Add( "name" );
		I.Columns.Add( "isunique", typeof( bool ) );
		I.Columns.Add( "isprimary", typeof( bool ) );
		foreach( object[] r in Indexes )
			I.Rows.Add( r );

		DataTable C = new DataTable();
		foreach( string Col in new string[] { "name", "ptable", "pfield", "ftable", "ffield" } )
			C.Columns.Add( Col );
		C.Columns.Add( "deleteaction", typeof( int ) );
		foreach( object[] r in Constraints )
			C.Rows.Add( r );

		// Fields, indexes and constraints are built on the table before it is added to the
		// database.
		cTable T = new cTable( Db );
		T.Name = Name;
		T.BuildFields( F );
		T.BuildIndexes( I );
		T.BuildConstraints( C );
		Db.AddTable( T );
	}

	/// <summary>
	/// Shared empty row set for tables with no indexes or constraints.
	/// </summary>
	private static readonly object[][] None = new object[ 0 ][];

	[Fact]
	public void ReportListsMissingSuperfluousAndDifferentItems()
	{
		cDatabase Template = new cDatabase();
		AddTable( Template, "per",
			new[] {
				new object[] { "id", "System.Int64", 0, false, "int8" },
				new object[] { "name", "System.String", 50, true, "varchar" },
				new object[] { "email", "System.String", 100, true, "varchar" },
				new object[] { "code", "System.Int32", 0, true, "int4" } },
			new[] {
				new object[] { "per_pkey", true, true },
				new object[] { "idx_per_name", true, false },
				new object[] { "idx_per_email", false, false } },
			new[] {
				new object[] { "fk_per_clinic", "per", "clinic_id", "clinic", "id", 2 },
				new object[] { "fk_per_staff", "per", "staff_id", "staff", "id", 1 } } );
		AddTable( Template, "room", new[] { new object[] { "id", "System.Int64", 0, false, "int8" } }, None, None );

		cDatabase Other = new cDatabase();
		AddTable( Other, "per",
			new[] {
				new object[] { "id", "System.Int64", 0, false, "int8" },
				new object[] { "name", "System.String", 60, true, "varchar" },
				new object[] { "code", "System.String", 20, true, "varchar" },
				new object[] { "mobile", "System.String", 30, true, "varchar" } },
			new[] {
				new object[] { "per_pkey", true, true },
				new object[] { "idx_per_email", false, false } },
			// the clinic key under another name still matches
			new[] { new object[] { "per_clinic_id_fkey", "per", "clinic_id", "clinic", "id", 2 } } );
		AddTable( Other, "extra", new[] { new object[] { "id", "System.Int64", 0, false, "int8" } }, None, None );
		// Only Other has form_notes, yet the expected report has no line for it, so the comparison
		// does not report this table as superfluous.
		AddTable( Other, "form_notes", new[] { new object[] { "id", "System.Int64", 0, false, "int8" } }, None, None );

		// per.name differs only in size, 50 against 60; these are the lines the second comparison
		// drops.
		List<string> SizeLines = new List<string> {
			" - FIELD DIFFERENT: per.name",
			"      Template: name | System.String | 50 | nullable",
			"      This DB : name | System.String | 60 | nullable" };
		// Each table's block opens with an empty line and the table name in brackets.
		List<string> Expected = new List<string> {
			"", "[per]" };
		Expected.AddRange( SizeLines );
		// Delete action 1 appears as SetNull in the constraint line, and per.code differs in both
		// type and size.
		Expected.AddRange( new[] {
			" - FIELD MISSING: per.email",
			"      Template: email | System.String | 100 | nullable",
			"      This DB : <MISSING>",
			" - FIELD DIFFERENT: per.code",
			"      Template: code | System.Int32 | 0 | nullable",
			"      This DB : code | System.String | 20 | nullable",
			" - SUPERFLUOUS FIELD: per.mobile",
			"      Template: <MISSING>",
			"      This DB : mobile | System.String | 30 | nullable",
			" - INDEX MISSING: idx_per_name",
			"      Template: idx_per_name | unique",
			" - CONSTRAINT MISSING: per.fk_per_staff",
			"      Template: fk_per_staff | per.staff_id -> staff.id | SetNull",
			"", "[room]", " - TABLE IS MISSING!",
			" - SUPERFLUOUS TABLE: extra",
			"      Template: <MISSING>",
			"      This DB : extra" } );

		// Diff starts with a leftover entry that the expected list lacks, so BuildDifferenceList
		// clears the list before writing.
		List<string> Diff = new List<string> { "left over" };
		Template.BuildDifferenceList( Other, Diff, false );
		Assert.Equal( Expected, Diff );

		// With true the per.name size-only lines go, while the per.code lines stay because its
		// type differs too.
		Template.BuildDifferenceList( Other, Diff, true );
		Expected.RemoveAll( s => SizeLines.Contains( s ) );
		Assert.Equal( Expected, Diff );
	}
}
