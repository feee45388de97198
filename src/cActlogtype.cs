/*
 * Maps a DataRow's name, color, deleted and audit columns to nullable typed properties. Reads turn
 * DBNull into null, or into an empty string for name, and writes turn null into DBNull.
 * PopulateRowDefaults runs the base defaults, then gives name, color and deleted non-null starting
 * values.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cActlogtype : cDBBaseRec
    {
		public cActlogtype() : base()
		{
		}

		public cActlogtype(Int64 id) : base(id)
		{
		}
		
		public cActlogtype(DataRow Row) : base(Row)
		{
		}

		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			// With these defaults, a fresh row reads back as "", 0 and false instead of null for
			// name, color and deleted.
			Row["name"] = "";
			// The literal 0 is an Int32, which matches the int? unboxing in the color getter; that
			// getter needs the column itself to hold Int32.
			Row["color"] = 0;
			Row["deleted"] = false;
		}
		
		public String name
		{
			get { object objvalue = Row["name"];
				return (objvalue is DBNull) ? "" : (String)objvalue; }
			set { if (value == null) Row["name"] = DBNull.Value; else Row["name"] = value; }
		}

		public int? color
		{
			get { object objvalue = Row["color"];
				return (objvalue is DBNull) ? null : (int?)objvalue; }
			set { if (!value.HasValue) Row["color"] = DBNull.Value; else Row["color"] = (int)value; }
		}

		public Boolean? deleted
		{
			get { object objvalue = Row["deleted"];
				// deleted can still read as null once null is passed to the setter, so code
				// testing it sees three states, not just true and false.
				return (objvalue is DBNull) ? null : (Boolean?)objvalue; }
			set { if (!value.HasValue) Row["deleted"] = DBNull.Value; else Row["deleted"] = (Boolean)value; }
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
