/*
 * Exposes a row that links a staff_id to a record picked out by the recordtype and record_id pair,
 * with a description and a datetime, through typed properties over the inherited Row. A DBNull
 * cell reads as "" for description and as null for every other column, and each setter stores null
 * as DBNull. PopulateRowDefaults runs the base defaults first and then gives description an empty
 * string.
 */
using System;
using System.Data;

using MiscFun;
using PSUtils;
using DBUtils;

namespace ObvaNex
{
	public class
	cPin : cDBBaseRec
	{
		public
		cPin()
		: base()
		{
		}
		
		public
		cPin(long id)
		: base(id)
		{
		}
		
		public
		cPin(DataRow Row)
		: base(Row)
		{
		}
		
		protected override void
		PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			
			// Add default values for any non-null fields that are not in the database schema or are not included in base.Row
			
			Row["description"] = "";
		}
		
		public long?
		staff_id
		{
			get
			{
				object v = Row["staff_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["staff_id"] = value;
				else
					Row["staff_id"] = DBNull.Value;
			}
		}
		
		/// <summary>
		/// recordtype and record_id are independent properties. Nothing here checks that they agree
		/// or that the referenced record exists. The getter unboxes to short?, so the column needs
		/// Int16 storage.
		/// </summary>
		public short?
		recordtype
		{
			get
			{
				object v = Row["recordtype"];
				return (v is DBNull) ? (short?)null : (short?)v;
			}
			set
			{
				if (value != null)
					Row["recordtype"] = value;
				else
					Row["recordtype"] = DBNull.Value;
			}
		}
		
		public long?
		record_id
		{
			get
			{
				object v = Row["record_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["record_id"] = value;
				else
					Row["record_id"] = DBNull.Value;
			}
		}
		
		public string
		description
		{
			get
			{
				object v = Row["description"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["description"] = DBNull.Value;
				else
					Row["description"] = value;
			}
		}
		
		/// <summary>
		/// A property named datetime that returns System.DateTime?. PopulateRowDefaults does not
		/// fill it, so a new row may read null here.
		/// </summary>
		public DateTime?
		datetime
		{
			get
			{
				object v = Row["datetime"];
				return (v is DBNull) ? (DateTime?)null : (DateTime?)v;
			}
			set
			{
				if (value != null)
					Row["datetime"] = value;
				else
					Row["datetime"] = DBNull.Value;
			}
		}
		
		/// <summary>
		/// The audit properties are not stamped automatically by this class, so whoever edits the
		/// row must set them.
		/// </summary>
		public long?
		updatedby_staff_id
		{
			get
			{
				object v = Row["updatedby_staff_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["updatedby_staff_id"] = value;
				else
					Row["updatedby_staff_id"] = DBNull.Value;
			}
		}
		
		public DateTime?
		updatedon
		{
			get
			{
				object v = Row["updatedon"];
				return (v is DBNull) ? (DateTime?)null : (DateTime?)v;
			}
			set
			{
				if (value != null)
					Row["updatedon"] = value;
				else
					Row["updatedon"] = DBNull.Value;
			}
		}
		
		public long?
		createdby_staff_id
		{
			get
			{
				object v = Row["createdby_staff_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["createdby_staff_id"] = value;
				else
					Row["createdby_staff_id"] = DBNull.Value;
			}
		}
		
		public DateTime?
		createdon
		{
			get
			{
				object v = Row["createdon"];
				return (v is DBNull) ? (DateTime?)null : (DateTime?)v;
			}
			set
			{
				if (value != null)
					Row["createdon"] = value;
				else
					Row["createdon"] = DBNull.Value;
			}
		}
	}
}
