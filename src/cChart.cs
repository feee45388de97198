/*
 * Gives a typed view over one row using the same null mapping as the other records: DBNull reads
 * as null, or as an empty string for text columns, and null writes back as DBNull.Value.
 * PopulateRowDefaults runs the base defaults and then blanks name, classref, valuefield,
 * argumentfield, seriesfield and printlayout, and sets showatstartup to false. A fresh record
 * therefore has no null text in those columns and a definite startup flag.
 */
using System;
using System.Data;

namespace ObvaNex
{
    public class cChart : cDBBaseRec
    {

        /// <summary>
        /// All three constructors defer to cDBBaseRec and add nothing.
        /// </summary>
        public cChart(){}

        public cChart(long id) : base(id){}

        public cChart(DataRow Row) : base(Row){}

        /// <summary>
        /// The base defaults come first, so these later assignments overwrite any value the base
        /// wrote to the same columns. showatstartup gets false so that its bool? getter returns
        /// false, not null, until it is set.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["name"] = "";
            Row["classref"] = "";
            Row["showatstartup"] = false;
            Row["valuefield"] = "";
            Row["argumentfield"] = "";
            Row["seriesfield"] = "";
            Row["printlayout"] = "";
        }
         
        public string name
        {
            get { object Value = Row["name"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["name"] = DBNull.Value; else Row["name"] = value; }
        }
        public string classref
        {
            get { object Value = Row["classref"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["classref"] = DBNull.Value; else Row["classref"] = value; }
        }
        /// <summary>
        /// report_id has no default here and reads as null whenever the column holds DBNull.
        /// </summary>
        public long? report_id
        {
            get { object Value = Row["report_id"]; if (!(Value is DBNull)) return (long?)(Value); else return default (long?);}
            set { if(value == null) Row["report_id"] = DBNull.Value; else Row["report_id"] = value; }
        }
        public bool? showatstartup
        {
            get { object Value = Row["showatstartup"]; if (!(Value is DBNull)) return (bool?)(Value); else return default (bool?);}
            set { if(value == null) Row["showatstartup"] = DBNull.Value; else Row["showatstartup"] = value; }
        }
        public string valuefield
        {
            get { object Value = Row["valuefield"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["valuefield"] = DBNull.Value; else Row["valuefield"] = value; }
        }
        public string argumentfield
        {
            get { object Value = Row["argumentfield"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["argumentfield"] = DBNull.Value; else Row["argumentfield"] = value; }
        }
        public string seriesfield
        {
            get { object Value = Row["seriesfield"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["seriesfield"] = DBNull.Value; else Row["seriesfield"] = value; }
        }
        /// <summary>
        /// The getter requires a boxed Int16. A wider integer type in the column throws
        /// InvalidCastException instead of narrowing, and the same holds for valuefieldop and
        /// dategroupop.
        /// </summary>
        public Int16? charttype
        {
            get { object Value = Row["charttype"]; if (!(Value is DBNull)) return (Int16?)(Value); else return default (Int16?);}
            set { if(value == null) Row["charttype"] = DBNull.Value; else Row["charttype"] = value; }
        }
        public Int16? valuefieldop
        {
            get { object Value = Row["valuefieldop"]; if (!(Value is DBNull)) return (Int16?)(Value); else return default (Int16?);}
            set { if(value == null) Row["valuefieldop"] = DBNull.Value; else Row["valuefieldop"] = value; }
        }
        public Int16? dategroupop
        {
            get { object Value = Row["dategroupop"]; if (!(Value is DBNull)) return (Int16?)(Value); else return default (Int16?);}
            set { if(value == null) Row["dategroupop"] = DBNull.Value; else Row["dategroupop"] = value; }
        }
        /// <summary>
        /// There is no cast here: any object in the column comes back as is, and only DBNull
        /// becomes null. Callers must check the runtime type themselves before using it.
        /// </summary>
        public object chartcontrol
        {
            get { object Value = Row["chartcontrol"]; if (!(Value is DBNull)) return Value; else return null;}
            set { if(value == null) Row["chartcontrol"] = DBNull.Value; else Row["chartcontrol"] = value; }
        }
        /// <summary>
        /// This class stores and returns the text unchanged. A null assignment later reads back as
        /// an empty string.
        /// </summary>
        public string printlayout
        {
            get { object Value = Row["printlayout"]; if (!(Value is DBNull)) return (String)(Value); else return "";}
            set { if(value == null) Row["printlayout"] = DBNull.Value; else Row["printlayout"] = value; }
        }
        /// <summary>
        /// The audit columns follow the same nullable pattern and are not filled by this class.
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
