/*
 * Holds custom field values keyed by three nullable long links, per_id, cas_id and sess_id, each
 * read from the Row provided by cDBBaseRec alongside created and updated staff ids and dates.
 * Getters map DBNull to null and setters map null to DBNull.Value, so an unset link is null on
 * both sides.
 */
using System.Data;

using System;

namespace ObvaNex
{

    public class cCustom_case_fields : cDBBaseRec
    {
        public cCustom_case_fields() { }
        public cCustom_case_fields(long id) : base(id) { }
        public cCustom_case_fields(DataRow Row) : base(Row) { }

        /// <summary>
        /// Adds no defaults of its own, so all three link columns begin as whatever the base leaves
        /// in a new row.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
        }

        public long? per_id
        {
            // Unboxing requires a boxed Int64; a link column of any other integer type would throw
            // here rather than convert.
            get { object z = Row["per_id"]; if (z is DBNull) return null; return (long)z; }
            set { if (value == null) Row["per_id"] = DBNull.Value; else Row["per_id"] = value; }
        }
        public long? cas_id
        {
            get { object z = Row["cas_id"]; if (z is DBNull) return null; return (long)z; }
            set { if (value == null) Row["cas_id"] = DBNull.Value; else Row["cas_id"] = value; }
        }
        public long? sess_id
        {
            // Setting sess_id to null stores DBNull.Value, which this getter turns back into null.
            get { object z = Row["sess_id"]; if (z is DBNull) return null; return (long)z; }
            set { if (value == null) Row["sess_id"] = DBNull.Value; else Row["sess_id"] = value; }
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
