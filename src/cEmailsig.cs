/*
 * Wraps a stored signature row: a name, a text body in rtfdata, an issnippet flag and four audit
 * columns, all read and written straight through the DataRow that cDBBaseRec holds.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cEmailsig : cDBBaseRec
	{
		public cEmailsig() : base() { }
		public cEmailsig(long id) : base(id) { }
		public cEmailsig(DataRow Row) : base(Row) { }
		/// <summary>
		/// Base defaults are applied first, then both text columns become "" and issnippet becomes
		/// false. The audit columns are left as they are.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["name"] = "";
			Row["rtfdata"] = "";
			Row["issnippet"] = false;
		}
		public string name
		{
			get { object o = Row["name"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["name"] = DBNull.Value; else Row["name"] = value; }
		}
		public string rtfdata
		{
			get { object o = Row["rtfdata"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["rtfdata"] = DBNull.Value; else Row["rtfdata"] = value; }
		}
		public bool? issnippet
		{
			// A row whose issnippet column is DBNull reads as null rather than false, even though
			// new rows start at false, so callers must handle all three states.
			get { object o = Row["issnippet"]; if (o is DBNull) return null; return (bool?)o; }
			set { if (value == null) Row["issnippet"] = DBNull.Value; else Row["issnippet"] = value; }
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
