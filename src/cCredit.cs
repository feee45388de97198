/*
 * Provides a typed record over one row carrying a creditnum, a datetime, per, staff, clinic and
 * room ids, three Decimal totals, address and notes text and a printed flag. As in the other
 * records, DBNull reads as null, or as an empty string for text, and null assignments store
 * DBNull.Value. The defaults blank address and notes and set printed to false, on top of the base
 * class's own defaults. The number, ids and totals get no default here.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cCredit : cDBBaseRec
    {

        /// <summary>
        /// The constructors delegate to cDBBaseRec without adding behaviour.
        /// </summary>
        public cCredit(){}

        public cCredit(long id) : base(id){}

        public cCredit(DataRow Row) : base(Row){}

        /// <summary>
        /// The base defaults run first, so these three assignments overwrite any base value in the
        /// same columns.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["address"] = "";
            Row["notes"] = "";
            Row["printed"] = false;
        }
         
        /// <summary>
        /// creditnum is Int32, unlike the Int64 id columns. The getter needs a boxed Int32 in the
        /// row, and a boxed long there throws InvalidCastException.
        /// </summary>
        public int? creditnum
        {
            get { object Value = Row["creditnum"]; if (!(Value is DBNull)) return (int?)(Value); else return default (int?);}
            set { if(value == null) Row["creditnum"] = DBNull.Value; else Row["creditnum"] = value; }
        }
        /// <summary>
        /// The value is stored and returned without any time-zone or Kind conversion.
        /// </summary>
        public DateTime? datetime
        {
            get { object Value = Row["datetime"]; if (!(Value is DBNull)) return (DateTime?)(Value); else return default (DateTime?);}
            set { if(value == null) Row["datetime"] = DBNull.Value; else Row["datetime"] = value; }
        }
        public long? per_id
        {
            get { object Value = Row["per_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["per_id"] = DBNull.Value; else Row["per_id"] = value; }
        }
        public long? staff_id
        {
            get { object Value = Row["staff_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["staff_id"] = DBNull.Value; else Row["staff_id"] = value; }
        }
        public long? clinic_id
        {
            get { object Value = Row["clinic_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["clinic_id"] = DBNull.Value; else Row["clinic_id"] = value; }
        }
        public long? room_id
        {
            get { object Value = Row["room_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["room_id"] = DBNull.Value; else Row["room_id"] = value; }
        }
        /// <summary>
        /// nettotal, taxtotal and total are separate Decimal columns. This class does not compute
        /// any of them from the others.
        /// </summary>
        public Decimal? nettotal
        {
            get { object Value = Row["nettotal"]; if (!(Value is DBNull)) return (Decimal?)(Value); else return default (Decimal?);}
            set { if(value == null) Row["nettotal"] = DBNull.Value; else Row["nettotal"] = value; }
        }
        public Decimal? taxtotal
        {
            get { object Value = Row["taxtotal"]; if (!(Value is DBNull)) return (Decimal?)(Value); else return default (Decimal?);}
            set { if(value == null) Row["taxtotal"] = DBNull.Value; else Row["taxtotal"] = value; }
        }
        public Decimal? total
        {
            get { object Value = Row["total"]; if (!(Value is DBNull)) return (Decimal?)(Value); else return default (Decimal?);}
            set { if(value == null) Row["total"] = DBNull.Value; else Row["total"] = value; }
        }
        /// <summary>
        /// Reads never return null: a DBNull address comes back as an empty string, so null and
        /// blank cannot be told apart through this property.
        /// </summary>
        public string address
        {
            get { object Value = Row["address"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["address"] = DBNull.Value; else Row["address"] = value; }
        }
        public string notes
        {
            get { object Value = Row["notes"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["notes"] = DBNull.Value; else Row["notes"] = value; }
        }
        /// <summary>
        /// printed defaults to false, so on a new record it reads false rather than null until it
        /// is assigned.
        /// </summary>
        public bool? printed
        {
            get { object Value = Row["printed"]; if (!(Value is DBNull)) return (bool?)(Value); else return default (bool?);}
            set { if(value == null) Row["printed"] = DBNull.Value; else Row["printed"] = value; }
        }
        /// <summary>
        /// The audit columns are plain nullable properties, and nothing here stamps them on change.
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
