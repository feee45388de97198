/*
 * Wraps one data row of layout settings in typed properties that read and write the Row held by
 * cDBBaseRec by column name. The three constructors pass an id, an existing DataRow or nothing to
 * the base. PopulateRowDefaults fills the four text columns with empty strings after the base has
 * set its own defaults. Getters turn DBNull into an empty string or null, and setters turn null
 * back into DBNull.Value.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cLayout : cDBBaseRec
	{
		public cLayout() {}
		public cLayout(long id) : base(id) {}
		public cLayout(DataRow Row) : base(Row) {}
		
		/// <summary>
		/// Base defaults run first, so the empty strings here are written after them. staff_id,
		/// report_id, data, data2 and the audit columns are not set here.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["section"] = "";
			Row["name"] = "";
			Row["printlayout"] = "";
			Row["previewfield"] = "";
		}
		
		
		
		
		public String section
		{
			get
			{
				// A column holding DBNull reads as an empty string. After section = null the
				// getter returns "", so a cleared value and an empty one cannot be told apart by
				// reading.
				object o = Row["section"];
				if (!(o is DBNull)) return (String)o;
				return "";
			}
			set
			{
				if (value == null) Row["section"] = DBNull.Value;
				else Row["section"] = value;
			}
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
		public long? staff_id
		{
			get
			{
				object o = Row["staff_id"];
				// The unboxing cast needs the column to hold a boxed long; a boxed int, for
				// example, throws InvalidCastException.
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["staff_id"] = DBNull.Value;
				else Row["staff_id"] = (long)value;
			}
		}
		public long? report_id
		{
			get
			{
				object o = Row["report_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["report_id"] = DBNull.Value;
				else Row["report_id"] = (long)value;
			}
		}
		/// <summary>
		/// The value is passed through uncast, so the caller gets whatever object type the column
		/// holds, and DBNull comes back as null.
		/// </summary>
		public object data
		{
			get
			{
				object o = Row["data"];
				if (!(o is DBNull)) return o;
				return null;
			}
			set
			{
				if (value == null) Row["data"] = DBNull.Value;
				else Row["data"] = value;
			}
		}
		public object data2
		{
			get
			{
				object o = Row["data2"];
				if (!(o is DBNull)) return o;
				return null;
			}
			set
			{
				if (value == null) Row["data2"] = DBNull.Value;
				else Row["data2"] = value;
			}
		}
		public String printlayout
		{
			get
			{
				object o = Row["printlayout"];
				if (!(o is DBNull)) return (String)o;
				return "";
			}
			set
			{
				if (value == null) Row["printlayout"] = DBNull.Value;
				else Row["printlayout"] = value;
			}
		}
		public String previewfield
		{
			get
			{
				object o = Row["previewfield"];
				if (!(o is DBNull)) return (String)o;
				return "";
			}
			set
			{
				if (value == null) Row["previewfield"] = DBNull.Value;
				else Row["previewfield"] = value;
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
