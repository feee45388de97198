/*
 * Wraps one data row holding a name, a deleted flag and audit columns in typed properties over the
 * Row held by cDBBaseRec. After the base defaults, new rows get an empty name and deleted set to
 * false. Getters return "" or null for DBNull, and setters store DBNull for null.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cMaritalstatus : cDBBaseRec
	{
		public cMaritalstatus() {}
		public cMaritalstatus(long id) : base(id) {}
		public cMaritalstatus(DataRow Row) : base(Row) {}
		
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["name"] = "";
			Row["deleted"] = false;
		}
		
		
		public String name
		{
			get
			{
				object o = Row["name"];
				if (!(o is DBNull)) return (String)o;
				return "";
			}
			set
			{
				if (value == null) Row["name"] = DBNull.Value;
				else Row["name"] = value;
			}
		}
		/// <summary>
		/// deleted is nullable. It is false on new rows and null only when the column holds DBNull,
		/// for example after deleted = null is assigned.
		/// </summary>
		public bool? deleted
		{
			get
			{
				// Unboxing to bool? needs a boxed bool in the column; any other value type throws
				// InvalidCastException.
				object o = Row["deleted"];
				if (!(o is DBNull)) return (bool?)o;
				return null;
			}
			set
			{
				if (value == null) Row["deleted"] = DBNull.Value;
				else Row["deleted"] = (bool)value;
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
