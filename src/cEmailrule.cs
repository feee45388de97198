/*
 * Exposes one email rule record as typed properties over a DataRow held by the cDBBaseRec base
 * class, and each constructor passes its argument, if any, on to that base. Every property reads
 * and writes the column of the same name directly, and nothing is cached in this class, so each
 * change lands in the row at once. PopulateRowDefaults gives starting values to a subset of
 * columns: empty strings, false flags and zero codes. Getters turn DBNull into "" for text columns
 * and into null for the others, and setters turn null back into DBNull.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cEmailrule : cDBBaseRec
	{
		public cEmailrule() : base() { }
		public cEmailrule(long id) : base(id) { }
		public cEmailrule(DataRow Row) : base(Row) { }
		/// <summary>
		/// Calls the base first so its defaults are in place before these are written. Columns not
		/// listed here, such as idx, personalrule_staff_id, the folder ids and the audit columns,
		/// keep whatever value the row already holds.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			// Text columns start as "" rather than DBNull, which is also what their getters return
			// for DBNull.
			Row["name"] = "";
			Row["emailacc_ids"] = "";
			Row["onsend"] = false;
			// The three condition slots and the three action slots start at code 0. The getters
			// later unbox the stored value as short?, so these columns must hold Int16 values, or
			// reading them throws InvalidCastException.
			Row["condition1"] = 0;
			Row["condition2"] = 0;
			Row["condition3"] = 0;
			Row["condition1_vals"] = "";
			Row["condition2_vals"] = "";
			Row["condition3_vals"] = "";
			Row["or_conditions"] = false;
			Row["action1"] = 0;
			Row["action2"] = 0;
			Row["action3"] = 0;
			Row["stopafter"] = false;
			Row["applytospam"] = false;
			Row["haserrors"] = false;
			Row["disabled"] = false;
		}
		/// <summary>
		/// Setting null stores DBNull, and a later read returns "" rather than null. For example,
		/// name = null followed by reading name gives "".
		/// </summary>
		public string name
		{
			get { object o = Row["name"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["name"] = DBNull.Value; else Row["name"] = value; }
		}
		public short? idx
		{
			// Returns null for DBNull. Any other value is unboxed straight to short?, which throws
			// InvalidCastException if the column holds another numeric type, such as int.
			get { object o = Row["idx"]; if (o is DBNull) return null; return (short?)o; }
			set { if (value == null) Row["idx"] = DBNull.Value; else Row["idx"] = value; }
		}
		public string emailacc_ids
		{
			// Kept as one raw string, and no splitting or parsing of it happens in this class.
			get { object o = Row["emailacc_ids"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["emailacc_ids"] = DBNull.Value; else Row["emailacc_ids"] = value; }
		}
		public long? personalrule_staff_id 
		{
			get { object o = Row["personalrule_staff_id"]; if (o is DBNull) return null; return (long?)o; }
			set { if (value == null) Row["personalrule_staff_id"] = DBNull.Value; else Row["personalrule_staff_id"] = value; }
		}
		public bool? onsend
		{
			get { object o = Row["onsend"]; if (o is DBNull) return null; return (bool?)o; }
			set { if (value == null) Row["onsend"] = DBNull.Value; else Row["onsend"] = value; }
		}
		/// <summary>
		/// Each numbered condition pairs by name with its _vals string. The short and the string
		/// are read and written independently, and this class does nothing to keep them consistent.
		/// </summary>
		public short? condition1
		{
			get { object o = Row["condition1"]; if (o is DBNull) return null; return (short?)o; }
			set { if (value == null) Row["condition1"] = DBNull.Value; else Row["condition1"] = value; }
		}
		public short? condition2
		{
			get { object o = Row["condition2"]; if (o is DBNull) return null; return (short?)o; }
			set { if (value == null) Row["condition2"] = DBNull.Value; else Row["condition2"] = value; }
		}
		public short? condition3
		{
			get { object o = Row["condition3"]; if (o is DBNull) return null; return (short?)o; }
			set { if (value == null) Row["condition3"] = DBNull.Value; else Row["condition3"] = value; }
		}
		public string condition1_vals
		{
			get { object o = Row["condition1_vals"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["condition1_vals"] = DBNull.Value; else Row["condition1_vals"] = value; }
		}
		public string condition2_vals
		{
			get { object o = Row["condition2_vals"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["condition2_vals"] = DBNull.Value; else Row["condition2_vals"] = value; }
		}
		public string condition3_vals
		{
			get { object o = Row["condition3_vals"]; if (o is DBNull) return ""; return (string)o; }
			set { if (value == null) Row["condition3_vals"] = DBNull.Value; else Row["condition3_vals"] = value; }
		}
		public bool? or_conditions
		{
			get { object o = Row["or_conditions"]; if (o is DBNull) return null; return (bool?)o; }
			set { if (value == null) Row["or_conditions"] = DBNull.Value; else Row["or_conditions"] = value; }
		}
		/// <summary>
		/// Each action slot pairs by name with its action*_folder_id. That id gets no default here
		/// and reads as null whenever its column is DBNull, regardless of the action code.
		/// </summary>
		public short? action1
		{
			get { object o = Row["action1"]; if (o is DBNull) return null; return (short?)o; }
			set { if (value == null) Row["action1"] = DBNull.Value; else Row["action1"] = value; }
		}
		public short? action2
		{
			get { object o = Row["action2"]; if (o is DBNull) return null; return (short?)o; }
			set { if (value == null) Row["action2"] = DBNull.Value; else Row["action2"] = value; }
		}
		public short? action3
		{
			get { object o = Row["action3"]; if (o is DBNull) return null; return (short?)o; }
			set { if (value == null) Row["action3"] = DBNull.Value; else Row["action3"] = value; }
		}
		public long? action1_folder_id
		{
			get { object o = Row["action1_folder_id"]; if (o is DBNull) return null; return (long?)o; }
			set { if (value == null) Row["action1_folder_id"] = DBNull.Value; else Row["action1_folder_id"] = value; }
		}
		public long? action2_folder_id
		{
			get { object o = Row["action2_folder_id"]; if (o is DBNull) return null; return (long?)o; }
			set { if (value == null) Row["action2_folder_id"] = DBNull.Value; else Row["action2_folder_id"] = value; }
		}
		public long? action3_folder_id
		{
			get { object o = Row["action3_folder_id"]; if (o is DBNull) return null; return (long?)o; }
			set { if (value == null) Row["action3_folder_id"] = DBNull.Value; else Row["action3_folder_id"] = value; }
		}
		public bool? stopafter
		{
			get { object o = Row["stopafter"]; if (o is DBNull) return null; return (bool?)o; }
			set { if (value == null) Row["stopafter"] = DBNull.Value; else Row["stopafter"] = value; }
		}
		public bool? applytospam
		{
			get { object o = Row["applytospam"]; if (o is DBNull) return null; return (bool?)o; }
			set { if (value == null) Row["applytospam"] = DBNull.Value; else Row["applytospam"] = value; }
		}
		public bool? haserrors
		{
			get { object o = Row["haserrors"]; if (o is DBNull) return null; return (bool?)o; }
			set { if (value == null) Row["haserrors"] = DBNull.Value; else Row["haserrors"] = value; }
		}
		public bool? disabled
		{
			get { object o = Row["disabled"]; if (o is DBNull) return null; return (bool?)o; }
			set { if (value == null) Row["disabled"] = DBNull.Value; else Row["disabled"] = value; }
		}
		public long? updatedby_staff_id
		{
			get { object o = Row["updatedby_staff_id"]; if (o is DBNull) return null; return (long?)o; }
			set { if (value == null) Row["updatedby_staff_id"] = DBNull.Value; else Row["updatedby_staff_id"] = value; }
		}
		/// <summary>
		/// The four audit columns are never filled by this class, either in PopulateRowDefaults or
		/// as a side effect of another setter. The DateTime? unbox requires the column to hold
		/// DateTime values.
		/// </summary>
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
