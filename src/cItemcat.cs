/*
 * Wraps one item category record held in the base class's Row, with typed properties for its name,
 * deleted flag and audit columns. Getters turn DBNull into an empty string or null and otherwise
 * unbox to the exact type, and setters store DBNull for null. PopulateRowDefaults sets name to ""
 * and deleted to false.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cItemcat : cDBBaseRec
    {
        public cItemcat() { }
        public cItemcat(long id) : base(id) { }
        public cItemcat(DataRow Row) : base(Row) { }

        /// <summary>
        /// Base defaults run first, so these two assignments take effect last; a new category reads
        /// name "" and deleted false.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["name"] = "";
            Row["deleted"] = false;
        }

        public string name
        {
            get
            {
                // An empty read can mean either DBNull or a stored empty name.
                object Value = Row["name"];
                return Value is DBNull ? "" : (string)Value;
            }
            set
            {
                if (value != null) Row["name"] = value;
                    else Row["name"] = DBNull.Value;
            }
        }

        /// <summary>
        /// deleted is only a stored flag. Setting it only writes the column, and the record stays
        /// readable through every property.
        /// </summary>
        public Boolean? deleted
        {
            get
            {
                object Value = Row["deleted"];
                return Value is DBNull ? (Boolean?)null : (Boolean?)Value;
            }
            set
            {
                if (value.HasValue) Row["deleted"] = value;
                    else Row["deleted"] = DBNull.Value;
            }
        }

        /// <summary>
        /// The audit columns are stored as given; nothing here sets them on create or update.
        /// </summary>
        public Int64? updatedby_staff_id
        {
            get
            {
                object Value = Row["updatedby_staff_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["updatedby_staff_id"] = value;
                    else Row["updatedby_staff_id"] = DBNull.Value;
            }
        }

        public DateTime? updatedon
        {
            get
            {
                object Value = Row["updatedon"];
                return Value is DBNull ? (DateTime?)null : (DateTime?)Value;
            }
            set
            {
                if (value.HasValue) Row["updatedon"] = value;
                    else Row["updatedon"] = DBNull.Value;
            }
        }

        public Int64? createdby_staff_id
        {
            get
            {
                object Value = Row["createdby_staff_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["createdby_staff_id"] = value;
                    else Row["createdby_staff_id"] = DBNull.Value;
            }
        }

        public DateTime? createdon
        {
            get
            {
                object Value = Row["createdon"];
                return Value is DBNull ? (DateTime?)null : (DateTime?)Value;
            }
            set
            {
                if (value.HasValue) Row["createdon"] = value;
                    else Row["createdon"] = DBNull.Value;
            }
        }

    }
}
