/*
 * Wraps one data row holding a name, a deleted flag and four created/updated audit columns, and
 * gives each column a typed property that reads and writes the inherited Row. An instance starts
 * empty, from an id handed to cDBBaseRec, or from an existing DataRow, and PopulateRowDefaults
 * sets name to an empty string and deleted to false. Getters map DBNull to an empty string or to
 * null, and setters map null back to DBNull, so each column holds either a real value or DBNull.
 */
using System;
using System.Data;
using PSDBLib;

namespace ObvaNex
{
    public class cReportcat : cDBBaseRec
    {
        //Constructors

        public cReportcat()
        {
        }

        /// <summary>
        /// Passes the id straight to cDBBaseRec, which decides how the matching row is obtained.
        /// </summary>
        public cReportcat(Int64 id)
            : base(id)
        {
        }

        public cReportcat(DataRow Row)
            : base(Row)
        {
        }


        //Defaults

        protected override void PopulateRowDefaults()
        {
            // The base defaults run first, so if the base also sets name or deleted, the values
            // below win.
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
                return (string)v;
            }
            set
            {
                // Null is stored as DBNull, but the getter turns DBNull into "", so assigning null
                // to name and then reading it gives "" and never null.
                if (value == null) this.Row["name"] = System.DBNull.Value;
                else this.Row["name"] = value;
            }
        }

        public bool? deleted
        {
            get
            {
                object v = this.Row["deleted"];
                if (v == System.DBNull.Value) return null;
                // The cast is an unboxing, so the column must hold a bool. A DBNull flag has
                // already returned null above, and callers must tell that apart from false.
                return (bool?)v;
            }
            set
            {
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
