/*
 * Typed wrapper over a cDBBaseRec DataRow holding a name, a deleted flag and the four audit
 * columns. After the base defaults, PopulateRowDefaults sets name to "" and deleted to false.
 * Getters read DBNull as "" for name and as null for the other columns.
 */
using System;

namespace ObvaNex
{
	public class cCasetype : cDBBaseRec
	{
		public cCasetype()
		{
		}
		public cCasetype(global::System.Int64 id) : base(id)
		{
		}
		public cCasetype(global::System.Data.DataRow Row) : base(Row)
		{
		}
		
		
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["name"] = "";
			// deleted starts false, so a new row reads as not deleted; here the flag is only a
			// column value and removes nothing.
			Row["deleted"] = false;
		}
		public global::System.String name
		{
			get { object v = Row["name"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["name"] = DBNull.Value; else Row["name"] = value; }
		}
		public global::System.Boolean? deleted
		{
			// Returns null only if DBNull is stored, which happens after deleted = null is
			// assigned.
			get { object v = Row["deleted"]; return v is global::System.DBNull ? (global::System.Boolean?)null : (global::System.Boolean?)v; }
			set { if(value == null) Row["deleted"] = DBNull.Value; else Row["deleted"] = value; }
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
			// The audit ids and dates are never filled in automatically here; they change only
			// when a caller assigns them.
			set { if(value == null) Row["createdby_staff_id"] = DBNull.Value; else Row["createdby_staff_id"] = value; }
		}
		public global::System.DateTime? createdon
		{
			get { object v = Row["createdon"]; return v is global::System.DBNull ? (global::System.DateTime?)null : (global::System.DateTime?)v; }
			set { if(value == null) Row["createdon"] = DBNull.Value; else Row["createdon"] = value; }
		}
	}
}
