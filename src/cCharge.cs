/*
 * Wraps one DataRow as a typed record. Each property reads its own column, turning DBNull into
 * null, or into an empty string for text columns, and writes null back as DBNull.Value. The Row
 * and its lifecycle come from cDBBaseRec, and the three constructors only forward their argument
 * there. PopulateRowDefaults adds blank description and notes on top of whatever the base class
 * fills in, so those two text columns start non-null, while the id, amount and date columns get no
 * default from this class.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cCharge : cDBBaseRec
    {

        /// <summary>
        /// Each constructor forwards to the matching cDBBaseRec constructor and touches no column
        /// itself.
        /// </summary>
        public cCharge(){}

        public cCharge(long id) : base(id){}

        public cCharge(DataRow Row) : base(Row){}

        /// <summary>
        /// The base version runs first, so its defaults are in place before the two text columns
        /// are blanked. Each column name must exist in Row's table, or the DataRow indexer throws
        /// ArgumentException.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["description"] = "";
            Row["notes"] = "";
        }
         
        /// <summary>
        /// The getter unboxes to long?, so the column must hold a boxed Int64; a boxed Int32 here
        /// throws InvalidCastException instead of widening. Setting null stores DBNull.Value, and
        /// reading it back then yields null.
        /// </summary>
        public long? clinic_id
        {
            get { object Value = Row["clinic_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["clinic_id"] = DBNull.Value; else Row["clinic_id"] = value; }
        }
        public long? invto_per_id
        {
            get { object Value = Row["invto_per_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["invto_per_id"] = DBNull.Value; else Row["invto_per_id"] = value; }
        }
        public long? patient_per_id
        {
            get { object Value = Row["patient_per_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["patient_per_id"] = DBNull.Value; else Row["patient_per_id"] = value; }
        }
        public long? app_id
        {
            get { object Value = Row["app_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["app_id"] = DBNull.Value; else Row["app_id"] = value; }
        }
        /// <summary>
        /// DateTime values are stored and returned exactly as given, with no Kind or time-zone
        /// adjustment in this class.
        /// </summary>
        public DateTime? datetime
        {
            get { object Value = Row["datetime"]; if (!(Value is DBNull)) return (DateTime?)(Value); else return default (DateTime?);}
            set { if(value == null) Row["datetime"] = DBNull.Value; else Row["datetime"] = value; }
        }
        /// <summary>
        /// The range is Int16 only, from -32768 to 32767. The getter needs a boxed Int16 in the
        /// column, and assigning a short? that has a value stores the boxed short itself.
        /// </summary>
        public Int16? quantity
        {
            get { object Value = Row["quantity"]; if (!(Value is DBNull)) return (Int16?)(Value); else return default (Int16?);}
            set { if(value == null) Row["quantity"] = DBNull.Value; else Row["quantity"] = value; }
        }
        public long? item_id
        {
            get { object Value = Row["item_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["item_id"] = DBNull.Value; else Row["item_id"] = value; }
        }
        /// <summary>
        /// Unlike the nullable properties, this getter maps DBNull to an empty string, so a null
        /// round trip is lossy. For example, setting description = null leaves DBNull in the row,
        /// and description then reads back as an empty string, not null.
        /// </summary>
        public string description
        {
            get { object Value = Row["description"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["description"] = DBNull.Value; else Row["description"] = value; }
        }
        public Decimal? unitcost
        {
            get { object Value = Row["unitcost"]; if (!(Value is DBNull)) return (Decimal?)(Value); else return default (Decimal?);}
            set { if(value == null) Row["unitcost"] = DBNull.Value; else Row["unitcost"] = value; }
        }
        /// <summary>
        /// This is a double while the money columns are Decimal, so arithmetic mixing them needs an
        /// explicit conversion; decimal times double does not compile.
        /// </summary>
        public double? taxpercent
        {
            get { object Value = Row["taxpercent"]; if (!(Value is DBNull)) return (double?)(Value); else return default (double?);}
            set { if(value == null) Row["taxpercent"] = DBNull.Value; else Row["taxpercent"] = value; }
        }
        /// <summary>
        /// net, tax and total are independent columns. Nothing in this class derives one from the
        /// others.
        /// </summary>
        public Decimal? net
        {
            get { object Value = Row["net"]; if (!(Value is DBNull)) return (Decimal?)(Value); else return default (Decimal?);}
            set { if(value == null) Row["net"] = DBNull.Value; else Row["net"] = value; }
        }
        public Decimal? tax
        {
            get { object Value = Row["tax"]; if (!(Value is DBNull)) return (Decimal?)(Value); else return default (Decimal?);}
            set { if(value == null) Row["tax"] = DBNull.Value; else Row["tax"] = value; }
        }
        public Decimal? total
        {
            get { object Value = Row["total"]; if (!(Value is DBNull)) return (Decimal?)(Value); else return default (Decimal?);}
            set { if(value == null) Row["total"] = DBNull.Value; else Row["total"] = value; }
        }
        public string notes
        {
            get { object Value = Row["notes"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["notes"] = DBNull.Value; else Row["notes"] = value; }
        }
        public long? staff_id
        {
            get { object Value = Row["staff_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["staff_id"] = DBNull.Value; else Row["staff_id"] = value; }
        }
        public long? invline_id
        {
            get { object Value = Row["invline_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["invline_id"] = DBNull.Value; else Row["invline_id"] = value; }
        }
        /// <summary>
        /// The audit columns are plain read/write properties, and this class never stamps them
        /// itself.
        /// </summary>
        public long? updatedby_staff_id
        {
            get { object Value = Row["updatedby_staff_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["updatedby_staff_id"] = DBNull.Value; else Row["updatedby_staff_id"] = value; }
        }
        public DateTime? updatedon
        {
            get { object Value = Row["updatedon"]; if (!(Value is DBNull)) return (DateTime?)(Value); else return default (DateTime?);}
            set { if(value == null) Row["updatedon"] = DBNull.Value; else Row["updatedon"] = value; }
        }
        public long? createdby_staff_id
        {
            get { object Value = Row["createdby_staff_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["createdby_staff_id"] = DBNull.Value; else Row["createdby_staff_id"] = value; }
        }
        public DateTime? createdon
        {
            get { object Value = Row["createdon"]; if (!(Value is DBNull)) return (DateTime?)(Value); else return default (DateTime?);}
            set { if(value == null) Row["createdon"] = DBNull.Value; else Row["createdon"] = value; }
        }
    }
}
