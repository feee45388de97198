/*
 * Wraps one DataRow of credit line data as typed, nullable properties on top of cDBBaseRec, which
 * supplies the Row that every property reads and writes. Each getter turns DBNull into null, or
 * into an empty string for description, and otherwise unboxes the stored object to the property's
 * exact type. Each setter writes DBNull.Value for null. Net, tax and total are stored side by
 * side, and nothing in this class computes one from the others.
 */
using System.Data;

using System;

namespace ObvaNex
{

    public class cCreditline : cDBBaseRec
    {
        /// <summary>
        /// The three constructors take nothing, an id or an existing row and pass it straight to
        /// the base; they add no logic of their own.
        /// </summary>
        public cCreditline() { }
        public cCreditline(long id) : base(id) { }
        public cCreditline(DataRow Row) : base(Row) { }

        /// <summary>
        /// Runs the base defaults first, so the empty description set afterwards overrides any base
        /// value for that column and a new row starts with a non-null description.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["description"] = "";
        }

        public long? credit_id
        {
            // The unboxing cast needs the column to hold a boxed Int64 exactly; a column typed as
            // Int32 would make this getter throw InvalidCastException rather than convert.
            get { object z = Row["credit_id"]; if (z is DBNull) return null; return (long)z; }
            set { if (value == null) Row["credit_id"] = DBNull.Value; else Row["credit_id"] = value; }
        }
        public long? item_id
        {
            get { object z = Row["item_id"]; if (z is DBNull) return null; return (long)z; }
            set { if (value == null) Row["item_id"] = DBNull.Value; else Row["item_id"] = value; }
        }
        public Int16? linenum
        {
            // linenum and quantity unbox as Int16, so their columns must hold boxed shorts, range
            // -32768 to 32767; a boxed Int32 would throw.
            get { object z = Row["linenum"]; if (z is DBNull) return null; return (Int16)z; }
            set { if (value == null) Row["linenum"] = DBNull.Value; else Row["linenum"] = value; }
        }
        public string description
        {
            // A DBNull description reads back as an empty string, so after setting null the
            // property returns "" while the row holds DBNull; only the row itself tells the two
            // apart.
            get { object z = Row["description"]; if (z is DBNull) return ""; return (string)z; }
            set { if (value == null) Row["description"] = DBNull.Value; else Row["description"] = value; }
        }
        public Int16? quantity
        {
            get { object z = Row["quantity"]; if (z is DBNull) return null; return (Int16)z; }
            set { if (value == null) Row["quantity"] = DBNull.Value; else Row["quantity"] = value; }
        }
        public decimal? unitcost
        {
            get { object z = Row["unitcost"]; if (z is DBNull) return null; return (decimal)z; }
            set { if (value == null) Row["unitcost"] = DBNull.Value; else Row["unitcost"] = value; }
        }
        public Double? taxpercent
        {
            // Unboxes as Double, unlike the decimal money columns, so combining it with unitcost
            // or net needs an explicit cast, e.g. net.Value * (decimal)taxpercent.Value.
            get { object z = Row["taxpercent"]; if (z is DBNull) return null; return (Double)z; }
            set { if (value == null) Row["taxpercent"] = DBNull.Value; else Row["taxpercent"] = value; }
        }
        public decimal? net
        {
            get { object z = Row["net"]; if (z is DBNull) return null; return (decimal)z; }
            set { if (value == null) Row["net"] = DBNull.Value; else Row["net"] = value; }
        }
        public decimal? tax
        {
            get { object z = Row["tax"]; if (z is DBNull) return null; return (decimal)z; }
            set { if (value == null) Row["tax"] = DBNull.Value; else Row["tax"] = value; }
        }
        public decimal? total
        {
            get { object z = Row["total"]; if (z is DBNull) return null; return (decimal)z; }
            set { if (value == null) Row["total"] = DBNull.Value; else Row["total"] = value; }
        }
        public long? staff_id
        {
            get { object z = Row["staff_id"]; if (z is DBNull) return null; return (long)z; }
            set { if (value == null) Row["staff_id"] = DBNull.Value; else Row["staff_id"] = value; }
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
