/*
 * Wraps one DataRow of a note record from the cDBBaseRec base, with typed properties for its name,
 * notes text, three id columns, two size columns, an untyped img value and the created/updated
 * audit columns. Each property goes straight to Row, so a value set is visible at once to every
 * other reader of the same row. Reads map DBNull to "" for strings, to null for nullable numbers
 * and dates, and to a C# null for img. Writes map null back to DBNull. PopulateRowDefaults gives a
 * new record empty name and notes and leaves the other columns as the base sets them.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cVisnote : cDBBaseRec
	{
		public cVisnote() : base() {}
		public cVisnote(long id) : base(id) {}
		public cVisnote(System.Data.DataRow Row) : base(Row) {}
		
		/// <summary>
		/// Only name and notes get values here, after the base defaults; the id, size and img
		/// columns are not touched.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["name"] = "";
			Row["notes"] = "";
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
		/// Reading needs the cell to hold a boxed long or DBNull; a boxed int or other type makes
		/// the unboxing cast throw InvalidCastException.
		/// </summary>
		public System.Nullable<long> per_id
		{
			get
			{
				object v = Row["per_id"];
				return v is System.DBNull ? (System.Nullable<long>)null : (System.Nullable<long>)v;
			}
			set
			{
				if(!value.HasValue) Row["per_id"] = System.DBNull.Value;
				else Row["per_id"] = value;
			}
		}
		public System.Nullable<long> cas_id
		{
			get
			{
				object v = Row["cas_id"];
				return v is System.DBNull ? (System.Nullable<long>)null : (System.Nullable<long>)v;
			}
			set
			{
				if(!value.HasValue) Row["cas_id"] = System.DBNull.Value;
				else Row["cas_id"] = value;
			}
		}
		public System.Nullable<long> sess_id
		{
			get
			{
				object v = Row["sess_id"];
				return v is System.DBNull ? (System.Nullable<long>)null : (System.Nullable<long>)v;
			}
			set
			{
				if(!value.HasValue) Row["sess_id"] = System.DBNull.Value;
				else Row["sess_id"] = value;
			}
		}
		public System.Nullable<long> filesize
		{
			get
			{
				object v = Row["filesize"];
				return v is System.DBNull ? (System.Nullable<long>)null : (System.Nullable<long>)v;
			}
			set
			{
				if(!value.HasValue) Row["filesize"] = System.DBNull.Value;
				else Row["filesize"] = value;
			}
		}
		/// <summary>
		/// Read and written independently of filesize; nothing here keeps the two values in step.
		/// </summary>
		public System.Nullable<long> filesizec
		{
			get
			{
				object v = Row["filesizec"];
				return v is System.DBNull ? (System.Nullable<long>)null : (System.Nullable<long>)v;
			}
			set
			{
				if(!value.HasValue) Row["filesizec"] = System.DBNull.Value;
				else Row["filesizec"] = value;
			}
		}
		/// <summary>
		/// Passes the cell's object through unchanged in both directions, so the caller must know
		/// what type the column stores; DBNull is the only value translated.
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
				// Only a C# null becomes DBNull; any other object, including an empty array, is
				// stored as given.
				if(value == null) Row["img"] = System.DBNull.Value;
				else Row["img"] = value;
			}
		}
		/// <summary>
		/// Like name, a null written here reads back as "".
		/// </summary>
		public string notes
		{
			get
			{
				object v = Row["notes"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["notes"] = System.DBNull.Value;
				else Row["notes"] = value;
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
		/// <summary>
		/// DateTime? unboxes only from a boxed DateTime; a string or other date type in the cell
		/// would throw on read.
		/// </summary>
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
