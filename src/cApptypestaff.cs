/*
 * Exposes one row of three key columns, apptype_id, team_id and staff_id, plus audit columns
 * through long? and DateTime? properties over the inherited Row. DBNull reads as null and null
 * writes DBNull. Nothing here requires either team_id or staff_id to be filled.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cApptypestaff : cDBBaseRec
    {
        public cApptypestaff() { }
        public cApptypestaff(long id) : base(id) { }
        public cApptypestaff(DataRow Row) : base(Row) { }
        /// <summary>
        /// Adds no defaults of its own, so every column stays as the base leaves it. On a fresh row
        /// each property therefore reads whatever the base put there, or null for DBNull.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults ();
        }
        public long? apptype_id {
			get { object obj = this.Row["apptype_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["apptype_id"] = DBNull.Value; else this.Row["apptype_id"] = value; }
		}
        /// <summary>
        /// team_id and staff_id are independent nullable keys. The class neither requires one of
        /// them nor stops both from being set at once.
        /// </summary>
        public long? team_id {
			get { object obj = this.Row["team_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["team_id"] = DBNull.Value; else this.Row["team_id"] = value; }
		}
        public long? staff_id {
			get { object obj = this.Row["staff_id"]; if(obj == DBNull.Value) return null; else return ((long?)obj); }
			set { if(value == null) this.Row["staff_id"] = DBNull.Value; else this.Row["staff_id"] = value; }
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
