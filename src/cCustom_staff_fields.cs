/*
 * Wraps a cDBBaseRec row that ties a staff_id to created and updated audit columns. Each column is
 * exposed as a nullable property read and written by name. DBNull reads as null, and null writes
 * as DBNull.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using Devart.Data.PostgreSql;


namespace ObvaNex
{ 
	public class cCustom_staff_fields: cDBBaseRec
	{
	
		public cCustom_staff_fields(): base() {}
		
		public cCustom_staff_fields(long id):base(id){}

		public cCustom_staff_fields(DataRow Row):base(Row){}

		/// <summary>
		/// Adds no defaults, so all columns here stay as the base leaves them.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
		}
		
		public Nullable<Int64> staff_id
		{
			// The unboxing cast needs a boxed Int64 in the row. A boxed Int32 throws
			// InvalidCastException, so the DataTable column must be typed Int64. The same applies
			// to both staff id columns below.
			get { if(this.Row["staff_id"] != System.DBNull.Value){ return (Nullable<Int64>) this.Row["staff_id"]; } else { return null; } }
			set {if(value==null){this.Row["staff_id"]=System.DBNull.Value;} else {this.Row["staff_id"]=value;}}
		}
		public Nullable<Int64> updatedby_staff_id
		{
			get { if(this.Row["updatedby_staff_id"] != System.DBNull.Value){ return (Nullable<Int64>) this.Row["updatedby_staff_id"]; } else { return null; } }
			set {if(value==null){this.Row["updatedby_staff_id"]=System.DBNull.Value;} else {this.Row["updatedby_staff_id"]=value;}}
		}
		public Nullable<DateTime> updatedon
		{
			// DateTime values pass through unchanged in both directions, with no conversion.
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
