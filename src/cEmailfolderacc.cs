/*
 * Wraps one DataRow that links an email folder id to a team id and a staff id, plus audit columns,
 * on top of cDBBaseRec. Every property is an Int64? or DateTime? working directly against Row.
 * DBNull maps to null on read, and null maps to DBNull on write.
 */
using System;
using System.Data;
using System.Data.Common;

namespace ObvaNex
{

	public class cEmailfolderacc : cDBBaseRec
	{
		public cEmailfolderacc() : base () {}
		public cEmailfolderacc(Int64 id) : base(id) {}
		public cEmailfolderacc(DataRow Row) : base(Row) {}

		/// <summary>
		/// Adds no defaults of its own. A new record's folder, team and staff ids hold whatever the
		/// base step or table supplies until they are assigned.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
		}
		public Int64? emailfolder_id
		{
			get
			{
				object o = Row["emailfolder_id"];
				if (o is DBNull) return null;
				return (Int64?)o;
			}
			set
			{
				if (value == null)
				{
					Row["emailfolder_id"] = DBNull.Value;
					return;
				}
				Row["emailfolder_id"] = value;
			}
		}
		/// <summary>
		/// team_id and staff_id are independent columns. Nothing here requires exactly one of them
		/// to be set, so both, either or neither may be non-null.
		/// </summary>
		public Int64? team_id
		{
			get
			{
				object o = Row["team_id"];
				if (o is DBNull) return null;
				return (Int64?)o;
			}
			set
			{
				if (value == null)
				{
					Row["team_id"] = DBNull.Value;
					return;
				}
				Row["team_id"] = value;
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
