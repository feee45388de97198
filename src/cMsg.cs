/*
 * Gives typed, nullable access to the columns of one DataRow that the cDBBaseRec base holds as
 * Row. Each constructor passes its argument to the matching base constructor. The
 * PopulateRowDefaults override adds empty-text and false defaults on top of the base's own. Every
 * property reads its column by name and maps DBNull to null, or to "" for text columns. Every
 * setter maps null back to DBNull.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cMsg : cDBBaseRec
    {
        /// <summary>
        /// The parameterless form sets nothing itself and relies entirely on the base's
        /// parameterless constructor.
        /// </summary>
        public cMsg() { }
        public cMsg(long id) :base(id) { }
        public cMsg(DataRow Row) : base(Row) { }

        /// <summary>
        /// Base defaults run first, so these assignments take precedence on any column the base
        /// also sets. datetime, the staff ids, receipt_msg_id, reminder and the audit columns are
        /// not touched here and keep whatever the row already holds.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            // recipients and notes start as empty text rather than DBNull, so a new row reads back
            // "" from their getters either way.
            Row["recipients"] = "";
            Row["notes"] = "";
            // Every flag starts false, so a new row reads false, not null, from these bool?
            // getters.
            Row["read"] = false;
            Row["isreceipt"] = false;
            Row["isurgent"] = false;
            Row["deleted"] = false;
        }
        /// <summary>
        /// The getter unboxes with an exact-type cast, so the column must hold a DateTime or
        /// DBNull; any other stored type throws InvalidCastException. The setter stores DBNull for
        /// null and the boxed DateTime otherwise.
        /// </summary>
        public DateTime? datetime { get { object val = Row["datetime"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["datetime"] = DBNull.Value; } else { Row["datetime"] = value; } } }
        public long? from_staff_id { get { object val = Row["from_staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["from_staff_id"] = DBNull.Value; } else { Row["from_staff_id"] = value; } } }
        public long? to_staff_id { get { object val = Row["to_staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["to_staff_id"] = DBNull.Value; } else { Row["to_staff_id"] = value; } } }
        /// <summary>
        /// The round trip loses the difference between null and empty. Setting null stores DBNull,
        /// but reading DBNull returns "", so callers see "" in both cases.
        /// </summary>
        public string recipients { get { object val = Row["recipients"]; if (val is DBNull) { return ""; } return (string)val; } set { if (value == null) { Row["recipients"] = DBNull.Value; } else { Row["recipients"] = value; } } }
        public string notes { get { object val = Row["notes"]; if (val is DBNull) { return ""; } return (string)val; } set { if (value == null) { Row["notes"] = DBNull.Value; } else { Row["notes"] = value; } } }
        public bool? read { get { object val = Row["read"]; if (val is DBNull) { return null; } return (bool?)val; } set { if (value == null) { Row["read"] = DBNull.Value; } else { Row["read"] = value; } } }
        /// <summary>
        /// The stored object must be a boxed long. A boxed int, for example, makes the (long?) cast
        /// throw rather than convert.
        /// </summary>
        public long? receipt_msg_id { get { object val = Row["receipt_msg_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["receipt_msg_id"] = DBNull.Value; } else { Row["receipt_msg_id"] = value; } } }
        public DateTime? reminder { get { object val = Row["reminder"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["reminder"] = DBNull.Value; } else { Row["reminder"] = value; } } }
        public bool? isreceipt { get { object val = Row["isreceipt"]; if (val is DBNull) { return null; } return (bool?)val; } set { if (value == null) { Row["isreceipt"] = DBNull.Value; } else { Row["isreceipt"] = value; } } }
        public bool? isurgent { get { object val = Row["isurgent"]; if (val is DBNull) { return null; } return (bool?)val; } set { if (value == null) { Row["isurgent"] = DBNull.Value; } else { Row["isurgent"] = value; } } }
        public bool? deleted { get { object val = Row["deleted"]; if (val is DBNull) { return null; } return (bool?)val; } set { if (value == null) { Row["deleted"] = DBNull.Value; } else { Row["deleted"] = value; } } }
        /// <summary>
        /// Nothing in this class fills the four audit columns. They hold only what callers or other
        /// code assign.
        /// </summary>
        public long? updatedby_staff_id { get { object val = Row["updatedby_staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["updatedby_staff_id"] = DBNull.Value; } else { Row["updatedby_staff_id"] = value; } } }
        public DateTime? updatedon { get { object val = Row["updatedon"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["updatedon"] = DBNull.Value; } else { Row["updatedon"] = value; } } }
        public long? createdby_staff_id { get { object val = Row["createdby_staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["createdby_staff_id"] = DBNull.Value; } else { Row["createdby_staff_id"] = value; } } }
        public DateTime? createdon { get { object val = Row["createdon"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["createdon"] = DBNull.Value; } else { Row["createdon"] = value; } } }
    }
}
