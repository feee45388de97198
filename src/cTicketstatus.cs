/*
 * Gives typed access to one DataRow of a ticket-status record, which the cDBBaseRec base supplies
 * as Row; each property reads and writes its column in place, so a get always sees the latest set.
 * Getters turn DBNull into "" for strings and into null for nullable value types, and setters turn
 * null back into DBNull. A new record gets its starting values from PopulateRowDefaults, which
 * layers the status columns on top of the base defaults.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cTicketstatus : cDBBaseRec
	{
		public cTicketstatus() : base() {}
		public cTicketstatus(long id) : base(id) {}
		public cTicketstatus(System.Data.DataRow Row) : base(Row) {}
		
		/// <summary>
		/// The base defaults run first, so these assignments win for any column both touch; columns
		/// not named here keep whatever the base leaves in them.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["name"] = "";
			// Stored as 0, so color reads back as 0, not null, until it is set to null.
			Row["color"] = 0;
			Row["isclosed"] = false;
			Row["deleted"] = false;
		}
		
		/// <summary>
		/// A null set is stored as DBNull but reads back as "", so a caller cannot tell null from
		/// empty through this property.
		/// </summary>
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
		public System.Nullable<int> color
		{
			get
			{
				object v = Row["color"];
				// Unboxing to int? only works if the cell holds a boxed int; a cell of another
				// numeric type throws InvalidCastException instead of converting.
				return v is System.DBNull ? (System.Nullable<int>)null : (System.Nullable<int>)v;
			}
			set
			{
				// A non-null int? is boxed as a plain int, which is the form the getter's cast
				// expects.
				if(!value.HasValue) Row["color"] = System.DBNull.Value;
				else Row["color"] = value;
			}
		}
		public System.Nullable<bool> isclosed
		{
			get
			{
				object v = Row["isclosed"];
				return v is System.DBNull ? (System.Nullable<bool>)null : (System.Nullable<bool>)v;
			}
			set
			{
				if(!value.HasValue) Row["isclosed"] = System.DBNull.Value;
				else Row["isclosed"] = value;
			}
		}
		public System.Nullable<bool> deleted
		{
			get
			{
				object v = Row["deleted"];
				return v is System.DBNull ? (System.Nullable<bool>)null : (System.Nullable<bool>)v;
			}
			set
			{
				if(!value.HasValue) Row["deleted"] = System.DBNull.Value;
				else Row["deleted"] = value;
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
