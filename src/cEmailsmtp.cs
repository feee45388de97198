/*
 * Maps one row of server connection settings onto typed properties: name, server and port, whether
 * authentication is required, a username and password, an SSL flag, two integer auth codes and the
 * audit columns. All state lives in the base class's DataRow. Each getter turns DBNull into "" or
 * null, and each setter turns null into DBNull.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cEmailsmtp : cDBBaseRec
	{
		public cEmailsmtp() : base() { }
		public cEmailsmtp(long id) : base(id) { }
		public cEmailsmtp(DataRow Row) : base(Row) { }
		/// <summary>
		/// port, authmethod and authoptions get no default here, so a new row's values for them
		/// come from whatever the row already holds rather than from this method.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["name"] = "";
			Row["server"] = "";
			Row["authreqd"] = false;
			Row["authusername"] = "";
			Row["authpassword"] = "";
			Row["usessl"] = false;
		}
		public string name
		{
			get { object o = Row["name"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["name"] = DBNull.Value; else Row["name"] = value; }
		}
		public string server
		{
			get { object o = Row["server"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["server"] = DBNull.Value; else Row["server"] = value; }
		}
		public int? port
		{
			// Unboxed as int?, so the port column must hold Int32 values. DBNull reads as null,
			// which leaves the choice of a fallback port to the caller.
			get { object o = Row["port"]; if (o is DBNull) return null; return (int?)o; }
			set { if (value == null) Row["port"] = DBNull.Value; else Row["port"] = value; }
		}
		/// <summary>
		/// authreqd, authusername and authpassword are separate columns, and this class does not
		/// clear the username or password when authreqd is set to false.
		/// </summary>
		public bool? authreqd
		{
			get { object o = Row["authreqd"]; if (o is DBNull) return null; return (bool?)o; }
			set { if (value == null) Row["authreqd"] = DBNull.Value; else Row["authreqd"] = value; }
		}
		public string authusername
		{
			get { object o = Row["authusername"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["authusername"] = DBNull.Value; else Row["authusername"] = value; }
		}
		public string authpassword
		{
			// The password is kept and returned exactly as the string stored in the row, with
			// DBNull read as "". No transformation of it happens in this class.
			get { object o = Row["authpassword"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["authpassword"] = DBNull.Value; else Row["authpassword"] = value; }
		}
		public bool? usessl
		{
			get { object o = Row["usessl"]; if (o is DBNull) return null; return (bool?)o; }
			set { if (value == null) Row["usessl"] = DBNull.Value; else Row["usessl"] = value; }
		}
		public int? authmethod
		{
			// Plain int with no range check in this class, so any value, including negatives, is
			// stored as given.
			get { object o = Row["authmethod"]; if (o is DBNull) return null; return (int?)o; }
			set { if (value == null) Row["authmethod"] = DBNull.Value; else Row["authmethod"] = value; }
		}
		public int? authoptions
		{
			get { object o = Row["authoptions"]; if (o is DBNull) return null; return (int?)o; }
			set { if (value == null) Row["authoptions"] = DBNull.Value; else Row["authoptions"] = value; }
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
