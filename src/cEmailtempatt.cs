/*
 * Represents one attachment row linked to a template record through emailtemp_id, with an idx
 * value, a name and an untyped data column, plus audit columns. Properties read and write the
 * cDBBaseRec DataRow directly, and name is the only column given a default.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cEmailtempatt : cDBBaseRec
	{
		public cEmailtempatt() : base() { }
		public cEmailtempatt(long id) : base(id) { }
		public cEmailtempatt(DataRow Row) : base(Row) { }
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["name"] = "";
		}
		/// <summary>
		/// idx gets no default here. When the column is DBNull it reads as null, and any non-Int16
		/// value in it throws on unboxing.
		/// </summary>
		public short? idx
		{
			get { object o = Row["idx"]; if (o is DBNull) return null; return (short?)o; }
			set { if (value == null) Row["idx"] = DBNull.Value; else Row["idx"] = value; }
		}
		public string name
		{
			get { object o = Row["name"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["name"] = DBNull.Value; else Row["name"] = value; }
		}
		public long? emailtemp_id
		{
			get { object o = Row["emailtemp_id"]; if (o is DBNull) return null; return (long?)o; }
			set { if (value == null) Row["emailtemp_id"] = DBNull.Value; else Row["emailtemp_id"] = value; }
		}
		public object data
		{
			// Returned as the raw object with no cast, so the caller must know its runtime type.
			// DBNull becomes null, and a null assignment is written back as DBNull.
			get { object o = Row["data"]; if (o is DBNull) return null; return o; }
			set { if (value == null) Row["data"] = DBNull.Value; else Row["data"] = value; }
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
