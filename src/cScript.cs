/*
 * Wraps one data row of three text columns, classname, eventname and scriptsource, plus four audit
 * columns, with a typed property for each column over the inherited Row. Instances come from
 * cDBBaseRec empty, by id or from a DataRow, and PopulateRowDefaults then presets the three text
 * columns to empty strings. Text getters return "" for DBNull and text setters store DBNull for
 * null. The audit properties map DBNull to and from null.
 */
using System;
using System.Data;
using PSDBLib;

namespace ObvaNex
{
    public class cScript : cDBBaseRec
    {
        //Constructors

        public cScript()
        {
        }

        public cScript(Int64 id)
            : base(id)
        {
        }

        public cScript(DataRow Row)
            : base(Row)
        {
        }


        //Defaults

        protected override void PopulateRowDefaults()
        {
            // Base defaults go first, so the three empty strings below are what a new row ends
            // with for these columns.
            base.PopulateRowDefaults();
            this.Row["classname"] = "";
            this.Row["eventname"] = "";
            this.Row["scriptsource"] = "";
        }


        //Fields

        public string classname
        {
            get
            {
                object v = this.Row["classname"];
                if (v == System.DBNull.Value) return "";
                // Because of the default and this DBNull check, a freshly defaulted or cleared
                // classname reads as "", so callers cannot tell an empty value from an unset one.
                return (string)v;
            }
            set
            {
                if (value == null) this.Row["classname"] = System.DBNull.Value;
                else this.Row["classname"] = value;
            }
        }

        public string eventname
        {
            get
            {
                object v = this.Row["eventname"];
                if (v == System.DBNull.Value) return "";
                return (string)v;
            }
            set
            {
                if (value == null) this.Row["eventname"] = System.DBNull.Value;
                else this.Row["eventname"] = value;
            }
        }

        public string scriptsource
        {
            get
            {
                object v = this.Row["scriptsource"];
                if (v == System.DBNull.Value) return "";
                // The source text is returned exactly as stored; this class neither parses nor
                // runs it.
                return (string)v;
            }
            set
            {
                if (value == null) this.Row["scriptsource"] = System.DBNull.Value;
                else this.Row["scriptsource"] = value;
            }
        }

        public Int64? updatedby_staff_id
        {
            get
            {
                object v = this.Row["updatedby_staff_id"];
                if (v == System.DBNull.Value) return null;
                return (Int64?)v;
            }
            set
            {
                // Assigning null writes DBNull. A value boxes as a plain Int64, which is the only
                // type the getter's cast accepts.
                if (!(value.HasValue)) this.Row["updatedby_staff_id"] = System.DBNull.Value;
                else this.Row["updatedby_staff_id"] = value;
            }
        }

        public DateTime? updatedon
        {
            get
            {
                object v = this.Row["updatedon"];
                if (v == System.DBNull.Value) return null;
                return (DateTime?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["updatedon"] = System.DBNull.Value;
                else this.Row["updatedon"] = value;
            }
        }

        public Int64? createdby_staff_id
        {
            get
            {
                object v = this.Row["createdby_staff_id"];
                if (v == System.DBNull.Value) return null;
                return (Int64?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["createdby_staff_id"] = System.DBNull.Value;
                else this.Row["createdby_staff_id"] = value;
            }
        }

        public DateTime? createdon
        {
            get
            {
                object v = this.Row["createdon"];
                if (v == System.DBNull.Value) return null;
                // Neither the defaults nor any property here fills createdon, so on a new row it
                // reads null unless the base or the table supplies a value.
                return (DateTime?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["createdon"] = System.DBNull.Value;
                else this.Row["createdon"] = value;
            }
        }

    }
}
