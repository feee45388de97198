/*
 * Wraps a row that ties a password string and a password type to a per_id value, exposing each
 * column as a typed property over the inherited Row. The string column reads DBNull as "", the
 * other columns read it as null, and every setter stores null as DBNull. PopulateRowDefaults runs
 * the base defaults first, then sets passwd to "" and passwdtype to 0.
 */
using System;
using System.Data;
using System.Security.Cryptography;
namespace ObvaNex
{
	public class
	cPerpasswd : cDBBaseRec
	{
		public
		cPerpasswd()
		: base()
		{
		}
		public
		cPerpasswd(long id)
		: base(id)
		{
		}
		
		public
		cPerpasswd(DataRow Row)
		: base(Row)
		{
		}		
		
		protected override void
		PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			
			// Add default values for any non-null fields that are not in the database schema or are not included in base.Row
			
			Row["passwd"] = "";
			// The literal 0 is a boxed int, while the passwdtype getter unboxes to short?. Reading
			// it back depends on the row's column storing the value as Int16; another stored type
			// would make the getter throw.
			Row["passwdtype"] = 0;
		}
		
		public long?
		per_id
		{
			get
			{
				object v = Row["per_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["per_id"] = value;
				else
					Row["per_id"] = DBNull.Value;
			}
		}
		
		/// <summary>
		/// The string passes through unchanged in both directions, and a DBNull cell reads as "".
		/// </summary>
		public string
		passwd
		{
			get
			{
				object v = Row["passwd"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["passwd"] = DBNull.Value;
				else
					Row["passwd"] = value;
			}
		}
		
		public short?
		passwdtype
		{
			get
			{
				object v = Row["passwdtype"];
				return (v is DBNull) ? (short?)null : (short?)v;
			}
			set
			{
				if (value != null)
					Row["passwdtype"] = value;
				else
					Row["passwdtype"] = DBNull.Value;
			}
		}
		
		public long?
		updatedby_staff_id
		{
			get
			{
				object v = Row["updatedby_staff_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["updatedby_staff_id"] = value;
				else
					Row["updatedby_staff_id"] = DBNull.Value;
			}
		}
		
		public DateTime?
		updatedon
		{
			get
			{
				object v = Row["updatedon"];
				return (v is DBNull) ? (DateTime?)null : (DateTime?)v;
			}
			set
			{
				if (value != null)
					Row["updatedon"] = value;
				else
					Row["updatedon"] = DBNull.Value;
			}
		}
		
		public long?
		createdby_staff_id
		{
			get
			{
				object v = Row["createdby_staff_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["createdby_staff_id"] = value;
				else
					Row["createdby_staff_id"] = DBNull.Value;
			}
		}
		
		public DateTime?
		createdon
		{
			get
			{
				object v = Row["createdon"];
				return (v is DBNull) ? (DateTime?)null : (DateTime?)v;
			}
			set
			{
				if (value != null)
					Row["createdon"] = value;
				else
					Row["createdon"] = DBNull.Value;
			}
		}
	}
}
