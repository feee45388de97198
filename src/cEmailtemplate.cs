/*
 * Holds one template row with a name, a subject, body text and a short emailtype code, plus audit
 * columns. Each property reads and writes the DataRow owned by cDBBaseRec, with DBNull shown as ""
 * for text and null for the rest.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cEmailtemplate : cDBBaseRec
	{
		public cEmailtemplate() : base() { }
		public cEmailtemplate(long id) : base(id) { }
		public cEmailtemplate(DataRow Row) : base(Row) { }
		/// <summary>
		/// Only the three text columns are defaulted. emailtype stays as the row already holds it
		/// and reads as null if that value is DBNull.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["name"] = "";
			Row["subject"] = "";
			Row["body"] = "";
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
		public short? emailtype
		{
			// The short? unbox needs an Int16 column. A boxed int holding the same number, say 1,
			// would still throw InvalidCastException.
			get { object o = Row["emailtype"]; if (o is DBNull) return null; return (short?)o; }
			set { if (value == null) Row["emailtype"] = DBNull.Value; else Row["emailtype"] = value; }
		}
		public string body
		{
			// Assigning null stores DBNull, which reads back as "", so a cleared body is
			// indistinguishable from an empty one.
			get { object o = Row["body"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["body"] = DBNull.Value; else Row["body"] = value; }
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
