/*
 * Exposes a DataRow that ties an amount and an allocdatetime to per_id and to pay_id, inv_id,
 * refund_id and credit_id, as nullable typed properties. Every key is Int64?, so any of them may
 * stay null, and the class enforces no combination of them. Getters map DBNull to null and setters
 * write DBNull for null. PopulateRowDefaults adds nothing beyond the base.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cAlloc : cDBBaseRec
    {
		public cAlloc() : base()
		{
		}

		public cAlloc(Int64 id) : base(id)
		{
		}
		
		public cAlloc(DataRow Row) : base(Row)
		{
		}

		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
		}
		
		/// <summary>
		/// Each id getter unboxes straight to Int64?, so the column must hold Int64. Assigning 42
		/// stores Int64 42, which reads back as 42.
		/// </summary>
		public Int64? per_id
		{
			get { object objvalue = Row["per_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["per_id"] = DBNull.Value; else Row["per_id"] = (Int64)value; }
		}

		public Int64? pay_id
		{
			get { object objvalue = Row["pay_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["pay_id"] = DBNull.Value; else Row["pay_id"] = (Int64)value; }
		}

		public Int64? inv_id
		{
			get { object objvalue = Row["inv_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["inv_id"] = DBNull.Value; else Row["inv_id"] = (Int64)value; }
		}

		public Int64? refund_id
		{
			get { object objvalue = Row["refund_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["refund_id"] = DBNull.Value; else Row["refund_id"] = (Int64)value; }
		}

		public Int64? credit_id
		{
			get { object objvalue = Row["credit_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["credit_id"] = DBNull.Value; else Row["credit_id"] = (Int64)value; }
		}

		public DateTime? allocdatetime
		{
			get { object objvalue = Row["allocdatetime"];
				return (objvalue is DBNull) ? null : (DateTime?)objvalue; }
			// allocdatetime is written exactly as passed; this class neither defaults it nor sets
			// it to the current time.
			set { if (!value.HasValue) Row["allocdatetime"] = DBNull.Value; else Row["allocdatetime"] = (DateTime)value; }
		}

		public Decimal? amount
		{
			// amount stays Decimal from end to end, so 12.50 reads back as 12.50 with no
			// floating-point rounding. A null amount is stored as DBNull, not as 0.
			get { object objvalue = Row["amount"];
				return (objvalue is DBNull) ? null : (Decimal?)objvalue; }
			set { if (!value.HasValue) Row["amount"] = DBNull.Value; else Row["amount"] = (Decimal)value; }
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
