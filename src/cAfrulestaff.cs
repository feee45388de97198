/*
 * Exposes a DataRow linking an afrule_id to a staff_id and a team_id, plus audit columns, as
 * nullable Int64 and DateTime properties. DBNull reads as null, and a null assignment writes
 * DBNull. No check here ties the two id columns together, so a row may carry either, both or
 * neither.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cAfrulestaff : cDBBaseRec
    {
		public cAfrulestaff() : base()
		{
		}

		public cAfrulestaff(Int64 id) : base(id)
		{
		}
		
		public cAfrulestaff(DataRow Row) : base(Row)
		{
		}

		/// <summary>
		/// No column default is added here, so staff_id and team_id read as null on a new row
		/// unless the base or the table fills them.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
		}
		
		public Int64? afrule_id
		{
			get { object objvalue = Row["afrule_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["afrule_id"] = DBNull.Value; else Row["afrule_id"] = (Int64)value; }
		}

		public Int64? staff_id
		{
			get { object objvalue = Row["staff_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["staff_id"] = DBNull.Value; else Row["staff_id"] = (Int64)value; }
		}

		public Int64? team_id
		{
			get { object objvalue = Row["team_id"];
				return (objvalue is DBNull) ? null : (Int64?)objvalue; }
			set { if (!value.HasValue) Row["team_id"] = DBNull.Value; else Row["team_id"] = (Int64)value; }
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
			// The audit columns, createdby_staff_id with createdon and updatedby_staff_id with
			// updatedon, are plain columns. Nothing in this class fills them, so they change only
			// through these setters or the row's source.
			get { object objvalue = Row["createdon"];
				return (objvalue is DBNull) ? null : (DateTime?)objvalue; }
			set { if (!value.HasValue) Row["createdon"] = DBNull.Value; else Row["createdon"] = (DateTime)value; }
		}
    }
}
