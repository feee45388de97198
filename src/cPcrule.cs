/*
 * Wraps one DataRow as a typed record whose properties each read or write a single named column
 * through the Row inherited from cDBBaseRec. Reads turn DBNull into null, or into "" for text
 * columns, and writes turn null into DBNull. PopulateRowDefaults seeds six text columns with empty
 * strings after the base defaults, leaving every short, int and date column to the base or the
 * row. No property computes from another: lastrun, nextrundue, the auto-run settings and starteddt
 * are stored exactly as set, so any relation between them has to be kept by whoever sets them.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cPcrule : cDBBaseRec
    {
        public cPcrule() { }
        public cPcrule(long id) : base(id) { }
        public cPcrule(DataRow Row) : base(Row) { }

        /// <summary>
        /// Runs the base defaults first, then sets name, description, definition, autorundays,
        /// autocomputer and autostaff_ids to "". This way a new record reads empty strings from its
        /// first use instead of DBNull.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            // This call must stay first: a base default for one of these columns would otherwise
            // overwrite the empty strings set below.
            base.PopulateRowDefaults();
            Row["name"] = "";
            Row["description"] = "";
            Row["definition"] = "";
            // autorundays is a plain text column: this class never parses it or checks its format,
            // and an empty string is only its starting value.
            Row["autorundays"] = "";
            Row["autocomputer"] = "";
            // autostaff_ids is likewise held as one string, and this class never splits or
            // validates it.
            Row["autostaff_ids"] = "";
        }

        public string name
        {
            get
            {
                object oVal = Row["name"];
                if (!(oVal is DBNull)) return (System.String)oVal;
                else return "";
            }
            set
            {
                if(value == null) Row["name"] = DBNull.Value;
                else Row["name"] = value;
            }
        }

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
        /// Unboxing to short? requires the column to hold an Int16. An Int32 or Int64 value would
        /// throw InvalidCastException rather than narrow.
        /// </summary>
        public short? ruletype
        {
            get
            {
                object oVal = Row["ruletype"];
                if (!(oVal is DBNull)) return (short?)oVal;
                else return ((short?)null);
            }
            set
            {
                // Assigning a short? that has a value boxes the underlying short, not the Nullable
                // wrapper, so the row holds a plain Int16 that the getter's cast can unbox again.
                if(value.HasValue == false) Row["ruletype"] = DBNull.Value;
                else Row["ruletype"] = value;
            }
        }

        public string definition
        {
            get
            {
                object oVal = Row["definition"];
                if (!(oVal is DBNull)) return (System.String)oVal;
                else return "";
            }
            set
            {
                if(value == null) Row["definition"] = DBNull.Value;
                else Row["definition"] = value;
            }
        }

        /// <summary>
        /// Setting lastrun changes no other column. nextrundue and starteddt must each be set on
        /// their own, and nothing here keeps them in order.
        /// </summary>
        public DateTime? lastrun
        {
            get
            {
                object oVal = Row["lastrun"];
                if (!(oVal is DBNull)) return (DateTime?)oVal;
                else return ((DateTime?)null);
            }
            set
            {
                if(value.HasValue == false) Row["lastrun"] = DBNull.Value;
                else Row["lastrun"] = value;
            }
        }

        public DateTime? nextrundue
        {
            get
            {
                object oVal = Row["nextrundue"];
                if (!(oVal is DBNull)) return (DateTime?)oVal;
                else return ((DateTime?)null);
            }
            set
            {
                if(value.HasValue == false) Row["nextrundue"] = DBNull.Value;
                else Row["nextrundue"] = value;
            }
        }

        public short? autoruntype
        {
            get
            {
                object oVal = Row["autoruntype"];
                if (!(oVal is DBNull)) return (short?)oVal;
                else return ((short?)null);
            }
            set
            {
                if(value.HasValue == false) Row["autoruntype"] = DBNull.Value;
                else Row["autoruntype"] = value;
            }
        }

        public DateTime? autoruntime
        {
            get
            {
                object oVal = Row["autoruntime"];
                if (!(oVal is DBNull)) return (DateTime?)oVal;
                else return ((DateTime?)null);
            }
            set
            {
                if(value.HasValue == false) Row["autoruntime"] = DBNull.Value;
                else Row["autoruntime"] = value;
            }
        }

        /// <summary>
        /// This is the only int column in the class. The cast needs an Int32 value, so a column
        /// typed Int16 or Int64 would fail here even though the neighbouring properties use short
        /// and long.
        /// </summary>
        public int? autoruninterval
        {
            get
            {
                object oVal = Row["autoruninterval"];
                if (!(oVal is DBNull)) return (int?)oVal;
                else return ((int?)null);
            }
            set
            {
                if(value.HasValue == false) Row["autoruninterval"] = DBNull.Value;
                else Row["autoruninterval"] = value;
            }
        }

        /// <summary>
        /// This property and autoruninterval do not read or check each other, so either can be null
        /// while the other has a value.
        /// </summary>
        public short? autorunintervaltype
        {
            get
            {
                object oVal = Row["autorunintervaltype"];
                if (!(oVal is DBNull)) return (short?)oVal;
                else return ((short?)null);
            }
            set
            {
                if(value.HasValue == false) Row["autorunintervaltype"] = DBNull.Value;
                else Row["autorunintervaltype"] = value;
            }
        }

        /// <summary>
        /// Example: setting autorundays to null stores DBNull, and reading it then returns "". A
        /// caller therefore cannot tell a cleared value from the default empty string through this
        /// property.
        /// </summary>
        public string autorundays
        {
            get
            {
                object oVal = Row["autorundays"];
                if (!(oVal is DBNull)) return (System.String)oVal;
                else return "";
            }
            set
            {
                if(value == null) Row["autorundays"] = DBNull.Value;
                else Row["autorundays"] = value;
            }
        }

        public string autocomputer
        {
            get
            {
                object oVal = Row["autocomputer"];
                if (!(oVal is DBNull)) return (System.String)oVal;
                else return "";
            }
            set
            {
                if(value == null) Row["autocomputer"] = DBNull.Value;
                else Row["autocomputer"] = value;
            }
        }

        public string autostaff_ids
        {
            get
            {
                object oVal = Row["autostaff_ids"];
                if (!(oVal is DBNull)) return (System.String)oVal;
                else return "";
            }
            set
            {
                if(value == null) Row["autostaff_ids"] = DBNull.Value;
                else Row["autostaff_ids"] = value;
            }
        }

        /// <summary>
        /// starteddt gets no default in PopulateRowDefaults, so on a new row it reads whatever the
        /// base left there, or null when the column holds DBNull.
        /// </summary>
        public DateTime? starteddt
        {
            get
            {
                object oVal = Row["starteddt"];
                if (!(oVal is DBNull)) return (DateTime?)oVal;
                else return ((DateTime?)null);
            }
            set
            {
                if (value.HasValue == false) Row["starteddt"] = DBNull.Value;
                else Row["starteddt"] = value;
            }
        }

        // Some standard audit columns, updated if this table uses them
        public long? updatedby_staff_id
        {
            // Reading this column throws ArgumentException if the row's table lacks
            // updatedby_staff_id, because the DataRow string indexer requires the column to exist.
            // The same holds for the three audit properties that follow.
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
