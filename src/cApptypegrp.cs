/*
 * Exposes one row with a name and audit columns through typed properties over the inherited Row.
 * After the base has run, PopulateRowDefaults gives name an empty string. DBNull reads as "" for
 * name and as null for the others.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cApptypegrp : cDBBaseRec
    {
        public cApptypegrp() { }
        public cApptypegrp(long id) : base(id) { }
        public cApptypegrp(DataRow Row) : base(Row) { }
        /// <summary>
        /// Only name is defaulted, so the four audit columns keep whatever the base leaves in them.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults ();
            this.Row["name"] = "";
        }
        public string name {
			get { object obj = this.Row["name"]; if(obj == DBNull.Value) return ""; else return ((string)obj); }
			set { if(value == null) this.Row["name"] = DBNull.Value; else this.Row["name"] = value; }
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
