/*
 * Wraps one email-archive DataRow as a typed record. It holds sender and recipient names and
 * addresses, subject, importance, status flags, size, plain body, raw eml content, spam data,
 * account and folder ids, three message timestamps and audit columns. The three constructors pass
 * no argument, a numeric id or an existing row to cDBBaseRec, which supplies Row. Each property
 * reads and writes its same-named column in Row directly, with no cached copy, so changes made
 * through the row and through the properties are seen by both. PopulateRowDefaults adds this
 * table's defaults on top of the base class's.
 */
using System;
using System.Data;
using System.Data.Common;

namespace ObvaNex
{

	public class cEmailarchive : cDBBaseRec
	{
		public cEmailarchive() : base () {}
		public cEmailarchive(Int64 id) : base(id) {}
		public cEmailarchive(DataRow Row) : base(Row) {}

		/// <summary>
		/// The base defaults are applied first, so these assignments override any of the same
		/// columns set there. Strings start as empty text and flags as false rather than DBNull, so
		/// a new record reads back "" and false. Columns not listed here, such as size, spam_score,
		/// isspam, eml, the timestamps and the ids, keep whatever value the base step or the table
		/// gives them.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["from_name"] = "";
			Row["from_addr"] = "";
			Row["to_name"] = "";
			Row["to_addr"] = "";
			Row["cc_name"] = "";
			Row["cc_addr"] = "";
			Row["bcc_name"] = "";
			Row["bcc_addr"] = "";
			Row["subject"] = "";
			// The int literal 1 is assigned here, but the importance getter unboxes to Int16?.
			// Reading it back therefore depends on the column's DataType storing the value as an
			// Int16.
			Row["importance"] = 1;
			Row["read"] = false;
			Row["replied"] = false;
			Row["forwarded"] = false;
			Row["has_attachments"] = false;
			Row["plainbody"] = "";
			Row["bounced"] = false;
		}
		/// <summary>
		/// The nullable value properties share one pattern: DBNull in the column reads as null, and
		/// assigning null writes DBNull.Value, so null round-trips. A non-null DateTime? is boxed
		/// as a plain DateTime when stored. The getter's unboxing cast throws InvalidCastException
		/// if the column holds anything other than a DateTime or DBNull.
		/// </summary>
		public DateTime? composeddt
		{
			get
			{
				object o = Row["composeddt"];
				if (o is DBNull) return null;
				return (DateTime?)o;
			}
			set
			{
				if (value == null)
				{
					Row["composeddt"] = DBNull.Value;
					return;
				}
				Row["composeddt"] = value;
			}
		}
		public DateTime? receiveddt
		{
			get
			{
				object o = Row["receiveddt"];
				if (o is DBNull) return null;
				return (DateTime?)o;
			}
			set
			{
				if (value == null)
				{
					Row["receiveddt"] = DBNull.Value;
					return;
				}
				Row["receiveddt"] = value;
			}
		}
		public DateTime? sentdt
		{
			get
			{
				object o = Row["sentdt"];
				if (o is DBNull) return null;
				return (DateTime?)o;
			}
			set
			{
				if (value == null)
				{
					Row["sentdt"] = DBNull.Value;
					return;
				}
				Row["sentdt"] = value;
			}
		}
		/// <summary>
		/// String properties differ from the value properties. Setting null stores DBNull, but
		/// reading DBNull returns "". After from_name = null the getter yields "", so callers
		/// cannot tell a missing value from empty text.
		/// </summary>
		public string from_name
		{
			get
			{
				object o = Row["from_name"];
				if (o is DBNull) return "";
				return (string)o;
			}
			set
			{
				if (value == null)
				{
					Row["from_name"] = DBNull.Value;
					return;
				}
				Row["from_name"] = value;
			}
		}
		public string from_addr
		{
			get
			{
				object o = Row["from_addr"];
				if (o is DBNull) return "";
				return (string)o;
			}
			set
			{
				if (value == null)
				{
					Row["from_addr"] = DBNull.Value;
					return;
				}
				Row["from_addr"] = value;
			}
		}
		public string to_name
		{
			get
			{
				object o = Row["to_name"];
				if (o is DBNull) return "";
				return (string)o;
			}
			set
			{
				if (value == null)
				{
					Row["to_name"] = DBNull.Value;
					return;
				}
				Row["to_name"] = value;
			}
		}
		public string to_addr
		{
			get
			{
				object o = Row["to_addr"];
				if (o is DBNull) return "";
				return (string)o;
			}
			set
			{
				if (value == null)
				{
					Row["to_addr"] = DBNull.Value;
					return;
				}
				Row["to_addr"] = value;
			}
		}
		public string cc_name
		{
			get
			{
				object o = Row["cc_name"];
				if (o is DBNull) return "";
				return (string)o;
			}
			set
			{
				if (value == null)
				{
					Row["cc_name"] = DBNull.Value;
					return;
				}
				Row["cc_name"] = value;
			}
		}
		public string cc_addr
		{
			get
			{
				object o = Row["cc_addr"];
				if (o is DBNull) return "";
				return (string)o;
			}
			set
			{
				if (value == null)
				{
					Row["cc_addr"] = DBNull.Value;
					return;
				}
				Row["cc_addr"] = value;
			}
		}
		public string bcc_name
		{
			get
			{
				object o = Row["bcc_name"];
				if (o is DBNull) return "";
				return (string)o;
			}
			set
			{
				if (value == null)
				{
					Row["bcc_name"] = DBNull.Value;
					return;
				}
				Row["bcc_name"] = value;
			}
		}
		public string bcc_addr
		{
			get
			{
				object o = Row["bcc_addr"];
				if (o is DBNull) return "";
				return (string)o;
			}
			set
			{
				if (value == null)
				{
					Row["bcc_addr"] = DBNull.Value;
					return;
				}
				Row["bcc_addr"] = value;
			}
		}
		public string subject
		{
			get
			{
				object o = Row["subject"];
				if (o is DBNull) return "";
				return (string)o;
			}
			set
			{
				if (value == null)
				{
					Row["subject"] = DBNull.Value;
					return;
				}
				Row["subject"] = value;
			}
		}
		public Int16? importance
		{
			get
			{
				object o = Row["importance"];
				if (o is DBNull) return null;
				return (Int16?)o;
			}
			set
			{
				if (value == null)
				{
					Row["importance"] = DBNull.Value;
					return;
				}
				Row["importance"] = value;
			}
		}
		/// <summary>
		/// The four message flags read, replied, forwarded and has_attachments start as false from
		/// PopulateRowDefaults. Assigning null still stores DBNull, which then reads back as null.
		/// </summary>
		public bool? read
		{
			get
			{
				object o = Row["read"];
				if (o is DBNull) return null;
				return (bool?)o;
			}
			set
			{
				if (value == null)
				{
					Row["read"] = DBNull.Value;
					return;
				}
				Row["read"] = value;
			}
		}
		public bool? replied
		{
			get
			{
				object o = Row["replied"];
				if (o is DBNull) return null;
				return (bool?)o;
			}
			set
			{
				if (value == null)
				{
					Row["replied"] = DBNull.Value;
					return;
				}
				Row["replied"] = value;
			}
		}
		public bool? forwarded
		{
			get
			{
				object o = Row["forwarded"];
				if (o is DBNull) return null;
				return (bool?)o;
			}
			set
			{
				if (value == null)
				{
					Row["forwarded"] = DBNull.Value;
					return;
				}
				Row["forwarded"] = value;
			}
		}
		public bool? has_attachments
		{
			get
			{
				object o = Row["has_attachments"];
				if (o is DBNull) return null;
				return (bool?)o;
			}
			set
			{
				if (value == null)
				{
					Row["has_attachments"] = DBNull.Value;
					return;
				}
				Row["has_attachments"] = value;
			}
		}
		/// <summary>
		/// size gets no default, so on a new record it holds whatever the base step or table
		/// supplies. The getter returns null for DBNull and needs a boxed Int32 otherwise.
		/// </summary>
		public int? size
		{
			get
			{
				object o = Row["size"];
				if (o is DBNull) return null;
				return (int?)o;
			}
			set
			{
				if (value == null)
				{
					Row["size"] = DBNull.Value;
					return;
				}
				Row["size"] = value;
			}
		}
		public string plainbody
		{
			get
			{
				object o = Row["plainbody"];
				if (o is DBNull) return "";
				return (string)o;
			}
			set
			{
				if (value == null)
				{
					Row["plainbody"] = DBNull.Value;
					return;
				}
				Row["plainbody"] = value;
			}
		}
		/// <summary>
		/// eml is passed through untyped. The getter maps DBNull to null and returns any other
		/// stored object unchanged, so callers must cast it to the type the column holds.
		/// </summary>
		public object eml
		{
			get
			{
				object o = Row["eml"];
				if (o is DBNull) return null;
				return o;
			}
			set
			{
				if (value == null)
				{
					Row["eml"] = DBNull.Value;
					return;
				}
				Row["eml"] = value;
			}
		}
		/// <summary>
		/// Uses the same Int16 unboxing rule as importance, with no default. Nothing here links
		/// spam_score to isspam, so each is read and written independently.
		/// </summary>
		public Int16? spam_score
		{
			get
			{
				object o = Row["spam_score"];
				if (o is DBNull) return null;
				return (Int16?)o;
			}
			set
			{
				if (value == null)
				{
					Row["spam_score"] = DBNull.Value;
					return;
				}
				Row["spam_score"] = value;
			}
		}
		public bool? bounced
		{
			get
			{
				object o = Row["bounced"];
				if (o is DBNull) return null;
				return (bool?)o;
			}
			set
			{
				if (value == null)
				{
					Row["bounced"] = DBNull.Value;
					return;
				}
				Row["bounced"] = value;
			}
		}
		public bool? isspam
		{
			get
			{
				object o = Row["isspam"];
				if (o is DBNull) return null;
				return (bool?)o;
			}
			set
			{
				if (value == null)
				{
					Row["isspam"] = DBNull.Value;
					return;
				}
				Row["isspam"] = value;
			}
		}
		public Int64? emailacc_id
		{
			get
			{
				object o = Row["emailacc_id"];
				if (o is DBNull) return null;
				return (Int64?)o;
			}
			set
			{
				if (value == null)
				{
					Row["emailacc_id"] = DBNull.Value;
					return;
				}
				Row["emailacc_id"] = value;
			}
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
		/// The audit columns below are plain accessors. Nothing in this class fills them when the
		/// record changes.
		/// </summary>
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
