/*
 * Wraps one invoice record held in the base class's Row and exposes each column as a typed
 * property that reads and writes the row directly, with no cached copy. Value-type getters turn
 * DBNull into null and otherwise unbox to the exact nullable type. String getters turn DBNull into
 * an empty string. Setters do the reverse and store DBNull for null. PopulateRowDefaults fills the
 * text columns with empty strings and printed with false, and leaves the id, date and money
 * columns as the base class leaves them.
 */
using System;
using System.Data;

namespace ObvaNex
{
    /// <summary>
    /// Holds no fields of its own. Every property below is a view over a column of Row, so
    /// properties never disagree with the row, and edits land in the row at once.
    /// </summary>
    public class cInv : cDBBaseRec
    {
        /// <summary>
        /// Each constructor only forwards to the base constructor of the same shape; what an id or
        /// a row argument leads to is decided there.
        /// </summary>
        public cInv() { }
        public cInv(long id) : base(id) { }
        public cInv(DataRow Row) : base(Row) { }

        /// <summary>
        /// Calls the base first, so these assignments come after, and win over, anything the base
        /// writes to the same columns. Afterwards a new invoice reads customerref, address and
        /// notes as empty strings and printed as false instead of null.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["customerref"] = "";
            Row["address"] = "";
            Row["notes"] = "";
            Row["printed"] = false;
        }

        /// <summary>
        /// This is an Int32, unlike the Int64 id columns below, so the column must store a 32-bit
        /// integer.
        /// </summary>
        public Int32? invoicenum
        {
            get
            {
                // Every getter here needs the column to hold DBNull or a boxed value of exactly
                // the target type. Unboxing a boxed Int64 through (Int32?) throws
                // InvalidCastException rather than converting, so the column type and the property
                // type must match.
                object Value = Row["invoicenum"];
                return Value is DBNull ? (Int32?)null : (Int32?)Value;
            }
            set
            {
                // A non-null Int32? boxes as a plain Int32, which is what the getter unboxes, so
                // setting then getting returns the same number. Null is written as DBNull, which
                // the getter's DBNull test catches.
                if (value.HasValue) Row["invoicenum"] = value;
                    else Row["invoicenum"] = DBNull.Value;
            }
        }

        public DateTime? datetime
        {
            get
            {
                object Value = Row["datetime"];
                return Value is DBNull ? (DateTime?)null : (DateTime?)Value;
            }
            set
            {
                if (value.HasValue) Row["datetime"] = value;
                    else Row["datetime"] = DBNull.Value;
            }
        }

        public DateTime? duedate
        {
            get
            {
                object Value = Row["duedate"];
                return Value is DBNull ? (DateTime?)null : (DateTime?)Value;
            }
            set
            {
                if (value.HasValue) Row["duedate"] = value;
                    else Row["duedate"] = DBNull.Value;
            }
        }

