/*
 * Exposes one row through typed nullable properties over the Row inherited from cDBBaseRec, in the
 * same pattern as the other record classes. The PopulateRowDefaults override sets name to "" and
 * the four flags to false after the base has run. Reads map DBNull to null, or to "" for name, and
 * writes map null back to DBNull.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cAppstatus : cDBBaseRec
    {
        public cAppstatus() { }
        public cAppstatus(long id) : base(id) { }
        public cAppstatus(DataRow Row) : base(Row) { }
        /// <summary>
        /// The base runs first, so these assignments win over any value it puts in the same
        /// columns. color and the audit columns get no default.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults ();
            this.Row["name"] = "";
			this.Row["sendmessage"] = false;
			this.Row["cancelled"] = false;
			this.Row["hidden"] = false;
			this.Row["deleted"] = false;
        }
        public string name {
			get { object obj = this.Row["name"]; if(obj == DBNull.Value) return ""; else return ((string)obj); }
			set { if(value == null) this.Row["name"] = DBNull.Value; else this.Row["name"] = value; }
		}
        /// <summary>
        /// color has no default, so it reads null until assigned. The getter unboxes to int?, so
        /// the stored object must be an Int32.
        /// </summary>
        public int? color {
			get { object obj = this.Row["color"]; if(obj == DBNull.Value) return null; else return ((int?)obj); }
			set { if(value == null) this.Row["color"] = DBNull.Value; else this.Row["color"] = value; }
		}
        public bool? sendmessage {
			get { object obj = this.Row["sendmessage"]; if(obj == DBNull.Value) return null; else return ((bool?)obj); }
			set { if(value == null) this.Row["sendmessage"] = DBNull.Value; else this.Row["sendmessage"] = value; }
		}
        public bool? cancelled {
			get { object obj = this.Row["cancelled"]; if(obj == DBNull.Value) return null; else return ((bool?)obj); }
			set { if(value == null) this.Row["cancelled"] = DBNull.Value; else this.Row["cancelled"] = value; }
		}
        public bool? hidden {
			get { object obj = this.Row["hidden"]; if(obj == DBNull.Value) return null; else return ((bool?)obj); }
			set { if(value == null) this.Row["hidden"] = DBNull.Value; else this.Row["hidden"] = value; }
		}
        /// <summary>
        /// deleted is a flag column that this class only stores. Setting it removes nothing from
        /// the table, and because the default is false, a fresh row reads false rather than null.
        /// </summary>
        public bool? deleted {
			get { object obj = this.Row["deleted"]; if(obj == DBNull.Value) return null; else return ((bool?)obj); }
			set { if(value == null) this.Row["deleted"] = DBNull.Value; else this.Row["deleted"] = value; }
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
