/*
 * Wraps a cDBBaseRec row that holds a per_id column plus created and updated staff ids and times.
 * Each column is exposed as a nullable property keyed by column name. Reads map DBNull to null,
 * and writes map null to DBNull, so through these properties assigning null is how a column is
 * cleared.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using Devart.Data.PostgreSql;


namespace ObvaNex
{ 
	public class cCustom_patient_fields: cDBBaseRec
	{
	
		public cCustom_patient_fields(): base() {}
		
		public cCustom_patient_fields(long id):base(id){}

		public cCustom_patient_fields(DataRow Row):base(Row){}

		/// <summary>
		/// Adds no defaults beyond the base, so every column this class exposes is left as the base
		/// leaves it.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
		}
		
		public Nullable<Int64> per_id
		{
			// The column must hold a boxed Int64. A boxed Int32 makes the unboxing cast throw
			// InvalidCastException even for a small value such as 7.
			get { if(this.Row["per_id"] != System.DBNull.Value){ return (Nullable<Int64>) this.Row["per_id"]; } else { return null; } }
			set {if(value==null){this.Row["per_id"]=System.DBNull.Value;} else {this.Row["per_id"]=value;}}
		}
		public Nullable<Int64> updatedby_staff_id
		{
			get { if(this.Row["updatedby_staff_id"] != System.DBNull.Value){ return (Nullable<Int64>) this.Row["updatedby_staff_id"]; } else { return null; } }
			set {if(value==null){this.Row["updatedby_staff_id"]=System.DBNull.Value;} else {this.Row["updatedby_staff_id"]=value;}}
		}
		public Nullable<DateTime> updatedon
		{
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
			// The value comes back as stored, with no time zone conversion, and DBNull reads as
			// null.
			get { if(this.Row["createdon"] != System.DBNull.Value){ return (Nullable<DateTime>) this.Row["createdon"]; } else { return null; } }
			set {if(value==null){this.Row["createdon"]=System.DBNull.Value;} else {this.Row["createdon"]=value;}}
		}
	}
}
