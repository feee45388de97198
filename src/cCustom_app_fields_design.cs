/*
 * Holds the design of one custom app field as a DataRow-backed record: a field name, display name,
 * row and column indexes, a formlist_id link, notes and an options value, plus created and updated
 * staff ids and dates. String properties read DBNull as an empty string, while numeric and date
 * properties read it as null. Every setter stores DBNull.Value for null.
 */
using System.Data;

using System;

namespace ObvaNex
{

    public class cCustom_app_fields_design : cDBBaseRec
    {
        public cCustom_app_fields_design() { }
        public cCustom_app_fields_design(long id) : base(id) { }
        public cCustom_app_fields_design(DataRow Row) : base(Row) { }

        /// <summary>
        /// After the base defaults, the three text columns are set to empty strings, so a new
        /// design row starts with "" rather than DBNull in fieldname, displayname and notes.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["fieldname"] = "";
            Row["displayname"] = "";
            Row["notes"] = "";
        }

        public string fieldname
        {
            // A DBNull and an empty fieldname read the same here, so a check for a missing name
            // has to test for "" rather than null.
            get { object z = Row["fieldname"]; if (z is DBNull) return ""; return (string)z; }
            set { if (value == null) Row["fieldname"] = DBNull.Value; else Row["fieldname"] = value; }
        }
        public string displayname
        {
            get { object z = Row["displayname"]; if (z is DBNull) return ""; return (string)z; }
            set { if (value == null) Row["displayname"] = DBNull.Value; else Row["displayname"] = value; }
        }
        public Int32? rowindex
        {
            // rowindex and colindex unbox as Int32 while options unboxes as Int16; each column's
            // stored type must match exactly or the getter throws InvalidCastException.
            get { object z = Row["rowindex"]; if (z is DBNull) return null; return (Int32)z; }
            set { if (value == null) Row["rowindex"] = DBNull.Value; else Row["rowindex"] = value; }
        }
        public Int32? colindex
        {
            get { object z = Row["colindex"]; if (z is DBNull) return null; return (Int32)z; }
            set { if (value == null) Row["colindex"] = DBNull.Value; else Row["colindex"] = value; }
        }
        public long? formlist_id
        {
            // A null formlist_id is written to the row as DBNull.Value and read back as null,
            // which keeps it distinct from an id of 0.
            get { object z = Row["formlist_id"]; if (z is DBNull) return null; return (long)z; }
            set { if (value == null) Row["formlist_id"] = DBNull.Value; else Row["formlist_id"] = value; }
        }
        public string notes
        {
            get { object z = Row["notes"]; if (z is DBNull) return ""; return (string)z; }
            set { if (value == null) Row["notes"] = DBNull.Value; else Row["notes"] = value; }
        }
        public Int16? options
        {
            // options is read as Int16, so its values range from -32768 to 32767.
            get { object z = Row["options"]; if (z is DBNull) return null; return (Int16)z; }
            set { if (value == null) Row["options"] = DBNull.Value; else Row["options"] = value; }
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
