/*
 * Wraps one data row of text columns (knownas, username, password, jobtitle), flags
 * (ispractitioner, isdummylogon, allowonlinebooking, deleted), numeric columns (prefapplength,
 * color, diaryidx), links (per_id, staffcat_id, accgrp_id) and four audit columns, each behind a
 * typed property over the inherited Row. cDBBaseRec supplies the row empty, by id or from a
 * DataRow. PopulateRowDefaults presets the text to empty strings and the flags to false, except
 * allowonlinebooking, which starts true. Getters turn DBNull into "" or null before an exact-type
 * unboxing cast, and setters store DBNull for null.
 */
using System;
using System.Data;
using PSDBLib;

namespace ObvaNex
{
    public class cStaff : cDBBaseRec
    {
        //Constructors

        public cStaff()
        {
        }

        public cStaff(Int64 id)
            : base(id)
        {
        }

        public cStaff(DataRow Row)
            : base(Row)
        {
        }


        //Defaults

        protected override void PopulateRowDefaults()
        {
            // The base defaults run first, so the eight assignments below decide these columns for
            // a new row. prefapplength, color, diaryidx and every _id column are left as the base
            // or the table sets them.
            base.PopulateRowDefaults();
            this.Row["knownas"] = "";
            this.Row["username"] = "";
            this.Row["password"] = "";
            this.Row["jobtitle"] = "";
            this.Row["ispractitioner"] = false;
            this.Row["isdummylogon"] = false;
            // Of the four flags this is the only one that starts true, so a new row reads true
            // here until it is changed.
            this.Row["allowonlinebooking"] = true;
            this.Row["deleted"] = false;
        }


        //Fields

        public string knownas
        {
            get
            {
                object v = this.Row["knownas"];
                if (v == System.DBNull.Value) return "";
                return (string)v;
            }
            set
            {
                if (value == null) this.Row["knownas"] = System.DBNull.Value;
                else this.Row["knownas"] = value;
            }
        }

        public string username
        {
            get
            {
                object v = this.Row["username"];
                if (v == System.DBNull.Value) return "";
                return (string)v;
            }
            set
            {
                if (value == null) this.Row["username"] = System.DBNull.Value;
                else this.Row["username"] = value;
            }
        }

        public string password
        {
            get
            {
                object v = this.Row["password"];
                if (v == System.DBNull.Value) return "";
                // The password is returned exactly as held in the row; neither this getter nor the
                // setter transforms it.
                return (string)v;
            }
            set
            {
                // Null writes DBNull, which then reads back as "", the same as the default.
                if (value == null) this.Row["password"] = System.DBNull.Value;
                else this.Row["password"] = value;
            }
        }

        public string jobtitle
        {
            get
            {
                object v = this.Row["jobtitle"];
                if (v == System.DBNull.Value) return "";
                return (string)v;
            }
            set
            {
                if (value == null) this.Row["jobtitle"] = System.DBNull.Value;
                else this.Row["jobtitle"] = value;
            }
        }

        public bool? ispractitioner
        {
            get
            {
                object v = this.Row["ispractitioner"];
                if (v == System.DBNull.Value) return null;
                // A DBNull flag reads as null, not false, so callers must decide how to treat an
                // unset ispractitioner.
                return (bool?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["ispractitioner"] = System.DBNull.Value;
                else this.Row["ispractitioner"] = value;
            }
        }

        public bool? isdummylogon
        {
            get
            {
                object v = this.Row["isdummylogon"];
                if (v == System.DBNull.Value) return null;
                return (bool?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["isdummylogon"] = System.DBNull.Value;
                else this.Row["isdummylogon"] = value;
            }
        }

        public Int16? prefapplength
        {
            get
            {
                object v = this.Row["prefapplength"];
                if (v == System.DBNull.Value) return null;
                // Requires a boxed Int16 in the column; an Int32 there throws InvalidCastException
                // rather than narrowing.
                return (Int16?)v;
            }
            set
            {
                // The setter boxes a short, so values assigned here always match the getter's
                // cast.
                if (!(value.HasValue)) this.Row["prefapplength"] = System.DBNull.Value;
                else this.Row["prefapplength"] = value;
            }
        }

        public Int64? per_id
        {
            get
            {
                object v = this.Row["per_id"];
                if (v == System.DBNull.Value) return null;
                // per_id reads null while the column is DBNull; otherwise the column must hold a
                // boxed Int64.
                return (Int64?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["per_id"] = System.DBNull.Value;
                else this.Row["per_id"] = value;
            }
        }

        public Int64? staffcat_id
        {
            get
            {
                object v = this.Row["staffcat_id"];
                if (v == System.DBNull.Value) return null;
                // Like the other _id getters, this accepts only a boxed Int64 or DBNull.
                return (Int64?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["staffcat_id"] = System.DBNull.Value;
                else this.Row["staffcat_id"] = value;
            }
        }

        public Int64? accgrp_id
        {
            get
            {
                object v = this.Row["accgrp_id"];
                if (v == System.DBNull.Value) return null;
                return (Int64?)v;
            }
            set
            {
                // Null writes DBNull; an accgrp_id value is stored as its Int64.
                if (!(value.HasValue)) this.Row["accgrp_id"] = System.DBNull.Value;
                else this.Row["accgrp_id"] = value;
            }
        }

        public int? color
        {
            get
            {
                object v = this.Row["color"];
                if (v == System.DBNull.Value) return null;
                // color is read as a 32-bit int and returned without any conversion or range
                // check.
                return (int?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["color"] = System.DBNull.Value;
                else this.Row["color"] = value;
            }
        }

        public bool? allowonlinebooking
        {
            get
            {
                object v = this.Row["allowonlinebooking"];
                if (v == System.DBNull.Value) return null;
                // Although new rows default to true, a DBNull here still reads as null.
                return (bool?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["allowonlinebooking"] = System.DBNull.Value;
                else this.Row["allowonlinebooking"] = value;
            }
        }

        public int? diaryidx
        {
            get
            {
                object v = this.Row["diaryidx"];
                if (v == System.DBNull.Value) return null;
                // diaryidx must be stored as an Int32; DBNull reads as null.
                return (int?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["diaryidx"] = System.DBNull.Value;
                else this.Row["diaryidx"] = value;
            }
        }

        public bool? deleted
        {
            get
            {
                object v = this.Row["deleted"];
                if (v == System.DBNull.Value) return null;
                return (bool?)v;
            }
            set
            {
                // Assigning null clears deleted to DBNull, so an unset flag reads as null rather
                // than false.
                if (!(value.HasValue)) this.Row["deleted"] = System.DBNull.Value;
                else this.Row["deleted"] = value;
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
                // A set value is boxed as a plain Int64, so the getter's cast reads it back.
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
                // The defaults do not preset createdon, and it reads null while the column is
                // DBNull.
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
