/*
 * Exposes a DataRow holding an afrule_id, an item_id, an itemcat_id and audit columns as nullable
 * Int64 and DateTime properties. DBNull reads as null, and a null assignment writes DBNull.
 * Nothing here requires item_id or itemcat_id to be set, or stops both from being set.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cAfruleitem : cDBBaseRec
    {
		public cAfruleitem() : base()
		{
		}

		public cAfruleitem(Int64 id) : base(id)
		{
		}
		
		public cAfruleitem(DataRow Row) : base(Row)
		{
		}

		/// <summary>
		/// The override adds no defaults and only runs the base hook, so each column keeps whatever
		/// the base or the table supplies.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
		}
		
		public Int64? afrule_id
		{
			// Each Int64 getter unboxes directly, so the column must store Int64. A 7 held in an
			// Int32 column would throw InvalidCastException instead of reading as 7.
			get { object objvalue = Row["afrule_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["afrule_id"] = DBNull.Value; else Row["afrule_id"] = (Int64)value; }
		}

		public Int64? item_id
		{
			get { object objvalue = Row["item_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["item_id"] = DBNull.Value; else Row["item_id"] = (Int64)value; }
		}

		public Int64? itemcat_id
		{
			get { object objvalue = Row["itemcat_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["itemcat_id"] = DBNull.Value; else Row["itemcat_id"] = (Int64)value; }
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
