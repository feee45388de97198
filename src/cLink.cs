/*
 * Wraps one data row of link columns in typed properties over the Row held by cDBBaseRec. These
 * cover msg_id, task_id and flag_id, a long list of nullable ref_*_id columns, one ref_form_name
 * text column and four audit columns. Each property reads or writes exactly one column by name, so
 * a column missing from the row's table makes the DataRow indexer throw ArgumentException. Nothing
 * here checks how many ref columns are filled, so any mix of them may be set or left as DBNull.
 * Only ref_form_name gets a default, and it is set after the base defaults run.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cLink : cDBBaseRec
	{
		/// <summary>
		/// Each constructor only forwards its argument to the matching base constructor and adds no
		/// work of its own.
		/// </summary>
		public cLink() {}
		public cLink(long id) : base(id) {}
		public cLink(DataRow Row) : base(Row) {}
		
		/// <summary>
		/// Only the text column gets a default. Every id column stays as the base leaves it, and
		/// the getters below report it as null when it holds DBNull.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["ref_form_name"] = "";
		}
		
		
		
		public long? msg_id
		{
			get
			{
				// The column is read as an object first. DBNull returns null; anything else is
				// unboxed to long?, which needs the column to hold a boxed long.
				object o = Row["msg_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				// Null maps to DBNull.Value so that clearing the property clears the column.
				// Otherwise (long) unwraps the nullable and a plain boxed long is stored, which is
				// what the getter's unboxing expects.
				if (value == null) Row["msg_id"] = DBNull.Value;
				else Row["msg_id"] = (long)value;
			}
		}
		public long? task_id
		{
			get
			{
				// Example: after task_id = 42 the column holds a boxed long 42 and task_id returns
				// 42. After task_id = null it holds DBNull and task_id returns null.
				object o = Row["task_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["task_id"] = DBNull.Value;
				else Row["task_id"] = (long)value;
			}
		}
		public long? flag_id
		{
			get
			{
				object o = Row["flag_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["flag_id"] = DBNull.Value;
				else Row["flag_id"] = (long)value;
			}
		}
		/// <summary>
		/// Each ref_*_id property from here on follows the same pattern and works on its own column
		/// only. Setting one does not clear or check any other.
		/// </summary>
		public long? ref_per_id
		{
			get
			{
				object o = Row["ref_per_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_per_id"] = DBNull.Value;
				else Row["ref_per_id"] = (long)value;
			}
		}
		public long? ref_staff_id
		{
			get
			{
				object o = Row["ref_staff_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_staff_id"] = DBNull.Value;
				else Row["ref_staff_id"] = (long)value;
			}
		}
		public long? ref_app_id
		{
			get
			{
				object o = Row["ref_app_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_app_id"] = DBNull.Value;
				else Row["ref_app_id"] = (long)value;
			}
		}
		public long? ref_inv_id
		{
			get
			{
				object o = Row["ref_inv_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_inv_id"] = DBNull.Value;
				else Row["ref_inv_id"] = (long)value;
			}
		}
		public long? ref_pay_id
		{
			get
			{
				object o = Row["ref_pay_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_pay_id"] = DBNull.Value;
				else Row["ref_pay_id"] = (long)value;
			}
		}
		public long? ref_credit_id
		{
			get
			{
				object o = Row["ref_credit_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_credit_id"] = DBNull.Value;
				else Row["ref_credit_id"] = (long)value;
			}
		}
		public long? ref_refund_id
		{
			get
			{
				object o = Row["ref_refund_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_refund_id"] = DBNull.Value;
				else Row["ref_refund_id"] = (long)value;
			}
		}
		public long? ref_po_id
		{
			get
			{
				object o = Row["ref_po_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_po_id"] = DBNull.Value;
				else Row["ref_po_id"] = (long)value;
			}
		}
		public long? ref_sess_id
		{
			get
			{
				object o = Row["ref_sess_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_sess_id"] = DBNull.Value;
				else Row["ref_sess_id"] = (long)value;
			}
		}
		public long? ref_cas_id
		{
			get
			{
				object o = Row["ref_cas_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_cas_id"] = DBNull.Value;
				else Row["ref_cas_id"] = (long)value;
			}
		}
		public long? ref_task_id
		{
			get
			{
				object o = Row["ref_task_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_task_id"] = DBNull.Value;
				else Row["ref_task_id"] = (long)value;
			}
		}
		public long? ref_item_id
		{
			get
			{
				object o = Row["ref_item_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_item_id"] = DBNull.Value;
				else Row["ref_item_id"] = (long)value;
			}
		}
		public long? ref_cn_per_id
		{
			get
			{
				object o = Row["ref_cn_per_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_cn_per_id"] = DBNull.Value;
				else Row["ref_cn_per_id"] = (long)value;
			}
		}
		public long? ref_visnote_id
		{
			get
			{
				object o = Row["ref_visnote_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_visnote_id"] = DBNull.Value;
				else Row["ref_visnote_id"] = (long)value;
			}
		}
		public long? ref_img_id
		{
			get
			{
				object o = Row["ref_img_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_img_id"] = DBNull.Value;
				else Row["ref_img_id"] = (long)value;
			}
		}
		public long? ref_fileatt_id
		{
			get
			{
				object o = Row["ref_fileatt_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_fileatt_id"] = DBNull.Value;
				else Row["ref_fileatt_id"] = (long)value;
			}
		}
		public long? ref_ticket_id
		{
			get
			{
				object o = Row["ref_ticket_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_ticket_id"] = DBNull.Value;
				else Row["ref_ticket_id"] = (long)value;
			}
		}
		public long? ref_company_id
		{
			get
			{
				object o = Row["ref_company_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_company_id"] = DBNull.Value;
				else Row["ref_company_id"] = (long)value;
			}
		}
		public long? ref_email_id
		{
			get
			{
				object o = Row["ref_email_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_email_id"] = DBNull.Value;
				else Row["ref_email_id"] = (long)value;
			}
		}
		public long? ref_form_id
		{
			get
			{
				object o = Row["ref_form_id"];
				if (!(o is DBNull)) return (long?)o;
				return null;
			}
			set
			{
				if (value == null) Row["ref_form_id"] = DBNull.Value;
				else Row["ref_form_id"] = (long)value;
			}
		}
		/// <summary>
		/// This is the one text property in the class. Unlike the id properties, DBNull reads as an
		/// empty string rather than null.
		/// </summary>
		public String ref_form_name
		{
			get
			{
				// (String)o throws InvalidCastException if the column holds a non-string value,
				// since only DBNull is screened out before the cast.
				object o = Row["ref_form_name"];
				if (!(o is DBNull)) return (String)o;
				return "";
			}
			set
			{
				// Setting null stores DBNull, which the getter then returns as "", so a cleared
				// form name and an empty one look the same to callers.
				if (value == null) Row["ref_form_name"] = DBNull.Value;
				else Row["ref_form_name"] = value;
			}
		}
		/// <summary>
		/// The four audit properties are plain accessors, and nothing in this class sets or reads
		/// them.
		/// </summary>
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
				// The unboxing cast to DateTime? needs the column to hold a boxed DateTime. DBNull
				// is screened out first and returns null.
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
