/*
 * Gives typed, nullable access to the name, color, inactive, deleted and audit columns of the
 * DataRow kept by cDBBaseRec. The constructors only forward to the base. PopulateRowDefaults
 * layers three defaults over the base's, so a new row has an empty name and both flags false.
 * Getters map DBNull to null or "", and setters map null to DBNull.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cPatstatus : cDBBaseRec
    {
        public cPatstatus() { }
        public cPatstatus(long id) :base(id) { }
        public cPatstatus(DataRow Row) : base(Row) { }

        /// <summary>
        /// The base defaults are applied first so these three assignments are the last word on
        /// their columns.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["name"] = "";
            // inactive and deleted are separate columns. A new row starts with both false, and
            // either can be changed without touching the other.
            Row["inactive"] = false;
            Row["deleted"] = false;
        }
        public string name { get { object val = Row["name"]; if (val is DBNull) { return ""; } return (string)val; } set { if (value == null) { Row["name"] = DBNull.Value; } else { Row["name"] = value; } } }
        /// <summary>
        /// color gets no default here. The stored object must be a boxed Int32 or DBNull, or the
        /// cast throws InvalidCastException.
        /// </summary>
        public int? color { get { object val = Row["color"]; if (val is DBNull) { return null; } return (int?)val; } set { if (value == null) { Row["color"] = DBNull.Value; } else { Row["color"] = value; } } }
        /// <summary>
        /// Reads null only when the column holds DBNull, such as after assigning null; a fresh row
        /// reads false.
        /// </summary>
        public bool? inactive { get { object val = Row["inactive"]; if (val is DBNull) { return null; } return (bool?)val; } set { if (value == null) { Row["inactive"] = DBNull.Value; } else { Row["inactive"] = value; } } }
        public bool? deleted { get { object val = Row["deleted"]; if (val is DBNull) { return null; } return (bool?)val; } set { if (value == null) { Row["deleted"] = DBNull.Value; } else { Row["deleted"] = value; } } }
        public long? updatedby_staff_id { get { object val = Row["updatedby_staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["updatedby_staff_id"] = DBNull.Value; } else { Row["updatedby_staff_id"] = value; } } }
        public DateTime? updatedon { get { object val = Row["updatedon"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["updatedon"] = DBNull.Value; } else { Row["updatedon"] = value; } } }
        public long? createdby_staff_id { get { object val = Row["createdby_staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["createdby_staff_id"] = DBNull.Value; } else { Row["createdby_staff_id"] = value; } } }
        public DateTime? createdon { get { object val = Row["createdon"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["createdon"] = DBNull.Value; } else { Row["createdon"] = value; } } }
    }
}
