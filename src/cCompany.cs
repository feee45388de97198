/*
 * Provides a typed record over one row with the text columns name and notes, a nullable
 * primary_per_id and audit columns. DBNull reads back as null, or as an empty string for text, and
 * null is written as DBNull.Value. The defaults blank only the two text columns, after the base
 * class has filled its own.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cCompany : cDBBaseRec
    {

        /// <summary>
        /// Each constructor passes its argument unchanged to cDBBaseRec.
        /// </summary>
        public cCompany(){}

        public cCompany(long id) : base(id){}

        public cCompany(DataRow Row) : base(Row){}

        /// <summary>
        /// The base defaults run first. Then name and notes are set to empty strings, so on a new
        /// record they are not DBNull unless a caller assigns null.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["name"] = "";
            Row["notes"] = "";
        }
         
        public string name
        {
            get { object Value = Row["name"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["name"] = DBNull.Value; else Row["name"] = value; }
        }
        public string notes
        {
            get { object Value = Row["notes"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["notes"] = DBNull.Value; else Row["notes"] = value; }
        }
        /// <summary>
        /// primary_per_id must be stored as a boxed Int64. Assigning null clears it to DBNull.
        /// </summary>
        public long? primary_per_id
        {
            get { object Value = Row["primary_per_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["primary_per_id"] = DBNull.Value; else Row["primary_per_id"] = value; }
        }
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
