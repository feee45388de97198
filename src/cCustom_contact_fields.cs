/*
 * Wraps one row of custom contact field values, linked by a nullable per_id, as typed properties
 * over the Row that cDBBaseRec supplies. DBNull reads back as null and null is written as
 * DBNull.Value.
 */
using System.Data;

using System;

namespace ObvaNex
{

    public class cCustom_contact_fields : cDBBaseRec
    {
        public cCustom_contact_fields() { }
        public cCustom_contact_fields(long id) : base(id) { }
        public cCustom_contact_fields(DataRow Row) : base(Row) { }

        /// <summary>
        /// No defaults are added beyond the base, so per_id and the created and updated columns
        /// start as the base leaves them.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
        }

        public long? per_id
        {
            // Needs a boxed Int64 in the column; any other stored type makes the getter throw
            // InvalidCastException.
            get { object z = Row["per_id"]; if (z is DBNull) return null; return (long)z; }
            set { if (value == null) Row["per_id"] = DBNull.Value; else Row["per_id"] = value; }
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
        public DateTime? createdon
        {
            get { object z = Row["createdon"]; if (z is DBNull) return null; return (DateTime)z; }
            set { if (value == null) Row["createdon"] = DBNull.Value; else Row["createdon"] = value; }
        }
    }
}
