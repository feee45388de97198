/*
 * Wraps one DataRow holding an email address, an isblack flag and audit columns as a typed record
 * built on cDBBaseRec. Each property reads and writes its same-named column directly. On read,
 * DBNull becomes "" for the address and null for the rest; on write, null becomes DBNull.
 */
using System;
using System.Data;
using System.Data.Common;

namespace ObvaNex
{

	public class cEmailbw : cDBBaseRec
	{
		public cEmailbw() : base () {}
		public cEmailbw(Int64 id) : base(id) {}
		public cEmailbw(DataRow Row) : base(Row) {}

		/// <summary>
		/// New records start with an empty address and isblack set to false. These are set after
		/// the base defaults, so these values win.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["address"] = "";
			Row["isblack"] = false;
		}
		public string address
		{
			get
			{
				object o = Row["address"];
				if (o is DBNull) return "";
				return (string)o;
			}
			set
			{
				if (value == null)
				{
					Row["address"] = DBNull.Value;
					return;
				}
				Row["address"] = value;
			}
		}
		/// <summary>
		/// Though defaulted to false, isblack can be set to null, which stores DBNull and reads
		/// back as null. A test such as isblack == true therefore treats a missing flag the same as
		/// false.
		/// </summary>
		public bool? isblack
		{
			get
			{
				object o = Row["isblack"];
				if (o is DBNull) return null;
				return (bool?)o;
			}
			set
			{
				if (value == null)
				{
					Row["isblack"] = DBNull.Value;
					return;
				}
				Row["isblack"] = value;
			}
		}
		public Int64? updatedby_staff_id
		{
			get
			{
				object o = Row["updatedby_staff_id"];
				if (o is DBNull) return null;
				return (Int64?)o;
			}
			set
			{
				if (value == null)
				{
					Row["updatedby_staff_id"] = DBNull.Value;
					return;
				}
				Row["updatedby_staff_id"] = value;
			}
		}
		public DateTime? updatedon
		{
			get
			{
				object o = Row["updatedon"];
				if (o is DBNull) return null;
				return (DateTime?)o;
			}
			set
			{
				if (value == null)
				{
					Row["updatedon"] = DBNull.Value;
					return;
				}
				Row["updatedon"] = value;
			}
		}
		public Int64? createdby_staff_id
		{
			get
			{
				object o = Row["createdby_staff_id"];
				if (o is DBNull) return null;
				return (Int64?)o;
			}
			set
			{
				if (value == null)
				{
					Row["createdby_staff_id"] = DBNull.Value;
					return;
				}
				Row["createdby_staff_id"] = value;
			}
		}
		public DateTime? createdon
		{
			get
			{
				object o = Row["createdon"];
				if (o is DBNull) return null;
				return (DateTime?)o;
			}
			set
			{
				if (value == null)
				{
					Row["createdon"] = DBNull.Value;
					return;
				}
				Row["createdon"] = value;
			}
		}
	}
}
