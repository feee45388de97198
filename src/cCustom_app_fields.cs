/*
 * Maps one row of per-app custom field values onto nullable typed properties over the Row that
 * cDBBaseRec supplies; getters turn DBNull into null and setters turn null into DBNull.Value.
 */
using System.Data;

using System;

namespace ObvaNex
{

    public class cCustom_app_fields : cDBBaseRec
    {
        public cCustom_app_fields() { }
        public cCustom_app_fields(long id) : base(id) { }
        public cCustom_app_fields(DataRow Row) : base(Row) { }

        /// <summary>
        /// Adds no defaults beyond the base, so on a new row app_id and the created and updated
        /// columns stay as the base leaves them.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
        }

        public long? app_id
        {
            // Unboxes to Int64 exactly, so the app_id column must be typed as long or reading it
            // throws InvalidCastException.
            get { object z = Row["app_id"]; if (z is DBNull) return null; return (long)z; }
            set { if (value == null) Row["app_id"] = DBNull.Value; else Row["app_id"] = value; }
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
