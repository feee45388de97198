/*
 * Gives typed read and write access to the columns of one data row: a class name, a name, a SQL
 * text, and creation and update stamps. Every access goes straight to the inherited Row, with
 * nothing cached, so reads always show the row's current contents. String getters turn DBNull into
 * an empty string and nullable getters turn it into null, and setters turn null back into DBNull.
 * For a fresh record, PopulateRowDefaults puts empty strings into the three text columns on top of
 * whatever the base defaults set.
 */
using System;

namespace ObvaNex
{
    public class cDashbrdsrc : cDBBaseRec
    {
        public string classname
        {
            get
            {
                // A DBNull column reads as "", so a caller cannot tell a stored empty string from
                // a missing value. The cast requires the column to hold a string.
                object e = Row["classname"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                // Null is stored as DBNull, so setting null and then reading the property back
                // returns "" rather than null.
                if (value == null)
                    Row["classname"] = DBNull.Value;
                else
                    Row["classname"] = value;

            }
        }

        public string name
        {
            get
            {
                object e = Row["name"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["name"] = DBNull.Value;
                else
                    Row["name"] = value;

            }
        }

        public string sqlsource
        {
            get
            {
                object e = Row["sqlsource"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["sqlsource"] = DBNull.Value;
                else
                    Row["sqlsource"] = value;

            }
        }

        public long? updatedby_staff_id
        {
            get
            {
                object e = Row["updatedby_staff_id"];
                if (e is DBNull)
                    return null;
                // Unboxing into long? succeeds only when the stored value is a boxed Int64. A
                // boxed Int32 would throw InvalidCastException rather than convert.
                return (long?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["updatedby_staff_id"] = DBNull.Value;
                else
                    Row["updatedby_staff_id"] = value;

            }
        }

        public DateTime? updatedon
        {
            get
            {
                object e = Row["updatedon"];
                if (e is DBNull)
                    return null;
                return (DateTime?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["updatedon"] = DBNull.Value;
                else
                    Row["updatedon"] = value;

            }
        }

        public long? createdby_staff_id
        {
            get
            {
                object e = Row["createdby_staff_id"];
                if (e is DBNull)
                    return null;
                return (long?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["createdby_staff_id"] = DBNull.Value;
                else
                    Row["createdby_staff_id"] = value;

            }
        }

        public DateTime? createdon
        {
            get
            {
                object e = Row["createdon"];
                if (e is DBNull)
                    return null;
                return (DateTime?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["createdon"] = DBNull.Value;
                else
                    Row["createdon"] = value;

            }
        }


        public cDashbrdsrc()
        {

        }

        public cDashbrdsrc(Int64 id) : base(id)
        {
        }

        public cDashbrdsrc(System.Data.DataRow Row)
            : base(Row)
        {
        }


        /// <summary>
        /// The base defaults run first, and then the three text columns are set to "" so a new row
        /// reads as empty strings. The staff ids and timestamps keep whatever the base gave them.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["classname"] = "";
            Row["name"] = "";
            Row["sqlsource"] = "";
        }

    }
}
