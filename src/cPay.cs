/*
 * Exposes the paynum, datetime, per_id, paymethod_id, clinic_id, reference, amount and audit
 * columns of the row held by cDBBaseRec as nullable typed properties. The constructors forward to
 * the base. PopulateRowDefaults adds a single default, an empty reference, after the base's.
 * Getters return null (or "" for reference) on DBNull, and setters write DBNull for null.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cPay : cDBBaseRec
    {
        public cPay() { }
        public cPay(long id) :base(id) { }
        public cPay(DataRow Row) : base(Row) { }

        /// <summary>
        /// Only reference is defaulted. Every numeric, id and date column is left as the base and
        /// the row provide it, so getters may return null on a new row.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["reference"] = "";
        }
        /// <summary>
        /// paynum must be stored as a boxed Int32. A long or decimal in that column makes the
        /// exact-type cast throw.
        /// </summary>
        public int? paynum { get { object val = Row["paynum"]; if (val is DBNull) { return null; } return (int?)val; } set { if (value == null) { Row["paynum"] = DBNull.Value; } else { Row["paynum"] = value; } } }
        public DateTime? datetime { get { object val = Row["datetime"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["datetime"] = DBNull.Value; } else { Row["datetime"] = value; } } }
        /// <summary>
        /// per_id, paymethod_id and clinic_id all follow the same rule: a boxed long or DBNull,
        /// with null written back as DBNull.
        /// </summary>
        public long? per_id { get { object val = Row["per_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["per_id"] = DBNull.Value; } else { Row["per_id"] = value; } } }
        public long? paymethod_id { get { object val = Row["paymethod_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["paymethod_id"] = DBNull.Value; } else { Row["paymethod_id"] = value; } } }
        public long? clinic_id { get { object val = Row["clinic_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["clinic_id"] = DBNull.Value; } else { Row["clinic_id"] = value; } } }
        /// <summary>
        /// Empty text and DBNull both read as "", so assigning null and reading back gives "".
        /// </summary>
        public string reference { get { object val = Row["reference"]; if (val is DBNull) { return ""; } return (string)val; } set { if (value == null) { Row["reference"] = DBNull.Value; } else { Row["reference"] = value; } } }
        /// <summary>
        /// The unboxing cast accepts only a boxed decimal or DBNull. A double stored in the column,
        /// for example, throws rather than converts. The setter boxes the decimal unchanged.
        /// </summary>
        public decimal? amount { get { object val = Row["amount"]; if (val is DBNull) { return null; } return (decimal?)val; } set { if (value == null) { Row["amount"] = DBNull.Value; } else { Row["amount"] = value; } } }
        public long? updatedby_staff_id { get { object val = Row["updatedby_staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["updatedby_staff_id"] = DBNull.Value; } else { Row["updatedby_staff_id"] = value; } } }
        public DateTime? updatedon { get { object val = Row["updatedon"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["updatedon"] = DBNull.Value; } else { Row["updatedon"] = value; } } }
        public long? createdby_staff_id { get { object val = Row["createdby_staff_id"]; if (val is DBNull) { return null; } return (long?)val; } set { if (value == null) { Row["createdby_staff_id"] = DBNull.Value; } else { Row["createdby_staff_id"] = value; } } }
        public DateTime? createdon { get { object val = Row["createdon"]; if (val is DBNull) { return null; } return (DateTime?)val; } set { if (value == null) { Row["createdon"] = DBNull.Value; } else { Row["createdon"] = value; } } }
    }
}
