/*
 * Wraps a single DataRow, the Row inherited from cDBBaseRec, in typed properties so callers read
 * and write its columns without handling DBNull. The three constructors pass nothing, a long id or
 * an existing DataRow to the base class. The PopulateRowDefaults override fills the text, flag and
 * status columns with empty strings, false or zero. Every property looks its column up by name. On
 * read it turns DBNull into null, or into an empty string for text columns. On write it turns null
 * into DBNull, so the row itself keeps the database form of a missing value.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cApp : cDBBaseRec
    {
        public cApp() { }
        public cApp(long id) : base(id) { }
        public cApp(DataRow Row) : base(Row) { }
        /// <summary>
        /// Calls base.PopulateRowDefaults first, so any column the base also fills is overwritten
        /// by the values below. Columns not listed, such as start, finish, x_type and every *_id
        /// and audit column, are left untouched here.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults ();
            this.Row["allday"] = false;
			this.Row["description"] = "";
			this.Row["x_recurrenceinfo"] = "";
			this.Row["x_reminderinfo"] = "";
			this.Row["autodescription"] = false;
			this.Row["patientname"] = "";
			this.Row["notes"] = "";
			this.Row["ignoreclashes"] = false;
			this.Row["invisible"] = false;
			this.Row["outlook_entry_id"] = "";
			this.Row["google_entry_id"] = "";
			// The DataRow indexer converts the int literal to the column's DataType on assignment.
			// The onlinestatus getter then unboxes to short?, which succeeds only when the stored
			// object really is a short.
			this.Row["onlinestatus"] = 0;
        }
        /// <summary>
        /// For nullable value columns, null and DBNull map to each other in both directions, so
        /// clearing and reading back gives null. The getter's cast is an unboxing conversion, so a
        /// column holding anything but a bool throws InvalidCastException rather than converting.
        /// </summary>
        public bool? allday {
			get { object obj = this.Row["allday"]; if(obj == DBNull.Value) return null; else return ((bool?)obj); }
			set { if(value == null) this.Row["allday"] = DBNull.Value; else this.Row["allday"] = value; }
		}
        /// <summary>
        /// start and finish get no default, so on a fresh row they read as null until assigned.
        /// </summary>
        public DateTime? start {
			get { object obj = this.Row["start"]; if(obj == DBNull.Value) return null; else return ((DateTime?)obj); }
			set { if(value == null) this.Row["start"] = DBNull.Value; else this.Row["start"] = value; }
		}
        public DateTime? finish {
			get { object obj = this.Row["finish"]; if(obj == DBNull.Value) return null; else return ((DateTime?)obj); }
			set { if(value == null) this.Row["finish"] = DBNull.Value; else this.Row["finish"] = value; }
		}
        /// <summary>
        /// Text columns do not round-trip null. Setting description = null stores DBNull, but the
        /// getter turns DBNull into "", so reading it straight back gives "". Through this property
        /// a stored empty string and a missing value look the same.
        /// </summary>
        public string description {
			get { object obj = this.Row["description"]; if(obj == DBNull.Value) return ""; else return ((string)obj); }
			set { if(value == null) this.Row["description"] = DBNull.Value; else this.Row["description"] = value; }
		}
        public string x_recurrenceinfo {
			get { object obj = this.Row["x_recurrenceinfo"]; if(obj == DBNull.Value) return ""; else return ((string)obj); }
			set { if(value == null) this.Row["x_recurrenceinfo"] = DBNull.Value; else this.Row["x_recurrenceinfo"] = value; }
		}
        public string x_reminderinfo {
			get { object obj = this.Row["x_reminderinfo"]; if(obj == DBNull.Value) return ""; else return ((string)obj); }
			set { if(value == null) this.Row["x_reminderinfo"] = DBNull.Value; else this.Row["x_reminderinfo"] = value; }
		}
        /// <summary>
        /// Unlike the flags and text columns, x_type has no default here, so it reads null until
        /// assigned.
        /// </summary>
        public int? x_type {
			get { object obj = this.Row["x_type"]; if(obj == DBNull.Value) return null; else return ((int?)obj); }
			set { if(value == null) this.Row["x_type"] = DBNull.Value; else this.Row["x_type"] = value; }
		}
        public bool? autodescription {
			get { object obj = this.Row["autodescription"]; if(obj == DBNull.Value) return null; else return ((bool?)obj); }
			set { if(value == null) this.Row["autodescription"] = DBNull.Value; else this.Row["autodescription"] = value; }
		}
        public string patientname {
			get { object obj = this.Row["patientname"]; if(obj == DBNull.Value) return ""; else return ((string)obj); }
			set { if(value == null) this.Row["patientname"] = DBNull.Value; else this.Row["patientname"] = value; }
		}
        /// <summary>
        /// The *_id properties from here to sess_id hold raw keys as long?, and no lookup or
        /// existence check is made on set. Reading them needs the column to hold an Int64, since
        /// the cast unboxes.
        /// </summary>
        public long? per_id {
			get { object obj = this.Row["per_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["per_id"] = DBNull.Value; else this.Row["per_id"] = value; }
		}
        public long? staff_id {
			get { object obj = this.Row["staff_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["staff_id"] = DBNull.Value; else this.Row["staff_id"] = value; }
		}
        public long? apptype_id {
			get { object obj = this.Row["apptype_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["apptype_id"] = DBNull.Value; else this.Row["apptype_id"] = value; }
		}
        public long? appstatus_id {
			get { object obj = this.Row["appstatus_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["appstatus_id"] = DBNull.Value; else this.Row["appstatus_id"] = value; }
		}
        public long? clinic_id {
			get { object obj = this.Row["clinic_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["clinic_id"] = DBNull.Value; else this.Row["clinic_id"] = value; }
		}
        public long? room_id {
			get { object obj = this.Row["room_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["room_id"] = DBNull.Value; else this.Row["room_id"] = value; }
		}
        public long? sess_id {
			get { object obj = this.Row["sess_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["sess_id"] = DBNull.Value; else this.Row["sess_id"] = value; }
		}
        public string notes {
			get { object obj = this.Row["notes"]; if(obj == DBNull.Value) return ""; else return ((string)obj); }
			set { if(value == null) this.Row["notes"] = DBNull.Value; else this.Row["notes"] = value; }
		}
        public bool? ignoreclashes {
			get { object obj = this.Row["ignoreclashes"]; if(obj == DBNull.Value) return null; else return ((bool?)obj); }
			set { if(value == null) this.Row["ignoreclashes"] = DBNull.Value; else this.Row["ignoreclashes"] = value; }
		}
        public DateTime? remindersent {
			get { object obj = this.Row["remindersent"]; if(obj == DBNull.Value) return null; else return ((DateTime?)obj); }
			set { if(value == null) this.Row["remindersent"] = DBNull.Value; else this.Row["remindersent"] = value; }
		}
        /// <summary>
        /// remindertype has no default and reads null until set, while onlinestatus, the other
        /// short? column, is defaulted to 0.
        /// </summary>
        public short? remindertype {
			get { object obj = this.Row["remindertype"]; if(obj == DBNull.Value) return null; else return ((short?)obj); }
			set { if(value == null) this.Row["remindertype"] = DBNull.Value; else this.Row["remindertype"] = value; }
		}
        public bool? invisible {
			get { object obj = this.Row["invisible"]; if(obj == DBNull.Value) return null; else return ((bool?)obj); }
			set { if(value == null) this.Row["invisible"] = DBNull.Value; else this.Row["invisible"] = value; }
		}
        public string outlook_entry_id {
			get { object obj = this.Row["outlook_entry_id"]; if(obj == DBNull.Value) return ""; else return ((string)obj); }
			set { if(value == null) this.Row["outlook_entry_id"] = DBNull.Value; else this.Row["outlook_entry_id"] = value; }
		}
        public string google_entry_id {
			get { object obj = this.Row["google_entry_id"]; if(obj == DBNull.Value) return ""; else return ((string)obj); }
			set { if(value == null) this.Row["google_entry_id"] = DBNull.Value; else this.Row["google_entry_id"] = value; }
		}
        public short? onlinestatus {
			get { object obj = this.Row["onlinestatus"]; if(obj == DBNull.Value) return null; else return ((short?)obj); }
			set { if(value == null) this.Row["onlinestatus"] = DBNull.Value; else this.Row["onlinestatus"] = value; }
		}
        /// <summary>
        /// The four audit properties below are plain read and write wrappers. Nothing in this class
        /// stamps them, so they change only when other code assigns them.
        /// </summary>
        public long? updatedby_staff_id {
			get { object obj = this.Row["updatedby_staff_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["updatedby_staff_id"] = DBNull.Value; else this.Row["updatedby_staff_id"] = value; }
		}
        public DateTime? updatedon {
			get { object obj = this.Row["updatedon"]; if(obj == DBNull.Value) return null; else return ((DateTime?)obj); }
			set { if(value == null) this.Row["updatedon"] = DBNull.Value; else this.Row["updatedon"] = value; }
		}
        public long? createdby_staff_id {
			get { object obj = this.Row["createdby_staff_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["createdby_staff_id"] = DBNull.Value; else this.Row["createdby_staff_id"] = value; }
		}
        public DateTime? createdon {
			get { object obj = this.Row["createdon"]; if(obj == DBNull.Value) return null; else return ((DateTime?)obj); }
			set { if(value == null) this.Row["createdon"] = DBNull.Value; else this.Row["createdon"] = value; }
		}
    }
}
