/*
 * Wraps the DataRow inherited from cDBBaseRec with typed properties for msg_id, staff_id, a read
 * flag and four audit columns. The constructors only forward to the base, and PopulateRowDefaults
 * adds a single default after the base's. Getters turn DBNull into null, and setters turn null
 * into DBNull, so each property is tri-state.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cMsgreceipt : cDBBaseRec
    {
        public cMsgreceipt() { }
        public cMsgreceipt(long id) :base(id) { }
        public cMsgreceipt(DataRow Row) : base(Row) { }

        /// <summary>
        /// The base defaults are applied first, then read is forced to false. msg_id and staff_id
        /// get no default here.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["read"] = false;
        }
        /// <summary>
        /// Reading requires a boxed long or DBNull in the column. Any other numeric type makes the
        /// unboxing cast throw InvalidCastException.
        /// </summary>
        public long? msg_id { get { object val = Row["msg_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["msg_id"] = DBNull.Value; } else { Row["msg_id"] = value; } } }
        public long? staff_id { get { object val = Row["staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["staff_id"] = DBNull.Value; } else { Row["staff_id"] = value; } } }
        /// <summary>
        /// A new row reads false. null appears only when the column holds DBNull, for example after
        /// assigning null.
        /// </summary>
        public bool? read { get { object val = Row["read"]; if (val is DBNull) { return null; } return (bool?)val; } set { if (value == null) { Row["read"] = DBNull.Value; } else { Row["read"] = value; } } }
        public long? updatedby_staff_id { get { object val = Row["updatedby_staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["updatedby_staff_id"] = DBNull.Value; } else { Row["updatedby_staff_id"] = value; } } }
        public DateTime? updatedon { get { object val = Row["updatedon"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["updatedon"] = DBNull.Value; } else { Row["updatedon"] = value; } } }
        public long? createdby_staff_id { get { object val = Row["createdby_staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["createdby_staff_id"] = DBNull.Value; } else { Row["createdby_staff_id"] = value; } } }
        public DateTime? createdon { get { object val = Row["createdon"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["createdon"] = DBNull.Value; } else { Row["createdon"] = value; } } }
    }
}
