/*
 * Exposes one row through typed properties over the inherited Row, with DBNull read as null, or ""
 * for text, and null written as DBNull. The constructors pass nothing, an id or an existing
 * DataRow to cDBBaseRec. After the base has run, PopulateRowDefaults sets name and duration to ""
 * and the bookableonline and deleted flags to false. The key columns item_id and apptypegrp_id,
 * color and the audit columns stay unset, so they read null on a fresh row.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cApptype : cDBBaseRec
    {
        public cApptype() { }
        public cApptype(long id) : base(id) { }
        public cApptype(DataRow Row) : base(Row) { }
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults ();
            this.Row["name"] = "";
			// duration is a text column here, defaulted to "", and nothing in this class parses
			// it. cAppwait by contrast stores its own duration as int?.
			this.Row["duration"] = "";
			this.Row["bookableonline"] = false;
			this.Row["deleted"] = false;
        }
        public string name {
			get { object obj = this.Row["name"]; if(obj == DBNull.Value) return ""; else return ((string)obj); }
			set { if(value == null) this.Row["name"] = DBNull.Value; else this.Row["name"] = value; }
		}
        /// <summary>
        /// color has no default, so it reads null until set, and the int? cast needs the stored
        /// value to be an Int32.
        /// </summary>
        public int? color {
			get { object obj = this.Row["color"]; if(obj == DBNull.Value) return null; else return ((int?)obj); }
			set { if(value == null) this.Row["color"] = DBNull.Value; else this.Row["color"] = value; }
		}
        public string duration {
			get { object obj = this.Row["duration"]; if(obj == DBNull.Value) return ""; else return ((string)obj); }
			set { if(value == null) this.Row["duration"] = DBNull.Value; else this.Row["duration"] = value; }
		}
        public bool? bookableonline {
			get { object obj = this.Row["bookableonline"]; if(obj == DBNull.Value) return null; else return ((bool?)obj); }
			set { if(value == null) this.Row["bookableonline"] = DBNull.Value; else this.Row["bookableonline"] = value; }
		}
        /// <summary>
        /// item_id and apptypegrp_id are raw long? keys with no default and no check on assignment.
        /// </summary>
        public long? item_id {
			get { object obj = this.Row["item_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["item_id"] = DBNull.Value; else this.Row["item_id"] = value; }
		}
        /// <summary>
        /// Defaulted to false, so a fresh row reads false. As a flag it changes nothing else in the
        /// row.
        /// </summary>
        public bool? deleted {
			get { object obj = this.Row["deleted"]; if(obj == DBNull.Value) return null; else return ((bool?)obj); }
			set { if(value == null) this.Row["deleted"] = DBNull.Value; else this.Row["deleted"] = value; }
		}
        public long? apptypegrp_id {
			get { object obj = this.Row["apptypegrp_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["apptypegrp_id"] = DBNull.Value; else this.Row["apptypegrp_id"] = value; }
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
