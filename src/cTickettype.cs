/*
 * Wraps one DataRow of a ticket-type record from the cDBBaseRec base and exposes its columns as
 * typed properties that read and write Row directly. Strings read DBNull as "", and nullable
 * properties read it as null; setters store null as DBNull. PopulateRowDefaults adds the
 * type-specific starting values after the base ones, so a new record begins with an empty name,
 * color 0 and deleted false.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cTickettype : cDBBaseRec
	{
		public cTickettype() : base() {}
		public cTickettype(long id) : base(id) {}
		public cTickettype(System.Data.DataRow Row) : base(Row) {}
		
		/// <summary>
		/// Called for new records; the base call comes first so these values override any
		/// overlapping base default.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["name"] = "";
			Row["color"] = 0;
			// With false stored here, deleted reads as false rather than null on a fresh record.
			Row["deleted"] = false;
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
		/// The cast needs the cell to hold a boxed int; if the column were another integer width,
		/// the read would throw InvalidCastException.
		/// </summary>
		public System.Nullable<int> color
		{
			get
			{
				object v = Row["color"];
				return v is System.DBNull ? (System.Nullable<int>)null : (System.Nullable<int>)v;
			}
			set
			{
				if(!value.HasValue) Row["color"] = System.DBNull.Value;
				else Row["color"] = value;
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
