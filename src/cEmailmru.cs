/*
 * Wraps one DataRow holding an email address, a display name, a confirmed flag and audit columns,
 * on top of cDBBaseRec. Properties read and write their same-named columns directly. On read,
 * email and displayname turn DBNull into "" and the other properties turn it into null; every
 * setter turns null into DBNull.
 */
using System;
using System.Data;
using System.Data.Common;

namespace ObvaNex
{

	public class cEmailmru : cDBBaseRec
	{
		public cEmailmru() : base () {}
		public cEmailmru(Int64 id) : base(id) {}
		public cEmailmru(DataRow Row) : base(Row) {}

		/// <summary>
		/// Sets email and displayname to empty text and confirmed to false after the base defaults.
		/// A fresh record therefore reads "", "" and false rather than DBNull values.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["email"] = "";
			Row["displayname"] = "";
			Row["confirmed"] = false;
		}
		/// <summary>
		/// Assigning null to email stores DBNull, yet the getter then returns "", the same as an
		/// empty address. No format or duplicate check is made on the text.
		/// </summary>
		public string email
		{
			get
			{
				object o = Row["email"];
				if (o is DBNull) return "";
				return (string)o;
			}
			set
			{
				if (value == null)
				{
					Row["email"] = DBNull.Value;
					return;
				}
				Row["email"] = value;
			}
		}
		public string displayname
		{
			get
			{
				object o = Row["displayname"];
				if (o is DBNull) return "";
				return (string)o;
			}
			set
			{
				if (value == null)
				{
					Row["displayname"] = DBNull.Value;
					return;
				}
				Row["displayname"] = value;
			}
		}
		public bool? confirmed
		{
			get
			{
				object o = Row["confirmed"];
				if (o is DBNull) return null;
				return (bool?)o;
			}
			set
			{
				if (value == null)
				{
					Row["confirmed"] = DBNull.Value;
					return;
				}
				Row["confirmed"] = value;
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
