/*
 * Wraps one DataRow of a note-tool record from the cDBBaseRec base, with string properties for
 * name and definition plus the created/updated audit columns. Every property reads and writes Row
 * directly; DBNull reads as "" for strings and as null for the nullable ids and dates, and null
 * writes become DBNull. PopulateRowDefaults makes both strings empty on a new record.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cVisnotetool : cDBBaseRec
	{
		public cVisnotetool() : base() {}
		public cVisnotetool(long id) : base(id) {}
		public cVisnotetool(System.Data.DataRow Row) : base(Row) {}
		
		/// <summary>
		/// Base defaults come first, then both string columns are set to "", so a new tool reads as
		/// empty text instead of null.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["name"] = "";
			Row["definition"] = "";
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
		/// The value is kept as an opaque string; nothing here parses or checks it, and a null set
		/// reads back as "".
		/// </summary>
		public string definition
		{
			get
			{
				object v = Row["definition"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["definition"] = System.DBNull.Value;
				else Row["definition"] = value;
			}
		}
		public System.Nullable<long> updatedby_staff_id
		{
			get
			{
				object v = Row["updatedby_staff_id"];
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
				// The unboxing cast requires a boxed DateTime or DBNull in the cell.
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
