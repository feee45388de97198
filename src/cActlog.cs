/*
 * Exposes the columns of one DataRow, held by the cDBBaseRec base, as typed properties. Each
 * getter reads its column and turns DBNull into null, or into an empty string for text. Each
 * setter writes DBNull back when given null. Values live only in the row, so a read returns
 * whatever these setters or the row's source last stored there. The PopulateRowDefaults override
 * adds an empty notes value after the base defaults.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cActlog : cDBBaseRec
    {
		public cActlog() : base()
		{
		}

		public cActlog(Int64 id) : base(id)
		{
		}
		
		public cActlog(DataRow Row) : base(Row)
		{
		}

		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			// Storing an empty string instead of DBNull gives notes a non-null starting value. The
			// base defaults run first, so this assignment wins if the base also sets notes.
			Row["notes"] = "";
		}
		
		public DateTime? datetime
		{
			// The unboxing cast needs the stored value to be exactly a DateTime. A column of any
			// other type makes the getter throw InvalidCastException rather than convert.
			get { object objvalue = Row["datetime"];
				return (objvalue is DBNull) ? null : (DateTime?)objvalue; }
			set { if (!value.HasValue) Row["datetime"] = DBNull.Value; else Row["datetime"] = (DateTime)value; }
		}

		public Int64? per_id
		{
			get { object objvalue = Row["per_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["per_id"] = DBNull.Value; else Row["per_id"] = (Int64)value; }
		}

		public Int64? staff_id
		{
			get { object objvalue = Row["staff_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["staff_id"] = DBNull.Value; else Row["staff_id"] = (Int64)value; }
		}

		public Int64? actlogtype_id
		{
			get { object objvalue = Row["actlogtype_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["actlogtype_id"] = DBNull.Value; else Row["actlogtype_id"] = (Int64)value; }
		}

		public Int64? ticket_id
		{
			get { object objvalue = Row["ticket_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["ticket_id"] = DBNull.Value; else Row["ticket_id"] = (Int64)value; }
		}

		/// <summary>
		/// For this short-width column, setting 5 stores Int16 5 and reads back as 5. The getter's
		/// unboxing needs the column to hold Int16, not Int32.
		/// </summary>
		public Int16? emoteidx
		{
			get { object objvalue = Row["emoteidx"];
				return (objvalue is DBNull) ? null : (Int16?)objvalue; }
			set { if (!value.HasValue) Row["emoteidx"] = DBNull.Value; else Row["emoteidx"] = (Int16)value; }
		}

		public String notes
		{
			// Null does not round-trip here: setting null stores DBNull, and the getter then
			// returns "" instead of null, so a missing note reads the same as an empty one.
			get { object objvalue = Row["notes"];
				return (objvalue is DBNull) ? "" : (String)objvalue; }
			set { if (value == null) Row["notes"] = DBNull.Value; else Row["notes"] = value; }
		}

		public Int64? updatedby_staff_id
		{
			get { object objvalue = Row["updatedby_staff_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["updatedby_staff_id"] = DBNull.Value; else Row["updatedby_staff_id"] = (Int64)value; }
		}

		public DateTime? updatedon
		{
			get { object objvalue = Row["updatedon"];
				return (objvalue is DBNull) ? null : (DateTime?)objvalue; }
			set { if (!value.HasValue) Row["updatedon"] = DBNull.Value; else Row["updatedon"] = (DateTime)value; }
		}

		public Int64? createdby_staff_id
		{
			get { object objvalue = Row["createdby_staff_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["createdby_staff_id"] = DBNull.Value; else Row["createdby_staff_id"] = (Int64)value; }
		}

		public DateTime? createdon
		{
			get { object objvalue = Row["createdon"];
				return (objvalue is DBNull) ? null : (DateTime?)objvalue; }
			set { if (!value.HasValue) Row["createdon"] = DBNull.Value; else Row["createdon"] = (DateTime)value; }
		}
    }
}
