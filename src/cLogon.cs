/*
 * Wraps one data row of logon columns in typed properties over the Row held by cDBBaseRec: a staff
 * id, user and machine names, an address, a ping time and two flags. After the base defaults,
 * PopulateRowDefaults sets the five text columns to empty strings and isonlinediary to false; ping
 * and query are left unset. Text getters turn DBNull into "" and the other getters turn it into
 * null. Every setter turns null into DBNull.Value.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cLogon : cDBBaseRec
	{
		public cLogon() {}
		public cLogon(long id) : base(id) {}
		public cLogon(DataRow Row) : base(Row) {}
		
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["username"] = "";
			Row["pcid"] = "";
			Row["pcname"] = "";
			Row["ipaddress"] = "";
			Row["winusername"] = "";
			// Storing false here means a new row reads isonlinediary as false rather than null.
			// query gets no such default and reads null while its column is DBNull.
			Row["isonlinediary"] = false;
		}
		
		
		
		
		public long? staff_id
		{
			get
			{
				object o = Row["staff_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["staff_id"] = DBNull.Value;
				else Row["staff_id"] = (long)value;
			}
		}
		public String username
		{
			get
			{
				// Because of the empty default and the DBNull-to-"" rule, username reads as ""
				// both on a new row and after username = null.
				object o = Row["username"];
				if (!(o is DBNull)) return (String)o;
				return "";
			}
			set
			{
				if (value == null) Row["username"] = DBNull.Value;
				else Row["username"] = value;
			}
		}
		public String pcid
		{
			get
			{
				object o = Row["pcid"];
				if (!(o is DBNull)) return (String)o;
				return "";
			}
			set
			{
				if (value == null) Row["pcid"] = DBNull.Value;
				else Row["pcid"] = value;
			}
		}
		public String pcname
		{
			get
			{
				object o = Row["pcname"];
				if (!(o is DBNull)) return (String)o;
				return "";
			}
			set
			{
				if (value == null) Row["pcname"] = DBNull.Value;
				else Row["pcname"] = value;
			}
		}
		public String ipaddress
		{
			get
			{
				// The text is returned as stored, and no format check is made on it.
				object o = Row["ipaddress"];
				if (!(o is DBNull)) return (String)o;
				return "";
			}
			set
			{
				if (value == null) Row["ipaddress"] = DBNull.Value;
				else Row["ipaddress"] = value;
			}
		}
		public String winusername
		{
			get
			{
				object o = Row["winusername"];
				if (!(o is DBNull)) return (String)o;
				return "";
			}
			set
			{
				if (value == null) Row["winusername"] = DBNull.Value;
				else Row["winusername"] = value;
			}
		}
		/// <summary>
		/// ping is stored and returned as given; nothing here compares it with the current time.
		/// </summary>
		public DateTime? ping
		{
			get
			{
				object o = Row["ping"];
				if (!(o is DBNull)) return (DateTime?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ping"] = DBNull.Value;
				else Row["ping"] = (DateTime)value;
			}
		}
		public bool? query
		{
			get
			{
				// The getter has three results: true, false, or null when the column is DBNull.
				// The unboxing cast needs a boxed bool in the column.
				object o = Row["query"];
				if (!(o is DBNull)) return (bool?)o;
				return null;
			}
			set
			{
				// (bool)value unwraps the nullable, so the column holds a plain boxed bool.
				if (value == null) Row["query"] = DBNull.Value;
				else Row["query"] = (bool)value;
			}
		}
		public bool? isonlinediary
		{
			get
			{
				object o = Row["isonlinediary"];
				if (!(o is DBNull)) return (bool?)o;
				return null;
			}
			set
			{
				if (value == null) Row["isonlinediary"] = DBNull.Value;
				else Row["isonlinediary"] = (bool)value;
			}
		}
		public long? updatedby_staff_id
		{
			get
			{
				object o = Row["updatedby_staff_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["updatedby_staff_id"] = DBNull.Value;
				else Row["updatedby_staff_id"] = (long)value;
			}
		}
		public DateTime? updatedon
		{
			get
			{
				object o = Row["updatedon"];
				if (!(o is DBNull)) return (DateTime?)o;
				return null;
			}
			set
			{
				if (value == null) Row["updatedon"] = DBNull.Value;
				else Row["updatedon"] = (DateTime)value;
			}
		}
		public long? createdby_staff_id
		{
			get
			{
				object o = Row["createdby_staff_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["createdby_staff_id"] = DBNull.Value;
				else Row["createdby_staff_id"] = (long)value;
			}
		}
		public DateTime? createdon
		{
			get
			{
				object o = Row["createdon"];
				if (!(o is DBNull)) return (DateTime?)o;
				return null;
			}
			set
			{
				if (value == null) Row["createdon"] = DBNull.Value;
				else Row["createdon"] = (DateTime)value;
			}
		}
	}
}
