/*
 * Wraps the row held by cDBBaseRec with typed properties for name, color, deleted and four audit
 * columns. The constructors forward to the base. PopulateRowDefaults sets name to "" and deleted
 * to false after the base defaults. Getters return null for DBNull (or "" for name), and setters
 * store DBNull for null.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cPatcat : cDBBaseRec
    {
        public cPatcat() { }
        public cPatcat(long id) :base(id) { }
        public cPatcat(DataRow Row) : base(Row) { }

        /// <summary>
        /// Only name and deleted get defaults here. color and the audit columns keep whatever the
        /// row holds after the base defaults.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["name"] = "";
            Row["deleted"] = false;
        }
        /// <summary>
        /// Assigning null stores DBNull, which then reads back as "", not null.
        /// </summary>
        public string name { get { object val = Row["name"]; if (val is DBNull) { return ""; } return (string)val; } set { if (value == null) { Row["name"] = DBNull.Value; } else { Row["name"] = value; } } }
        /// <summary>
        /// color has no default. Reading it needs a boxed Int32 or DBNull, because the exact-type
        /// cast rejects a long, short or any other numeric type.
        /// </summary>
        public int? color { get { object val = Row["color"]; if (val is DBNull) { return null; } return (int?)val; } set { if (value == null) { Row["color"] = DBNull.Value; } else { Row["color"] = value; } } }
        public bool? deleted { get { object val = Row["deleted"]; if (val is DBNull) { return null; } return (bool?)val; } set { if (value == null) { Row["deleted"] = DBNull.Value; } else { Row["deleted"] = value; } } }
        public long? updatedby_staff_id { get { object val = Row["updatedby_staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["updatedby_staff_id"] = DBNull.Value; } else { Row["updatedby_staff_id"] = value; } } }
        public DateTime? updatedon { get { object val = Row["updatedon"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["updatedon"] = DBNull.Value; } else { Row["updatedon"] = value; } } }
        public long? createdby_staff_id { get { object val = Row["createdby_staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["createdby_staff_id"] = DBNull.Value; } else { Row["createdby_staff_id"] = value; } } }
        public DateTime? createdon { get { object val = Row["createdon"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["createdon"] = DBNull.Value; } else { Row["createdon"] = value; } } }
    }
}
