/*
 * Holds one message template row (a name, a subject, a text body in rtfdata and an attachments
 * string) plus four audit columns. Every property reads or writes the DataRow kept by cDBBaseRec.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cEmailtemp : cDBBaseRec
	{
		public cEmailtemp() : base() { }
		public cEmailtemp(long id) : base(id) { }
		public cEmailtemp(DataRow Row) : base(Row) { }
		/// <summary>
		/// Sets all four text columns to "" after the base defaults, so a new template reads as
		/// blank text instead of throwing or returning null.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["name"] = "";
			Row["subject"] = "";
			Row["rtfdata"] = "";
			Row["attachments"] = "";
		}
		public string name
		{
			get { object o = Row["name"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["name"] = DBNull.Value; else Row["name"] = value; }
		}
		public string subject
		{
			get { object o = Row["subject"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["subject"] = DBNull.Value; else Row["subject"] = value; }
		}
		public string rtfdata
		{
			get { object o = Row["rtfdata"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["rtfdata"] = DBNull.Value; else Row["rtfdata"] = value; }
		}
		public string attachments
		{
			// Attachments are kept as a single string, and any structure inside it is not parsed
			// here. Setting null stores DBNull, which reads back as "".
			get { object o = Row["attachments"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["attachments"] = DBNull.Value; else Row["attachments"] = value; }
		}
		public long? updatedby_staff_id
		{
			get { object o = Row["updatedby_staff_id"]; if (o is DBNull) return null; return (long?)o; }
			set { if (value == null) Row["updatedby_staff_id"] = DBNull.Value; else Row["updatedby_staff_id"] = value; }
		}
		public DateTime? updatedon
		{
			get { object o = Row["updatedon"]; if (o is DBNull) return null; return (DateTime?)o; }
			set { if (value == null) Row["updatedon"] = DBNull.Value; else Row["updatedon"] = value; }
		}
		public long? createdby_staff_id
		{
			get { object o = Row["createdby_staff_id"]; if (o is DBNull) return null; return (long?)o; }
			set { if (value == null) Row["createdby_staff_id"] = DBNull.Value; else Row["createdby_staff_id"] = value; }
		}
		public DateTime? createdon
		{
			get { object o = Row["createdon"]; if (o is DBNull) return null; return (DateTime?)o; }
			set { if (value == null) Row["createdon"] = DBNull.Value; else Row["createdon"] = value; }
		}
	}
}
