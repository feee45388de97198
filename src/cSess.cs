/*
 * Wraps one data row carrying a datetime, seven _id columns, four text notes, a locked flag and
 * four audit columns, each behind a typed property over the inherited Row. An instance is built
 * empty, from an id or from a DataRow through cDBBaseRec, and PopulateRowDefaults presets the
 * notes to empty strings and locked to false. Every getter checks for DBNull before an unboxing
 * cast and returns "" for the notes and null for everything else. Every setter writes DBNull for
 * null, so the row never holds a boxed Nullable.
 */
using System;
using System.Data;
using PSDBLib;

namespace ObvaNex
{
    public class cSess : cDBBaseRec
    {
        //Constructors

        public cSess()
        {
        }

        public cSess(Int64 id)
            : base(id)
        {
        }

        public cSess(DataRow Row)
            : base(Row)
        {
        }


        //Defaults

        protected override void PopulateRowDefaults()
        {
            // Base defaults run first. After them, notes1 to notes4 become "" and locked becomes
            // false, while datetime and all seven _id columns are left as the base or the table
            // set them.
            base.PopulateRowDefaults();
            this.Row["notes1"] = "";
            this.Row["notes2"] = "";
            this.Row["notes3"] = "";
            this.Row["notes4"] = "";
            this.Row["locked"] = false;
        }


        //Fields

        public DateTime? datetime
        {
            get
            {
                object v = this.Row["datetime"];
                if (v == System.DBNull.Value) return null;
                // The unboxing cast requires a DateTime in the column; any other stored type
                // throws InvalidCastException.
                return (DateTime?)v;
            }
            set
            {
                // Null becomes DBNull. A value is boxed as a plain DateTime, which reads back
                // through the getter unchanged.
                if (!(value.HasValue)) this.Row["datetime"] = System.DBNull.Value;
                else this.Row["datetime"] = value;
            }
        }

        public Int64? per_id
        {
            get
            {
                object v = this.Row["per_id"];
                if (v == System.DBNull.Value) return null;
                // Like every _id getter here, this accepts only a boxed Int64. An Int32 or a
                // decimal in the column throws rather than being converted.
                return (Int64?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["per_id"] = System.DBNull.Value;
                else this.Row["per_id"] = value;
            }
        }

        public Int64? staff_id
        {
            get
            {
                object v = this.Row["staff_id"];
                if (v == System.DBNull.Value) return null;
                return (Int64?)v;
            }
            set
            {
                // DBNull stands for no staff_id, and nothing here checks that a set id names an
                // existing row.
                if (!(value.HasValue)) this.Row["staff_id"] = System.DBNull.Value;
                else this.Row["staff_id"] = value;
            }
        }

        public Int64? apptype_id
        {
            get
            {
                object v = this.Row["apptype_id"];
                if (v == System.DBNull.Value) return null;
                return (Int64?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["apptype_id"] = System.DBNull.Value;
                else this.Row["apptype_id"] = value;
            }
        }

        public Int64? outcome_id
        {
            get
            {
                object v = this.Row["outcome_id"];
                if (v == System.DBNull.Value) return null;
                return (Int64?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["outcome_id"] = System.DBNull.Value;
                else this.Row["outcome_id"] = value;
            }
        }

        public Int64? clinic_id
        {
            get
            {
                object v = this.Row["clinic_id"];
                if (v == System.DBNull.Value) return null;
                return (Int64?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["clinic_id"] = System.DBNull.Value;
                else this.Row["clinic_id"] = value;
            }
        }

        public Int64? room_id
        {
            get
            {
                object v = this.Row["room_id"];
                // A room_id of DBNull reads as null, so code comparing it with a number gets false
                // rather than an exception.
                if (v == System.DBNull.Value) return null;
                return (Int64?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["room_id"] = System.DBNull.Value;
                else this.Row["room_id"] = value;
            }
        }

        public Int64? cas_id
        {
            get
            {
                object v = this.Row["cas_id"];
                if (v == System.DBNull.Value) return null;
                return (Int64?)v;
            }
            set
            {
                // Null writes DBNull. A set value is stored as its Int64, ready for the getter's
                // exact-type cast.
                if (!(value.HasValue)) this.Row["cas_id"] = System.DBNull.Value;
                else this.Row["cas_id"] = value;
            }
        }

        public string notes1
        {
            get
            {
                object v = this.Row["notes1"];
                if (v == System.DBNull.Value) return "";
                // Returns "" for DBNull, so a notes column cleared by assigning null still reads
                // as an empty string.
                return (string)v;
            }
            set
            {
                if (value == null) this.Row["notes1"] = System.DBNull.Value;
                else this.Row["notes1"] = value;
            }
        }

        public string notes2
        {
            get
            {
                object v = this.Row["notes2"];
                if (v == System.DBNull.Value) return "";
                return (string)v;
            }
            set
            {
                // Null is kept as DBNull here even though the defaults start the column at "", so
                // the stored value can be either of the two.
                if (value == null) this.Row["notes2"] = System.DBNull.Value;
                else this.Row["notes2"] = value;
            }
        }

        public string notes3
        {
            get
            {
                object v = this.Row["notes3"];
                if (v == System.DBNull.Value) return "";
                return (string)v;
            }
            set
            {
                if (value == null) this.Row["notes3"] = System.DBNull.Value;
                else this.Row["notes3"] = value;
            }
        }

        public string notes4
        {
            get
            {
                object v = this.Row["notes4"];
                if (v == System.DBNull.Value) return "";
                return (string)v;
            }
            set
            {
                if (value == null) this.Row["notes4"] = System.DBNull.Value;
                else this.Row["notes4"] = value;
            }
        }

        public bool? locked
        {
            get
            {
                object v = this.Row["locked"];
                if (v == System.DBNull.Value) return null;
                // Locked defaults to false, but a DBNull in the column reads as null, which
                // matches neither == true nor == false for callers.
                return (bool?)v;
            }
            set
            {
                // Assigning null clears the flag to DBNull instead of setting it to false.
                if (!(value.HasValue)) this.Row["locked"] = System.DBNull.Value;
                else this.Row["locked"] = value;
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
                // Null writes DBNull; a value is boxed as a plain Int64.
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
                // The defaults do not preset createdon, so on a new row it reads null unless the
                // base or the table supplies a value.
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
