/*
 * Wraps one DataRow as a typed record whose properties each read or write a single named column
 * through the Row inherited from cDBBaseRec. Reads turn DBNull into null, or into an empty string
 * for text columns. Writes turn null into DBNull. The constructors hand an id, a DataRow or
 * nothing to the base class. PopulateRowDefaults seeds the text columns and the failed flag after
 * the base defaults are set. No property keeps state of its own, so every set goes straight into
 * the row.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cPclog : cDBBaseRec
    {
        public cPclog() { }
        public cPclog(long id) : base(id) { }
        public cPclog(DataRow Row) : base(Row) { }

        /// <summary>
        /// Sets description, errormsg, staffname and computername to empty strings and failed to
        /// false. The id, datetime and audit columns get no default here and keep whatever the base
        /// or the row gives them.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            // This call must stay first: if it came after the lines below, any value the base
            // writes to these same columns would overwrite them.
            base.PopulateRowDefaults();
            Row["description"] = "";
            // A fresh row therefore reads failed as false rather than null, although the property
            // below still accepts and returns null.
            Row["failed"] = false;
            Row["errormsg"] = "";
            Row["staffname"] = "";
            Row["computername"] = "";
        }

        /// <summary>
        /// Every nullable property here uses this pattern. The getter unboxes the stored object
        /// straight to long?, so the column must hold an Int64 or DBNull. An Int32 value would
        /// throw InvalidCastException instead of converting.
        /// </summary>
        public long? pcrule_id
        {
            get
            {
                object oVal = Row["pcrule_id"];
                if (!(oVal is DBNull)) return (long?)oVal;
                else return ((long?)null);
            }
            set
            {
                // A DataRow marks a missing value with DBNull.Value rather than null, so a null
                // argument is translated before it is stored.
                if(value.HasValue == false) Row["pcrule_id"] = DBNull.Value;
                else Row["pcrule_id"] = value;
            }
        }

        public long? app_id
        {
            get
            {
                object oVal = Row["app_id"];
                if (!(oVal is DBNull)) return (long?)oVal;
                else return ((long?)null);
            }
            set
            {
                if(value.HasValue == false) Row["app_id"] = DBNull.Value;
                else Row["app_id"] = value;
            }
        }

        public long? per_id
        {
            get
            {
                object oVal = Row["per_id"];
                if (!(oVal is DBNull)) return (long?)oVal;
                else return ((long?)null);
            }
            set
            {
                if(value.HasValue == false) Row["per_id"] = DBNull.Value;
                else Row["per_id"] = value;
            }
        }

        /// <summary>
        /// The value is stored and returned exactly as given. Neither path converts the time zone
        /// or the Kind.
        /// </summary>
        public DateTime? datetime
        {
            get
            {
                object oVal = Row["datetime"];
                if (!(oVal is DBNull)) return (DateTime?)oVal;
                else return ((DateTime?)null);
            }
            set
            {
                if(value.HasValue == false) Row["datetime"] = DBNull.Value;
                else Row["datetime"] = value;
            }
        }

        /// <summary>
        /// Text properties never return null. Example: setting description to null stores DBNull,
        /// and reading it again returns "", so a cleared value and an empty one look the same
        /// through this property.
        /// </summary>
        public string description
        {
            get
            {
                object oVal = Row["description"];
                if (!(oVal is DBNull)) return (System.String)oVal;
                else return "";
            }
            set
            {
                if(value == null) Row["description"] = DBNull.Value;
                else Row["description"] = value;
            }
        }

        /// <summary>
        /// The nullable type lets a caller clear the flag to DBNull even though PopulateRowDefaults
        /// starts it at false. The cast needs a Boolean value in the column.
        /// </summary>
        public bool? failed
        {
            get
            {
                object oVal = Row["failed"];
                if (!(oVal is DBNull)) return (bool?)oVal;
                else return ((bool?)null);
            }
            set
            {
                if(value.HasValue == false) Row["failed"] = DBNull.Value;
                else Row["failed"] = value;
            }
        }

        public string errormsg
        {
            get
            {
                object oVal = Row["errormsg"];
                if (!(oVal is DBNull)) return (System.String)oVal;
                else return "";
            }
            set
            {
                if(value == null) Row["errormsg"] = DBNull.Value;
                else Row["errormsg"] = value;
            }
        }

        public string staffname
        {
            get
            {
                object oVal = Row["staffname"];
                if (!(oVal is DBNull)) return (System.String)oVal;
                else return "";
            }
            set
            {
                if(value == null) Row["staffname"] = DBNull.Value;
                else Row["staffname"] = value;
            }
        }

        public string computername
        {
            get
            {
                object oVal = Row["computername"];
                if (!(oVal is DBNull)) return (System.String)oVal;
                else return "";
            }
            set
            {
                if(value == null) Row["computername"] = DBNull.Value;
                else Row["computername"] = value;
            }
        }

        // Some standard audit columns, updated if this table uses them
        public long? updatedby_staff_id
        {
            // Reading this column throws ArgumentException if the row's table has no
            // updatedby_staff_id column, because the DataRow string indexer requires the column to
            // exist. The same holds for the three audit properties below.
            get
            {
                object oVal = Row["updatedby_staff_id"];
                if (!(oVal is DBNull)) return (long?)oVal;
                else return ((long?)null);
            }
            set
            {
                if (value.HasValue == false) Row["updatedby_staff_id"] = DBNull.Value;
                else Row["updatedby_staff_id"] = value;
            }
        }

        public DateTime? updatedon
        {
            get
            {
                object oVal = Row["updatedon"];
                if (!(oVal is DBNull)) return (DateTime?)oVal;
                else return ((DateTime?)null);
            }
            set
            {
                if (value.HasValue == false) Row["updatedon"] = DBNull.Value;
                else Row["updatedon"] = value;
            }
        }

        public long? createdby_staff_id
        {
            get
            {
                object oVal = Row["createdby_staff_id"];
                if (!(oVal is DBNull)) return (long?)oVal;
                else return ((long?)null);
            }
            set
            {
                if (value.HasValue == false) Row["createdby_staff_id"] = DBNull.Value;
                else Row["createdby_staff_id"] = value;
            }
        }

        public DateTime? createdon
        {
            get
            {
                object oVal = Row["createdon"];
                if (!(oVal is DBNull)) return (DateTime?)oVal;
                else return ((DateTime?)null);
            }
            set
            {
                if (value.HasValue == false) Row["createdon"] = DBNull.Value;
                else Row["createdon"] = value;
            }
        }


    }
}
