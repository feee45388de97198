/*
 * Wraps one data row holding section, name and value text columns, optional staff_id and clinic_id
 * links, and four audit columns, each exposed through a typed property over the inherited Row.
 * cDBBaseRec supplies the row empty, by id or from a DataRow, and PopulateRowDefaults presets all
 * three text columns to empty strings. Text getters return "" for DBNull and the nullable getters
 * return null, while setters store DBNull for null.
 */
using System;
using System.Data;
using PSDBLib;

namespace ObvaNex
{
    public class cSetting : cDBBaseRec
    {
        //Constructors

        public cSetting()
        {
        }

        public cSetting(Int64 id)
            : base(id)
        {
        }

        public cSetting(DataRow Row)
            : base(Row)
        {
        }


        //Defaults

        protected override void PopulateRowDefaults()
        {
            // The base defaults run before the three text columns are overwritten with empty
            // strings.
            base.PopulateRowDefaults();
            this.Row["section"] = "";
            this.Row["name"] = "";
            this.Row["value"] = "";
        }


        //Fields

        public string section
        {
            get
            {
                object v = this.Row["section"];
                if (v == System.DBNull.Value) return "";
                return (string)v;
            }
            set
            {
                if (value == null) this.Row["section"] = System.DBNull.Value;
                else this.Row["section"] = value;
            }
        }

        public string name
        {
            get
            {
                object v = this.Row["name"];
                if (v == System.DBNull.Value) return "";
                return (string)v;
            }
            set
            {
                if (value == null) this.Row["name"] = System.DBNull.Value;
                else this.Row["name"] = value;
            }
        }

        /// <summary>
        /// The property is itself called value. Inside its setter, the keyword value is the
        /// assigned string, not this property, and Row["value"] is just the column name.
        /// </summary>
        public string value
        {
            get
            {
                object v = this.Row["value"];
                if (v == System.DBNull.Value) return "";
                // The stored text is returned as it is. The cast ensures it is a string, so any
                // number or flag kept here must be parsed by the caller.
                return (string)v;
            }
            set
            {
                // Setting null stores DBNull, which the getter then reports as "", so null and
                // empty cannot be told apart on read.
                if (value == null) this.Row["value"] = System.DBNull.Value;
                else this.Row["value"] = value;
            }
        }

        public Int64? staff_id
        {
            get
            {
                object v = this.Row["staff_id"];
                if (v == System.DBNull.Value) return null;
                // Unboxing needs a boxed Int64 in the column; another integer type there throws.
                return (Int64?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["staff_id"] = System.DBNull.Value;
                else this.Row["staff_id"] = value;
            }
        }

        public Int64? clinic_id
        {
            get
            {
                object v = this.Row["clinic_id"];
                if (v == System.DBNull.Value) return null;
                // A DBNull clinic_id reads as null, and assigning null writes DBNull back, so both
                // staff_id and clinic_id can be left unset.
                return (Int64?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["clinic_id"] = System.DBNull.Value;
                else this.Row["clinic_id"] = value;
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
                // A value is boxed as a plain DateTime, which is what the getter's cast reads
                // back.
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
