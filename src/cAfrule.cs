/*
 * Exposes a DataRow's columns as typed nullable properties: the text columns name, conditions and
 * notes, a Decimal fixedamt, a Double percentage, several Boolean flags, a tpc_appstatus_id key
 * and the audit columns. Getters turn DBNull into null, or into "" for text, and setters store
 * DBNull for null. After the base defaults, PopulateRowDefaults gives every text and flag column a
 * non-null value. It does not set fixedamt, percentage or tpc_appstatus_id.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cAfrule : cDBBaseRec
    {
		public cAfrule() : base()
		{
		}

		public cAfrule(Int64 id) : base(id)
		{
		}
		
		public cAfrule(DataRow Row) : base(Row)
		{
		}

		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["name"] = "";
			// Flags start false except andconditions, all_items and all_staff, which start true. A
			// new row therefore reads applywhenpaid as false and all_items as true without any
			// setter call.
			Row["applywhenpaid"] = false;
			Row["processcredits"] = false;
			// conditions is held as plain text; nothing in this class parses or checks its
			// content.
			Row["conditions"] = "";
			Row["andconditions"] = true;
			Row["disabled"] = false;
			Row["notes"] = "";
			Row["all_items"] = true;
			Row["all_staff"] = true;
		}
		
		public String name
		{
			get { object objvalue = Row["name"];
				return (objvalue is DBNull) ? "" : (String)objvalue; }
			set { if (value == null) Row["name"] = DBNull.Value; else Row["name"] = value; }
		}

		public Decimal? fixedamt
		{
			// fixedamt and percentage have different numeric types. Decimal unboxing needs a
			// Decimal column and Double unboxing needs a Double column, so a column of another
			// type makes the getter throw InvalidCastException.
			get { object objvalue = Row["fixedamt"];
				return (objvalue is DBNull) ? null : (Decimal?)objvalue; }
			set { if (!value.HasValue) Row["fixedamt"] = DBNull.Value; else Row["fixedamt"] = (Decimal)value; }
		}

		public Double? percentage
		{
			get { object objvalue = Row["percentage"];
				return (objvalue is DBNull) ? null : (Double?)objvalue; }
			set { if (!value.HasValue) Row["percentage"] = DBNull.Value; else Row["percentage"] = (Double)value; }
		}

		public Boolean? applywhenpaid
		{
			get { object objvalue = Row["applywhenpaid"];
				return (objvalue is DBNull) ? null : (Boolean?)objvalue; }
			set { if (!value.HasValue) Row["applywhenpaid"] = DBNull.Value; else Row["applywhenpaid"] = (Boolean)value; }
		}

		public Boolean? processcredits
		{
			get { object objvalue = Row["processcredits"];
				return (objvalue is DBNull) ? null : (Boolean?)objvalue; }
			set { if (!value.HasValue) Row["processcredits"] = DBNull.Value; else Row["processcredits"] = (Boolean)value; }
		}

		public String conditions
		{
			get { object objvalue = Row["conditions"];
				return (objvalue is DBNull) ? "" : (String)objvalue; }
			// Setting conditions to null stores DBNull, which the getter reports as "", the same
			// value as the default.
			set { if (value == null) Row["conditions"] = DBNull.Value; else Row["conditions"] = value; }
		}

		public Boolean? andconditions
		{
			get { object objvalue = Row["andconditions"];
				return (objvalue is DBNull) ? null : (Boolean?)objvalue; }
			// Although the default is true, andconditions can become null through the setter, so a
			// reader may get true, false or null.
			set { if (!value.HasValue) Row["andconditions"] = DBNull.Value; else Row["andconditions"] = (Boolean)value; }
		}

		public Boolean? disabled
		{
			get { object objvalue = Row["disabled"];
				return (objvalue is DBNull) ? null : (Boolean?)objvalue; }
			set { if (!value.HasValue) Row["disabled"] = DBNull.Value; else Row["disabled"] = (Boolean)value; }
		}

		public String notes
		{
			get { object objvalue = Row["notes"];
				return (objvalue is DBNull) ? "" : (String)objvalue; }
			set { if (value == null) Row["notes"] = DBNull.Value; else Row["notes"] = value; }
		}

		public Boolean? all_items
		{
			get { object objvalue = Row["all_items"];
				return (objvalue is DBNull) ? null : (Boolean?)objvalue; }
			set { if (!value.HasValue) Row["all_items"] = DBNull.Value; else Row["all_items"] = (Boolean)value; }
		}

		public Boolean? all_staff
		{
			get { object objvalue = Row["all_staff"];
				return (objvalue is DBNull) ? null : (Boolean?)objvalue; }
			set { if (!value.HasValue) Row["all_staff"] = DBNull.Value; else Row["all_staff"] = (Boolean)value; }
		}

		public Int64? tpc_appstatus_id
		{
			// tpc_appstatus_id gets no default here. It reads as null until it is set, unless the
			// base or the row's source put a value there.
			get { object objvalue = Row["tpc_appstatus_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["tpc_appstatus_id"] = DBNull.Value; else Row["tpc_appstatus_id"] = (Int64)value; }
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
