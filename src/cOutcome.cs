/*
 * Maps the name, deleted and audit columns of the row held by cDBBaseRec to typed properties. Each
 * getter converts DBNull to null or "", and each setter converts null to DBNull. Constructors pass
 * through to the base. PopulateRowDefaults adds empty-name and not-deleted defaults on top of the
 * base's.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cOutcome : cDBBaseRec
    {
        public cOutcome() { }
        public cOutcome(long id) :base(id) { }
        public cOutcome(DataRow Row) : base(Row) { }

        /// <summary>
        /// The base runs first so these two values end up in the row even if the base sets the same
        /// columns.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["name"] = "";
            Row["deleted"] = false;
        }
        /// <summary>
        /// Empty text and DBNull both read as "", so a caller cannot tell whether name was ever
        /// set.
        /// </summary>
        public string name { get { object val = Row["name"]; if (val is DBNull) { return ""; } return (string)val; } set { if (value == null) { Row["name"] = DBNull.Value; } else { Row["name"] = value; } } }
        /// <summary>
        /// The unboxing cast needs a boxed bool or DBNull; any other stored type throws.
        /// </summary>
        public bool? deleted { get { object val = Row["deleted"]; if (val is DBNull) { return null; } return (bool?)val; } set { if (value == null) { Row["deleted"] = DBNull.Value; } else { Row["deleted"] = value; } } }
        public long? updatedby_staff_id { get { object val = Row["updatedby_staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["updatedby_staff_id"] = DBNull.Value; } else { Row["updatedby_staff_id"] = value; } } }
        public DateTime? updatedon { get { object val = Row["updatedon"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["updatedon"] = DBNull.Value; } else { Row["updatedon"] = value; } } }
        public long? createdby_staff_id { get { object val = Row["createdby_staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["createdby_staff_id"] = DBNull.Value; } else { Row["createdby_staff_id"] = value; } } }
        public DateTime? createdon { get { object val = Row["createdon"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["createdon"] = DBNull.Value; } else { Row["createdon"] = value; } } }
    }
}