        /// <summary>
        /// The id columns are Int64 and use the same DBNull-to-null mapping; no referenced record
        /// is looked up through them here.
        /// </summary>
        public Int64? per_id
        {
            get
            {
                object Value = Row["per_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["per_id"] = value;
                    else Row["per_id"] = DBNull.Value;
            }
        }

        public Int64? patient_per_id
        {
            get
            {
                object Value = Row["patient_per_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["patient_per_id"] = value;
                    else Row["patient_per_id"] = DBNull.Value;
            }
        }

        public Int64? staff_id
        {
            get
            {
                object Value = Row["staff_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["staff_id"] = value;
                    else Row["staff_id"] = DBNull.Value;
            }
        }

        public Int64? app_id
        {
            get
            {
                object Value = Row["app_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["app_id"] = value;
                    else Row["app_id"] = DBNull.Value;
            }
        }

        public Int64? apptype_id
        {
            get
            {
                object Value = Row["apptype_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["apptype_id"] = value;
                    else Row["apptype_id"] = DBNull.Value;
            }
        }

        public Int64? clinic_id
        {
            get
            {
                object Value = Row["clinic_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["clinic_id"] = value;
                    else Row["clinic_id"] = DBNull.Value;
            }
        }

        public Int64? room_id
        {
            get
            {
                object Value = Row["room_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["room_id"] = value;
                    else Row["room_id"] = DBNull.Value;
            }
        }

        /// <summary>
        /// The percentage is a Double and the amount below is a Decimal; this class stores both
        /// independently and computes neither from the other.
        /// </summary>
        public Double? discpercent
        {
            get
            {
                object Value = Row["discpercent"];
                return Value is DBNull ? (Double?)null : (Double?)Value;
            }
            set
            {
                if (value.HasValue) Row["discpercent"] = value;
                    else Row["discpercent"] = DBNull.Value;
            }
        }

        public Decimal? discamount
        {
            get
            {
                object Value = Row["discamount"];
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                if (value.HasValue) Row["discamount"] = value;
                    else Row["discamount"] = DBNull.Value;
            }
        }

        /// <summary>
        /// nettotal, taxtotal and total are stored as given; nothing in this class adds net and tax
        /// or checks that total matches them.
        /// </summary>
        public Decimal? nettotal
        {
            get
            {
                object Value = Row["nettotal"];
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                if (value.HasValue) Row["nettotal"] = value;
                    else Row["nettotal"] = DBNull.Value;
            }
        }

        public Decimal? taxtotal
        {
            get
            {
                object Value = Row["taxtotal"];
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                if (value.HasValue) Row["taxtotal"] = value;
                    else Row["taxtotal"] = DBNull.Value;
            }
        }

        public Decimal? total
        {
            get
            {
                object Value = Row["total"];
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                if (value.HasValue) Row["total"] = value;
                    else Row["total"] = DBNull.Value;
            }
        }

        public string customerref
        {
            get
            {
                object Value = Row["customerref"];
                // DBNull reads back as an empty string, so callers cannot tell a null column from
                // an empty one. For example, setting customerref to null stores DBNull, and the
                // next read returns "".
                return Value is DBNull ? "" : (string)Value;
            }
            set
            {
                if (value != null) Row["customerref"] = value;
                    else Row["customerref"] = DBNull.Value;
            }
        }

        public string address
        {
            get
            {
                object Value = Row["address"];
                return Value is DBNull ? "" : (string)Value;
            }
            set
            {
                if (value != null) Row["address"] = value;
                    else Row["address"] = DBNull.Value;
            }
        }

        public string notes
        {
            get
            {
                object Value = Row["notes"];
                return Value is DBNull ? "" : (string)Value;
            }
            set
            {
                if (value != null) Row["notes"] = value;
                    else Row["notes"] = DBNull.Value;
            }
        }

        public Boolean? printed
        {
            get
            {
                object Value = Row["printed"];
                // Reads null only when the column is DBNull; a record started through
                // PopulateRowDefaults reads false until it is changed.
                return Value is DBNull ? (Boolean?)null : (Boolean?)Value;
            }
            set
            {
                if (value.HasValue) Row["printed"] = value;
                    else Row["printed"] = DBNull.Value;
            }
        }

        /// <summary>
        /// The audit columns below are plain stored values; nothing in this class fills them in on
        /// create or update.
        /// </summary>
        public Int64? updatedby_staff_id
        {
            get
            {
                object Value = Row["updatedby_staff_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["updatedby_staff_id"] = value;
                    else Row["updatedby_staff_id"] = DBNull.Value;
            }
        }

        public DateTime? updatedon
        {
            get
            {
                object Value = Row["updatedon"];
                return Value is DBNull ? (DateTime?)null : (DateTime?)Value;
            }
            set
            {
                if (value.HasValue) Row["updatedon"] = value;
                    else Row["updatedon"] = DBNull.Value;
            }
        }

        public Int64? createdby_staff_id
        {
            get
            {
                object Value = Row["createdby_staff_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["createdby_staff_id"] = value;
                    else Row["createdby_staff_id"] = DBNull.Value;
            }
        }

        public DateTime? createdon
        {
            get
            {
                object Value = Row["createdon"];
                return Value is DBNull ? (DateTime?)null : (DateTime?)Value;
            }
            set
            {
                if (value.HasValue) Row["createdon"] = value;
                    else Row["createdon"] = DBNull.Value;
            }
        }

    }
}
