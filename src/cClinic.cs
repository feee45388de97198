/*
 * Provides a typed record over one row, reading DBNull as null, or as an empty string for the text
 * columns, and writing null as DBNull.Value. Its defaults blank name, prefix and address, set
 * allowonlinebooking to true and set deleted to false, so both flags read as definite values on a
 * new record. defaultinterval gets no default here.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cClinic : cDBBaseRec
    {

        /// <summary>
        /// The constructors only hand their argument to cDBBaseRec.
        /// </summary>
        public cClinic(){}

        public cClinic(long id) : base(id){}

        public cClinic(DataRow Row) : base(Row){}

        /// <summary>
        /// The base defaults run first. Then allowonlinebooking starts true, the only flag in this
        /// record that defaults to true, and deleted starts false.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["name"] = "";
            Row["prefix"] = "";
            Row["address"] = "";
            Row["allowonlinebooking"] = true;
            Row["deleted"] = false;
        }
         
        public string name
        {
            get { object Value = Row["name"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["name"] = DBNull.Value; else Row["name"] = value; }
        }
        public string prefix
        {
            get { object Value = Row["prefix"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["prefix"] = DBNull.Value; else Row["prefix"] = value; }
        }
        public string address
        {
            get { object Value = Row["address"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["address"] = DBNull.Value; else Row["address"] = value; }
        }
        /// <summary>
        /// This is an Int16 column, so the getter needs a boxed Int16. Values outside -32768 to
        /// 32767 cannot be assigned through this property.
        /// </summary>
        public Int16? defaultinterval
        {
            get { object Value = Row["defaultinterval"]; if (!(Value is DBNull)) return (Int16?)(Value); else return default (Int16?);}
            set { if(value == null) Row["defaultinterval"] = DBNull.Value; else Row["defaultinterval"] = value; }
        }
        public bool? allowonlinebooking
        {
            get { object Value = Row["allowonlinebooking"]; if (!(Value is DBNull)) return (bool?)(Value); else return default (bool?);}
            set { if(value == null) Row["allowonlinebooking"] = DBNull.Value; else Row["allowonlinebooking"] = value; }
        }
        /// <summary>
        /// deleted is an ordinary column here, and setting it to true removes nothing by itself.
        /// Reading null means the column holds DBNull, which is distinct from false.
        /// </summary>
        public bool? deleted
        {
            get { object Value = Row["deleted"]; if (!(Value is DBNull)) return (bool?)(Value); else return default (bool?);}
            set { if(value == null) Row["deleted"] = DBNull.Value; else Row["deleted"] = value; }
        }
        /// <summary>
        /// The audit ids and times are plain properties, and nothing in this class writes them.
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
