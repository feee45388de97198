/*
 * Wraps one data row that ties a staff id to a record over the Row held by cDBBaseRec. The record
 * is given as a short recordtype plus a long record_id, with a description and a lastaccess time
 * alongside. Only description gets a default, an empty string set after the base defaults. Getters
 * return "" or null for DBNull, setters store DBNull for null, and no property checks another.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cMru : cDBBaseRec
	{
		public cMru() {}
		public cMru(long id) : base(id) {}
		public cMru(DataRow Row) : base(Row) {}
		
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["description"] = "";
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
		public short? recordtype
		{
			get
			{
				// The column must hold a boxed short (Int16). Unboxing a boxed int to short?
				// throws InvalidCastException even when the number fits.
				object o = Row["recordtype"];
				if (!(o is DBNull)) return (short?)o;
				return null;
			}
			set
			{
				// (short)value unwraps the nullable, so recordtype = 3 stores a boxed short 3 that
				// the getter unboxes back to 3.
				if (value == null) Row["recordtype"] = DBNull.Value;
				else Row["recordtype"] = (short)value;
			}
		}
		public long? record_id
		{
			get
			{
				object o = Row["record_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["record_id"] = DBNull.Value;
				else Row["record_id"] = (long)value;
			}
		}
		public String description
		{
			get
			{
				object o = Row["description"];
				if (!(o is DBNull)) return (String)o;
				return "";
			}
			set
			{
				if (value == null) Row["description"] = DBNull.Value;
				else Row["description"] = value;
			}
		}
		public DateTime? lastaccess
		{
			get
			{
				// No code here sets lastaccess. It returns null until a caller assigns a time or
				// the row already holds one.
				object o = Row["lastaccess"];
				if (!(o is DBNull)) return (DateTime?)o;
				return null;
			}
			set
			{
				if (value == null) Row["lastaccess"] = DBNull.Value;
				else Row["lastaccess"] = (DateTime)value;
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
