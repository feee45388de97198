/*
 * Gives typed access to a cDBBaseRec DataRow holding a case reference, links to a person, staff
 * member, case type and outcome, start and finish dates, three diagnosis texts, notes and a locked
 * flag. The constructors only hand an id or an existing row to the base class. PopulateRowDefaults
 * runs the base defaults, then sets the text columns to "" and locked to false. String getters
 * return "" for DBNull, the other getters return null, and every setter writes null as DBNull.
 */
using System;

namespace ObvaNex
{
	public class cCas : cDBBaseRec
	{
		public cCas()
		{
		}
		public cCas(global::System.Int64 id) : base(id)
		{
		}
		public cCas(global::System.Data.DataRow Row) : base(Row)
		{
		}
		
		
		/// <summary>
		/// The base defaults run first so these values take precedence. caseref, the id columns,
		/// both dates and the audit columns are not set here.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["diagnosis1"] = "";
			Row["diagnosis2"] = "";
			Row["diagnosis3"] = "";
			Row["notes"] = "";
			Row["locked"] = false;
		}
		public global::System.Int32? caseref
		{
			// Unboxing to Int32? needs a boxed Int32 in the column; a boxed Int64 throws
			// InvalidCastException instead of converting.
			get { object v = Row["caseref"]; return v is global::System.DBNull ? (global::System.Int32?)null : (global::System.Int32?)v; }
			set { if(value == null) Row["caseref"] = DBNull.Value; else Row["caseref"] = value; }
		}
		public global::System.Int64? per_id
		{
			get { object v = Row["per_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["per_id"] = DBNull.Value; else Row["per_id"] = value; }
		}
		public global::System.Int64? staff_id
		{
			get { object v = Row["staff_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["staff_id"] = DBNull.Value; else Row["staff_id"] = value; }
		}
		public global::System.Int64? casetype_id
		{
			get { object v = Row["casetype_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["casetype_id"] = DBNull.Value; else Row["casetype_id"] = value; }
		}
		public global::System.Int64? outcome_id
		{
			get { object v = Row["outcome_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["outcome_id"] = DBNull.Value; else Row["outcome_id"] = value; }
		}
		public global::System.DateTime? startdate
		{
			// startdate and finishdate are set independently; no check in this class keeps
			// finishdate on or after startdate.
			get { object v = Row["startdate"]; return v is global::System.DBNull ? (global::System.DateTime?)null : (global::System.DateTime?)v; }
			set { if(value == null) Row["startdate"] = DBNull.Value; else Row["startdate"] = value; }
		}
		public global::System.DateTime? finishdate
		{
			get { object v = Row["finishdate"]; return v is global::System.DBNull ? (global::System.DateTime?)null : (global::System.DateTime?)v; }
			set { if(value == null) Row["finishdate"] = DBNull.Value; else Row["finishdate"] = value; }
		}
		public global::System.String diagnosis1
		{
			// Each of the three diagnosis columns is a separate field that reads as "" when it
			// holds DBNull or the default empty string.
			get { object v = Row["diagnosis1"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["diagnosis1"] = DBNull.Value; else Row["diagnosis1"] = value; }
		}
		public global::System.String diagnosis2
		{
			get { object v = Row["diagnosis2"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["diagnosis2"] = DBNull.Value; else Row["diagnosis2"] = value; }
		}
		public global::System.String diagnosis3
		{
			get { object v = Row["diagnosis3"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["diagnosis3"] = DBNull.Value; else Row["diagnosis3"] = value; }
		}
		public global::System.String notes
		{
			get { object v = Row["notes"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["notes"] = DBNull.Value; else Row["notes"] = value; }
		}
		public global::System.Boolean? locked
		{
			// Reads false on a new row because of the default. Nothing in this class checks locked
			// before the other properties are set.
			get { object v = Row["locked"]; return v is global::System.DBNull ? (global::System.Boolean?)null : (global::System.Boolean?)v; }
			set { if(value == null) Row["locked"] = DBNull.Value; else Row["locked"] = value; }
		}
		public global::System.Int64? updatedby_staff_id
		{
			get { object v = Row["updatedby_staff_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["updatedby_staff_id"] = DBNull.Value; else Row["updatedby_staff_id"] = value; }
		}
		public global::System.DateTime? updatedon
		{
			get { object v = Row["updatedon"]; return v is global::System.DBNull ? (global::System.DateTime?)null : (global::System.DateTime?)v; }
			set { if(value == null) Row["updatedon"] = DBNull.Value; else Row["updatedon"] = value; }
		}
		public global::System.Int64? createdby_staff_id
		{
			get { object v = Row["createdby_staff_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["createdby_staff_id"] = DBNull.Value; else Row["createdby_staff_id"] = value; }
		}
		/// <summary>
		/// Needs a boxed DateTime in the column; DBNull reads as null.
		/// </summary>
		public global::System.DateTime? createdon
		{
			get { object v = Row["createdon"]; return v is global::System.DBNull ? (global::System.DateTime?)null : (global::System.DateTime?)v; }
			set { if(value == null) Row["createdon"] = DBNull.Value; else Row["createdon"] = value; }
		}
	}
}
