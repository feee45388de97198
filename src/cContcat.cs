/*
 * Provides a typed record over one row holding only a name, a deleted flag and audit columns.
 * DBNull is mapped to null, or to an empty string for name, and null is written as DBNull.Value.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cContcat : cDBBaseRec
    {

        /// <summary>
        /// The constructors forward straight to cDBBaseRec.
        /// </summary>
        public cContcat(){}

        public cContcat(long id) : base(id){}

        public cContcat(DataRow Row) : base(Row){}

        /// <summary>
        /// After the base defaults, name is blanked and deleted is set to false, so a new record
        /// reads deleted as false rather than null.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["name"] = "";
            Row["deleted"] = false;
        }
         
        public string name
        {
            get { object Value = Row["name"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["name"] = DBNull.Value; else Row["name"] = value; }
        }
        /// <summary>
        /// The getter unboxes to bool?, so the column must hold a boxed Boolean. A DBNull value
        /// reads as null, which is distinct from false.
        /// </summary>
        public bool? deleted
        {
            get { object Value = Row["deleted"]; if (!(Value is DBNull)) return (bool?)(Value); else return default (bool?);}
            set { if(value == null) Row["deleted"] = DBNull.Value; else Row["deleted"] = value; }
        }
        /// <summary>
        /// The audit properties mirror the other records and are not set by this class.
        /// </summary>
        public long? updatedby_staff_id
        {
            get { object Value = Row["updatedby_staff_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["updatedby_staff_id"] = DBNull.Value; else Row["updatedby_staff_id"] = value; }
        }
        public DateTime? updatedon
        {
            get { object Value = Row["updatedon"]; if (!(Value is DBNull)) return (DateTime?)(Value); else return default (DateTime?);}
            set { if(value == null) Row["updatedon"] = DBNull.Value; else Row["updatedon"] = value; }
        }
        public long? createdby_staff_id
        {
            get { object Value = Row["createdby_staff_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["createdby_staff_id"] = DBNull.Value; else Row["createdby_staff_id"] = value; }
        }
        public DateTime? createdon
        {
            get { object Value = Row["createdon"]; if (!(Value is DBNull)) return (DateTime?)(Value); else return default (DateTime?);}
            set { if(value == null) Row["createdon"] = DBNull.Value; else Row["createdon"] = value; }
        }
    }
}
