/*
 * Wraps one data row with a name, a clinic_id, a color, a deleted flag and four audit columns,
 * each exposed as a typed property over the inherited Row. Construction goes through cDBBaseRec
 * with nothing, an id or a DataRow. PopulateRowDefaults presets name to an empty string and
 * deleted to false and leaves clinic_id and color alone. Every getter checks for DBNull before
 * casting, so an unset column reads as "" for name and as null for the rest.
 */
using System;
using System.Data;
using PSDBLib;

namespace ObvaNex
{
    public class cRoom : cDBBaseRec
    {
        //Constructors

        public cRoom()
        {
        }

        public cRoom(Int64 id)
            : base(id)
        {
        }

        public cRoom(DataRow Row)
            : base(Row)
        {
        }


        //Defaults

        protected override void PopulateRowDefaults()
        {
            // Runs the base defaults before overriding name and deleted. clinic_id and color keep
            // whatever value the base or the table gives them.
            base.PopulateRowDefaults();
            this.Row["name"] = "";
            this.Row["deleted"] = false;
        }


        //Fields

        public string name
        {
            get
            {
                object v = this.Row["name"];
                if (v == System.DBNull.Value) return "";
                // Unboxing to string throws InvalidCastException if the column holds any other
                // type.
                return (string)v;
            }
            set
            {
                if (value == null) this.Row["name"] = System.DBNull.Value;
                else this.Row["name"] = value;
            }
        }

        public Int64? clinic_id
        {
            get
            {
                object v = this.Row["clinic_id"];
                if (v == System.DBNull.Value) return null;
                // Unboxing to Int64? accepts only a boxed Int64, so a column of another integer
                // type, such as Int32, throws here even for small ids.
                return (Int64?)v;
            }
            set
            {
                if (!(value.HasValue)) this.Row["clinic_id"] = System.DBNull.Value;
                else this.Row["clinic_id"] = value;
            }
        }

        public int? color
        {
            get
            {
                object v = this.Row["color"];
                if (v == System.DBNull.Value) return null;
                return (int?)v;
            }
            set
            {
                // A nullable that has a value boxes as its plain int, so the row stores an Int32,
                // which is what the getter's cast expects.
                if (!(value.HasValue)) this.Row["color"] = System.DBNull.Value;
                else this.Row["color"] = value;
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
                // Assigning null clears the flag to DBNull, which the getter then reports as null
                // rather than false.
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
