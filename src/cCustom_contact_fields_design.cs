/*
 * Describes one custom contact field's design as a record over cDBBaseRec's Row, with text columns
 * fieldname, displayname and notes, integer rowindex, colindex and options, a formlist_id link and
 * created and updated columns. Reading DBNull yields an empty string for the text properties and
 * null for the rest, and writing null stores DBNull.Value.
 */
using System.Data;

using System;

namespace ObvaNex
{

    public class cCustom_contact_fields_design : cDBBaseRec
    {
        public cCustom_contact_fields_design() { }
        public cCustom_contact_fields_design(long id) : base(id) { }
        public cCustom_contact_fields_design(DataRow Row) : base(Row) { }

        /// <summary>
        /// Calls the base first and then blanks the three text columns, so a new row holds "" in
        /// each rather than relying on the DBNull fallback in the getters.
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
            get { object z = Row["fieldname"]; if (z is DBNull) return ""; return (string)z; }
            set { if (value == null) Row["fieldname"] = DBNull.Value; else Row["fieldname"] = value; }
        }
        public string displayname
        {
            // displayname can't report DBNull to a caller: both DBNull and "" come back as an
            // empty string.
            get { object z = Row["displayname"]; if (z is DBNull) return ""; return (string)z; }
            set { if (value == null) Row["displayname"] = DBNull.Value; else Row["displayname"] = value; }
        }
        public Int32? rowindex
        {
            // Unboxes to Int32 exactly; if the rowindex column held a long, this would throw
            // rather than convert.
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
            // A null formlist_id is written as DBNull.Value and read back as null, so no link
            // stays distinct from an id of 0.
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
            // Int16 unboxing again: the options column must hold a boxed short, range -32768 to
            // 32767.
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
