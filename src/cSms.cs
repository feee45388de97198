/*
 * Wraps one data row with name and notes text, a smstype held as Int16, and four audit columns,
 * each behind a typed property over the inherited Row. Rows are supplied by cDBBaseRec empty, by
 * id or as a DataRow. PopulateRowDefaults presets name and notes to empty strings and leaves
 * smstype unset. Getters map DBNull to "" or null, and setters map null back to DBNull.
 */
using System;
using System.Data;
using PSDBLib;

namespace ObvaNex
{
    public class cSms : cDBBaseRec
    {
        //Constructors

        public cSms()
        {
        }

        public cSms(Int64 id)
            : base(id)
        {
        }

        public cSms(DataRow Row)
            : base(Row)
        {
        }


        //Defaults

        protected override void PopulateRowDefaults()
        {
            // Base defaults run first, then name and notes become "". smstype keeps whatever the
            // base or the table gives it.
            base.PopulateRowDefaults();
            this.Row["name"] = "";
            this.Row["notes"] = "";
        }


        //Fields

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

        public Int16? smstype
        {
            get
            {
                object v = this.Row["smstype"];
                if (v == System.DBNull.Value) return null;
                // The column must hold a boxed Int16. An Int32, such as a plain integer literal
                // stored directly into Row, makes this cast throw.
                return (Int16?)v;
            }
            set
            {
                // Assigning through this setter boxes a short, which keeps the column in the type
                // the getter expects.
                if (!(value.HasValue)) this.Row["smstype"] = System.DBNull.Value;
                else this.Row["smstype"] = value;
            }
        }

        public string notes
        {
            get
            {
                object v = this.Row["notes"];
                if (v == System.DBNull.Value) return "";
                // DBNull reads as "", matching the default, so unset and empty notes look the
                // same.
                return (string)v;
            }
            set
            {
                if (value == null) this.Row["notes"] = System.DBNull.Value;
                else this.Row["notes"] = value;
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
                // Null clears the column to DBNull; a value is stored as a plain Int64.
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
                // Unboxing here needs a DateTime in the column; a DBNull has already returned
                // null.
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
