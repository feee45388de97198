/*
 * Maps one row of custom field values tied to an inv_id onto nullable typed properties over the
 * Row from cDBBaseRec; DBNull reads as null and null writes DBNull.Value.
 */
using System.Data;

using System;

namespace ObvaNex
{

    public class cCustom_inv_fields : cDBBaseRec
    {
        public cCustom_inv_fields() { }
        public cCustom_inv_fields(long id) : base(id) { }
        public cCustom_inv_fields(DataRow Row) : base(Row) { }

        /// <summary>
        /// Adds nothing to the base defaults, so inv_id starts as the base leaves it on a new row.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
        }

        public long? inv_id
        {
            // The unboxing cast needs a boxed Int64; an inv_id column of another type throws
            // InvalidCastException here.
            get { object z = Row["inv_id"]; if (z is DBNull) return null; return (long)z; }
            set { if (value == null) Row["inv_id"] = DBNull.Value; else Row["inv_id"] = value; }
        }
        public long? updatedby_staff_id
        {
            get { object z = Row["updatedby_staff_id"]; if (z is DBNull) return null; return (long)z; }
            set { if (value == null) Row["updatedby_staff_id"] = DBNull.Value; else Row["updatedby_staff_id"] = value; }
        }
        public DateTime? updatedon
        {
            get { object z = Row["updatedon"]; if (z is DBNull) return null; return (DateTime)z; }
            set { if (value == null) Row["updatedon"] = DBNull.Value; else Row["updatedon"] = value; }
        }
        public long? createdby_staff_id
        {
            get { object z = Row["createdby_staff_id"]; if (z is DBNull) return null; return (long)z; }
            set { if (value == null) Row["createdby_staff_id"] = DBNull.Value; else Row["createdby_staff_id"] = value; }
        }
        /// <summary>
        /// createdon reads null when unset; this class never stamps it itself.
        /// </summary>
        public DateTime? createdon
        {
            get { object z = Row["createdon"]; if (z is DBNull) return null; return (DateTime)z; }
            set { if (value == null) Row["createdon"] = DBNull.Value; else Row["createdon"] = value; }
        }
    }
}
