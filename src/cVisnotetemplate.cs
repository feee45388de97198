/*
 * Wraps one DataRow of a note-template record from the cDBBaseRec base, exposing a name, an
 * untyped img value and the audit columns as properties that read and write Row in place. DBNull
 * reads as "" for name, as null for img and for the nullable ids and dates. Setting null stores
 * DBNull.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cVisnotetemplate : cDBBaseRec
	{
		public cVisnotetemplate() : base() {}
		public cVisnotetemplate(long id) : base(id) {}
		public cVisnotetemplate(System.Data.DataRow Row) : base(Row) {}
		
		/// <summary>
		/// Only name gets a default, applied after the base defaults; img and the audit columns are
		/// left as the base leaves them.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["name"] = "";
		}
		
		public string name
		{
			get
			{
				object v = Row["name"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["name"] = System.DBNull.Value;
				else Row["name"] = value;
			}
		}
		/// <summary>
		/// Returns the stored object itself, with DBNull as the only value turned into null; the
		/// caller casts it to the column's real type.
		/// </summary>
		public object img
		{
			get
			{
				object v = Row["img"];
				return v is System.DBNull ? null : v;
			}
			set
			{
				if(value == null) Row["img"] = System.DBNull.Value;
				else Row["img"] = value;
			}
		}
		public System.Nullable<long> updatedby_staff_id
		{
			get
			{
				object v = Row["updatedby_staff_id"];
				// The cast succeeds only for a boxed long or DBNull; any other stored type throws
				// InvalidCastException.
				return v is System.DBNull ? (System.Nullable<long>)null : (System.Nullable<long>)v;
			}
			set
			{
				if(!value.HasValue) Row["updatedby_staff_id"] = System.DBNull.Value;
				else Row["updatedby_staff_id"] = value;
			}
		}
		public System.Nullable<DateTime> updatedon
		{
			get
			{
				object v = Row["updatedon"];
				return v is System.DBNull ? (System.Nullable<DateTime>)null : (System.Nullable<DateTime>)v;
			}
			set
			{
				if(!value.HasValue) Row["updatedon"] = System.DBNull.Value;
				else Row["updatedon"] = value;
			}
		}
		public System.Nullable<long> createdby_staff_id
		{
			get
			{
				object v = Row["createdby_staff_id"];
				return v is System.DBNull ? (System.Nullable<long>)null : (System.Nullable<long>)v;
			}
			set
			{
				if(!value.HasValue) Row["createdby_staff_id"] = System.DBNull.Value;
				else Row["createdby_staff_id"] = value;
			}
		}
		public System.Nullable<DateTime> createdon
		{
			get
			{
				object v = Row["createdon"];
				return v is System.DBNull ? (System.Nullable<DateTime>)null : (System.Nullable<DateTime>)v;
			}
			set
			{
				if(!value.HasValue) Row["createdon"] = System.DBNull.Value;
				else Row["createdon"] = value;
			}
		}
	}
}
