/*
 * Wraps a cDBBaseRec DataRow with typed access to only four audit columns: the updating and
 * creating staff ids and their times. Each getter reads DBNull as null, and each setter writes
 * null as DBNull.
 */
using System;

namespace ObvaNex
{
	public class cBase_table : cDBBaseRec
	{
		public cBase_table()
		{
		}
		public cBase_table(global::System.Int64 id) : base(id)
		{
		}
		public cBase_table(global::System.Data.DataRow Row) : base(Row)
		{
		}
		
		
		/// <summary>
		/// Adds no defaults of its own, so after this runs the audit columns hold only what the
		/// base defaults put there.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
		}
		public global::System.Int64? updatedby_staff_id
		{
			get { object v = Row["updatedby_staff_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["updatedby_staff_id"] = DBNull.Value; else Row["updatedby_staff_id"] = value; }
		}
		public global::System.DateTime? updatedon
		{
			// Needs a boxed DateTime in the column; a value of any other type makes the unboxing
			// cast throw.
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
