/*
 * Exposes one cDBBaseRec row with three link columns (per_id, cas_id, sess_id) and created and
 * updated audit columns as nullable typed properties. Every getter turns DBNull into null, and
 * every setter turns null into DBNull, so a property that reads null and a DBNull cell mean the
 * same thing.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using Devart.Data.PostgreSql;


namespace ObvaNex
{ 
	public class cCustom_session_fields: cDBBaseRec
	{
	
		public cCustom_session_fields(): base() {}
		
		public cCustom_session_fields(long id):base(id){}

		public cCustom_session_fields(DataRow Row):base(Row){}

		/// <summary>
		/// Sets no column defaults beyond the base, so the three link columns and the audit columns
		/// keep whatever the base leaves in them.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
		}
		
		public Nullable<Int64> per_id
		{
			// The cast unboxes to Nullable<Int64>, so the column must hold an Int64. A boxed Int32
			// throws InvalidCastException. The same rule holds for cas_id and sess_id.
			get { if(this.Row["per_id"] != System.DBNull.Value){ return (Nullable<Int64>) this.Row["per_id"]; } else { return null; } }
			set {if(value==null){this.Row["per_id"]=System.DBNull.Value;} else {this.Row["per_id"]=value;}}
		}
		public Nullable<Int64> cas_id
		{
			get { if(this.Row["cas_id"] != System.DBNull.Value){ return (Nullable<Int64>) this.Row["cas_id"]; } else { return null; } }
			set {if(value==null){this.Row["cas_id"]=System.DBNull.Value;} else {this.Row["cas_id"]=value;}}
		}
		public Nullable<Int64> sess_id
		{
			get { if(this.Row["sess_id"] != System.DBNull.Value){ return (Nullable<Int64>) this.Row["sess_id"]; } else { return null; } }
			// Writing a long? stores the boxed Int64 itself, which keeps the getter's cast valid.
			set {if(value==null){this.Row["sess_id"]=System.DBNull.Value;} else {this.Row["sess_id"]=value;}}
		}
		public Nullable<Int64> updatedby_staff_id
		{
			get { if(this.Row["updatedby_staff_id"] != System.DBNull.Value){ return (Nullable<Int64>) this.Row["updatedby_staff_id"]; } else { return null; } }
			set {if(value==null){this.Row["updatedby_staff_id"]=System.DBNull.Value;} else {this.Row["updatedby_staff_id"]=value;}}
		}
		public Nullable<DateTime> updatedon
		{
			// Reads return the stored DateTime as is, and DBNull returns null.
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
