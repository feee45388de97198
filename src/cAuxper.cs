/*
 * Gives typed access to one record held in a DataRow that cDBBaseRec supplies: each property reads
 * and writes one named column, so these column names must match the row's schema. The three
 * constructors only hand an id or an existing row to the base class. PopulateRowDefaults runs the
 * base defaults and then puts empty strings in the text columns. String properties turn DBNull
 * into "" on read and null into DBNull on write, while the nullable number and date properties
 * read DBNull as null and write null as DBNull.
 */
using System;

namespace ObvaNex
{
	public class cAuxper : cDBBaseRec
	{
		public cAuxper()
		{
		}
		public cAuxper(global::System.Int64 id) : base(id)
		{
		}
		public cAuxper(global::System.Data.DataRow Row) : base(Row)
		{
		}
		
		
		/// <summary>
		/// The base defaults run first, so these assignments override anything the base puts in the
		/// same columns. After this, the text columns hold "" rather than DBNull; that difference
		/// only shows to code reading Row directly, because the getters already map DBNull to "".
		/// code, occupation_id, master_per_id and the four audit columns are not set here.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["title"] = "";
			Row["firstname"] = "";
			Row["middlename"] = "";
			Row["lastname"] = "";
			Row["knownas"] = "";
			Row["company"] = "";
			Row["telephone"] = "";
			Row["mobile"] = "";
			Row["xtels"] = "";
			Row["fax"] = "";
			Row["email"] = "";
			Row["notes"] = "";
		}
		public global::System.String title
		{
			// A stored DBNull reads as "", so callers never get null here; any value other than a
			// boxed string makes the cast throw InvalidCastException.
			get { object v = Row["title"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			// Assigning null stores DBNull, which reads back as "", so null does not survive a
			// write and read: after title = null, title returns "".
			set { if(value == null) Row["title"] = DBNull.Value; else Row["title"] = value; }
		}
		public global::System.String firstname
		{
			get { object v = Row["firstname"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["firstname"] = DBNull.Value; else Row["firstname"] = value; }
		}
		public global::System.String middlename
		{
			get { object v = Row["middlename"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["middlename"] = DBNull.Value; else Row["middlename"] = value; }
		}
		public global::System.String lastname
		{
			get { object v = Row["lastname"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["lastname"] = DBNull.Value; else Row["lastname"] = value; }
		}
		public global::System.String knownas
		{
			get { object v = Row["knownas"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["knownas"] = DBNull.Value; else Row["knownas"] = value; }
		}
		public global::System.Int32? code
		{
			// This is an unboxing cast, so the column must hold exactly a boxed Int32; a boxed
			// Int64 or other numeric type throws InvalidCastException instead of being converted.
			get { object v = Row["code"]; return v is global::System.DBNull ? (global::System.Int32?)null : (global::System.Int32?)v; }
			set { if(value == null) Row["code"] = DBNull.Value; else Row["code"] = value; }
		}
		public global::System.String company
		{
			get { object v = Row["company"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["company"] = DBNull.Value; else Row["company"] = value; }
		}
		public global::System.Int64? occupation_id
		{
			// Null and DBNull stand for each other through this property: DBNull reads as null,
			// and assigning null writes DBNull.
			get { object v = Row["occupation_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["occupation_id"] = DBNull.Value; else Row["occupation_id"] = value; }
		}
		public global::System.String telephone
		{
			get { object v = Row["telephone"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["telephone"] = DBNull.Value; else Row["telephone"] = value; }
		}
		public global::System.String mobile
		{
			get { object v = Row["mobile"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["mobile"] = DBNull.Value; else Row["mobile"] = value; }
		}
		public global::System.String xtels
		{
			get { object v = Row["xtels"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["xtels"] = DBNull.Value; else Row["xtels"] = value; }
		}
		public global::System.String fax
		{
			get { object v = Row["fax"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["fax"] = DBNull.Value; else Row["fax"] = value; }
		}
		public global::System.String email
		{
			get { object v = Row["email"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["email"] = DBNull.Value; else Row["email"] = value; }
		}
		public global::System.String notes
		{
			get { object v = Row["notes"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["notes"] = DBNull.Value; else Row["notes"] = value; }
		}
		public global::System.Int64? master_per_id
		{
			// PopulateRowDefaults gives this column no value, unlike the text columns, so a new
			// row starts with whatever the base defaults leave in it.
			get { object v = Row["master_per_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["master_per_id"] = DBNull.Value; else Row["master_per_id"] = value; }
		}
		public global::System.Int64? updatedby_staff_id
		{
			get { object v = Row["updatedby_staff_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["updatedby_staff_id"] = DBNull.Value; else Row["updatedby_staff_id"] = value; }
		}
		public global::System.DateTime? updatedon
		{
			// The column must hold a boxed DateTime. No code in this class fills the audit columns
			// by itself; they change only when assigned through these properties or through Row.
			get { object v = Row["updatedon"]; return v is global::System.DBNull ? (global::System.DateTime?)null : (global::System.DateTime?)v; }
			set { if(value == null) Row["updatedon"] = DBNull.Value; else Row["updatedon"] = value; }
		}
		public global::System.Int64? createdby_staff_id
		{
			get { object v = Row["createdby_staff_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["createdby_staff_id"] = DBNull.Value; else Row["createdby_staff_id"] = value; }
		}
		public global::System.DateTime? createdon
		{
			get { object v = Row["createdon"]; return v is global::System.DBNull ? (global::System.DateTime?)null : (global::System.DateTime?)v; }
			set { if(value == null) Row["createdon"] = DBNull.Value; else Row["createdon"] = value; }
		}
	}
}
