/*
 * Wraps one DataRow describing an email folder on top of cDBBaseRec. It holds the folder's name,
 * an owning staff id, a public flag, an optional parent folder id and audit columns. Properties
 * read and write their same-named columns directly. On read, DBNull becomes "" for name and null
 * elsewhere; on write, null becomes DBNull.
 */
using System;
using System.Data;
using System.Data.Common;

namespace ObvaNex
{

	public class cEmailfolder : cDBBaseRec
	{
		public cEmailfolder() : base () {}
		public cEmailfolder(Int64 id) : base(id) {}
		public cEmailfolder(DataRow Row) : base(Row) {}

		/// <summary>
		/// Only name and ispublic get defaults here, after the base defaults. staff_id and
		/// parent_emailfolder_id keep whatever the base step or the table supplies until they are
		/// assigned.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["name"] = "";
			Row["ispublic"] = false;
		}
		public string name
		{
			get
			{
				object o = Row["name"];
				if (o is DBNull) return "";
				return (string)o;
			}
			set
			{
				if (value == null)
				{
					Row["name"] = DBNull.Value;
					return;
				}
				Row["name"] = value;
			}
		}
		public Int64? staff_id
		{
			get
			{
				object o = Row["staff_id"];
				if (o is DBNull) return null;
				return (Int64?)o;
			}
			set
			{
				if (value == null)
				{
					Row["staff_id"] = DBNull.Value;
					return;
				}
				Row["staff_id"] = value;
			}
		}
		public bool? ispublic
		{
			get
			{
				object o = Row["ispublic"];
				if (o is DBNull) return null;
				return (bool?)o;
			}
			set
			{
				if (value == null)
				{
					Row["ispublic"] = DBNull.Value;
					return;
				}
				Row["ispublic"] = value;
			}
		}
		/// <summary>
		/// Assigning null stores DBNull and reads back as null. A non-null value must unbox as
		/// Int64, so the column has to hold 64-bit integers. The id is stored as given, without any
		/// lookup of the referenced folder.
		/// </summary>
		public Int64? parent_emailfolder_id
		{
			get
			{
				object o = Row["parent_emailfolder_id"];
				if (o is DBNull) return null;
				return (Int64?)o;
			}
			set
			{
				if (value == null)
				{
					Row["parent_emailfolder_id"] = DBNull.Value;
					return;
				}
				Row["parent_emailfolder_id"] = value;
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
