/*
 * Exposes one row through typed properties over the inherited Row, created from nothing, an id or
 * an existing DataRow. After the base has run, PopulateRowDefaults sets priority to 2 and the
 * staff_ids, room_ids and notes text columns to "". DBNull reads as null, or "" for text, and null
 * writes DBNull, so a text column set to null reads back as "".
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cAppwait : cDBBaseRec
    {
        public cAppwait() { }
        public cAppwait(long id) : base(id) { }
        public cAppwait(DataRow Row) : base(Row) { }
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults ();
            // The DataRow indexer converts the int literal to the column's DataType. The priority
            // getter later unboxes to short?, which works only if the stored object is a short.
            this.Row["priority"] = 2;
			// staff_ids and room_ids are each kept as one string. This class never splits or
			// validates them, so any format is up to the code that writes them.
			this.Row["staff_ids"] = "";
			this.Row["room_ids"] = "";
			this.Row["notes"] = "";
        }
        public long? per_id {
			get { object obj = this.Row["per_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["per_id"] = DBNull.Value; else this.Row["per_id"] = value; }
		}
        public long? apptype_id {
			get { object obj = this.Row["apptype_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["apptype_id"] = DBNull.Value; else this.Row["apptype_id"] = value; }
		}
        public long? clinic_id {
			get { object obj = this.Row["clinic_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["clinic_id"] = DBNull.Value; else this.Row["clinic_id"] = value; }
		}
        /// <summary>
        /// duration here is int? with no default, so it reads null until set. This differs from the
        /// text duration column in cApptype.
        /// </summary>
        public int? duration {
			get { object obj = this.Row["duration"]; if(obj == DBNull.Value) return null; else return ((int?)obj); }
			set { if(value == null) this.Row["duration"] = DBNull.Value; else this.Row["duration"] = value; }
		}
        public short? priority {
			get { object obj = this.Row["priority"]; if(obj == DBNull.Value) return null; else return ((short?)obj); }
			set { if(value == null) this.Row["priority"] = DBNull.Value; else this.Row["priority"] = value; }
		}
        public string staff_ids {
			get { object obj = this.Row["staff_ids"]; if(obj == DBNull.Value) return ""; else return ((string)obj); }
			set { if(value == null) this.Row["staff_ids"] = DBNull.Value; else this.Row["staff_ids"] = value; }
		}
        public string room_ids {
			get { object obj = this.Row["room_ids"]; if(obj == DBNull.Value) return ""; else return ((string)obj); }
			set { if(value == null) this.Row["room_ids"] = DBNull.Value; else this.Row["room_ids"] = value; }
		}
        public string notes {
			get { object obj = this.Row["notes"]; if(obj == DBNull.Value) return ""; else return ((string)obj); }
			set { if(value == null) this.Row["notes"] = DBNull.Value; else this.Row["notes"] = value; }
		}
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
