/*
 * Gives typed access to one design row kept in a cDBBaseRec. Each property reads and writes a
 * column of this.Row by name. Text columns read DBNull as "", while integer, id and date columns
 * read it as null. Every setter stores DBNull for null. Defaults only touch the three text
 * columns, so a new row has non-null fieldname, displayname and notes but nulls elsewhere, unless
 * the base sets them.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using Devart.Data.PostgreSql;


namespace ObvaNex
{ 
	public class cCustom_patient_fields_design: cDBBaseRec
	{
	
		public cCustom_patient_fields_design(): base() {}
		
		public cCustom_patient_fields_design(long id):base(id){}

		public cCustom_patient_fields_design(DataRow Row):base(Row){}

		/// <summary>
		/// The base call runs before the three assignments, so these empty strings override
		/// whatever the base put in these columns.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			this.Row["fieldname"]= "";
			this.Row["displayname"]= "";
			this.Row["notes"]= "";
		}
		
		public String fieldname
		{
			// The getter returns "" for both DBNull and a stored empty string. Setting null stores
			// DBNull, yet reading it back still gives "", so null cannot round-trip through this
			// property.
			get { if(this.Row["fieldname"] != System.DBNull.Value){ return (string) this.Row["fieldname"]; } else { return ""; } }
			set {if(value==null){this.Row["fieldname"]=System.DBNull.Value;} else {this.Row["fieldname"]=value;}}
		}
		public String displayname
		{
			get { if(this.Row["displayname"] != System.DBNull.Value){ return (string) this.Row["displayname"]; } else { return ""; } }
			set {if(value==null){this.Row["displayname"]=System.DBNull.Value;} else {this.Row["displayname"]=value;}}
		}
		public Nullable<Int32> rowindex
		{
			// The unboxing cast requires a boxed Int32 in the row. If the column were typed Int64,
			// reading any value, such as 3, would throw InvalidCastException.
			get { if(this.Row["rowindex"] != System.DBNull.Value){ return (Nullable<Int32>) this.Row["rowindex"]; } else { return null; } }
			set {if(value==null){this.Row["rowindex"]=System.DBNull.Value;} else {this.Row["rowindex"]=value;}}
		}
		public Nullable<Int32> colindex
		{
			get { if(this.Row["colindex"] != System.DBNull.Value){ return (Nullable<Int32>) this.Row["colindex"]; } else { return null; } }
			set {if(value==null){this.Row["colindex"]=System.DBNull.Value;} else {this.Row["colindex"]=value;}}
		}
		public Nullable<Int64> formlist_id
		{
			// Needs a boxed Int64. Setting 12 stores a boxed Int64 because value is long?, so
			// values written here read back without a cast error.
			get { if(this.Row["formlist_id"] != System.DBNull.Value){ return (Nullable<Int64>) this.Row["formlist_id"]; } else { return null; } }
			set {if(value==null){this.Row["formlist_id"]=System.DBNull.Value;} else {this.Row["formlist_id"]=value;}}
		}
		public String notes
		{
			get { if(this.Row["notes"] != System.DBNull.Value){ return (string) this.Row["notes"]; } else { return ""; } }
			set {if(value==null){this.Row["notes"]=System.DBNull.Value;} else {this.Row["notes"]=value;}}
		}
		public Nullable<Int16> options
		{
			// Only a boxed Int16 unboxes here. A stored Int32 fails the cast even when its value
			// is small.
			get { if(this.Row["options"] != System.DBNull.Value){ return (Nullable<Int16>) this.Row["options"]; } else { return null; } }
			set {if(value==null){this.Row["options"]=System.DBNull.Value;} else {this.Row["options"]=value;}}
		}
		public Nullable<Int64> updatedby_staff_id
		{
			get { if(this.Row["updatedby_staff_id"] != System.DBNull.Value){ return (Nullable<Int64>) this.Row["updatedby_staff_id"]; } else { return null; } }
			set {if(value==null){this.Row["updatedby_staff_id"]=System.DBNull.Value;} else {this.Row["updatedby_staff_id"]=value;}}
		}
		public Nullable<DateTime> updatedon
		{
			// Returns the stored DateTime unchanged, with no conversion of its Kind, and returns
			// null for DBNull.
			get { if(this.Row["updatedon"] != System.DBNull.Value){ return (Nullable<DateTime>) this.Row["updatedon"]; } else { return null; } }
			set {if(value==null){this.Row["updatedon"]=System.DBNull.Value;} else {this.Row["updatedon"]=value;}}
		}
		public Nullable<Int64> createdby_staff_id
		{
			get { if(this.Row["createdby_staff_id"] != System.DBNull.Value){ return (Nullable<Int64>) this.Row["createdby_staff_id"]; } else { return null; } }
			set {if(value==null){this.Row["createdby_staff_id"]=System.DBNull.Value;} else {this.Row["createdby_staff_id"]=value;}}
		}
		public Nullable<DateTime> createdon
		{
			get { if(this.Row["createdon"] != System.DBNull.Value){ return (Nullable<DateTime>) this.Row["createdon"]; } else { return null; } }
			set {if(value==null){this.Row["createdon"]=System.DBNull.Value;} else {this.Row["createdon"]=value;}}
		}
	}
}
