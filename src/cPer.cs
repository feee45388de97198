/*
 * Wraps one data row of personal, contact, patient and audit details and exposes each column as a
 * typed property that reads and writes a cell of the Row inherited from cDBBaseRec. String columns
 * read a DBNull cell as an empty string, and the numeric, date and flag columns read it as null.
 * Every setter stores null as DBNull. PopulateRowDefaults lets the base class seed the row first,
 * then gives every string column an empty string and every bool column false.
 */
using System;
using System.Data;

using MiscFun;
using PSUtils;
using DBUtils;

namespace ObvaNex
{
	/// <summary>
	/// Adds no fields of its own, so all state lives in the inherited Row. Each property indexes
	/// Row by column name, which makes DataRow throw ArgumentException when the row's table has no
	/// column of that name.
	/// </summary>
	public class
	cPer : cDBBaseRec
	{
		/// <summary>
		/// None of the three constructors adds logic here. Each forwards its argument to the
		/// matching cDBBaseRec constructor.
		/// </summary>
		public
		cPer()
		: base()
		{
		}
		
		public
		cPer(long id)
		: base(id)
		{
		}
		
		public
		cPer(DataRow Row)
		: base(Row)
		{
		}
		
		/// <summary>
		/// Override of the base default-filling hook. It sets only the columns named below and
		/// leaves every other cell as the base and the table give it.
		/// </summary>
		protected override void
		PopulateRowDefaults()
		{
			// Runs first, so for any column the base also sets, the value assigned below is the
			// one that stays.
			base.PopulateRowDefaults();
			
			// Add default values for any non-null fields that are not in the database schema or are not included in base.Row
			
			Row["title"] = "";
			// Empty strings, not DBNull. Through the getters the two read the same, but the cell
			// itself holds a real value.
			Row["firstname"] = "";
			Row["middlename"] = "";
			Row["lastname"] = "";
			Row["knownas"] = "";
			Row["company"] = "";
			Row["address1"] = "";
			Row["address2"] = "";
			Row["address3"] = "";
			Row["towncity"] = "";
			Row["county"] = "";
			Row["postcode"] = "";
			Row["country"] = "";
			Row["telephone"] = "";
			Row["worktel"] = "";
			Row["mobile"] = "";
			Row["xtels"] = "";
			Row["fax"] = "";
			Row["email"] = "";
			Row["webpage"] = "";
			Row["notes"] = "";
			// Flags start as false rather than DBNull, so their bool? getters return false on a
			// new row instead of null.
			Row["ispatient"] = false;
			Row["iscontact"] = false;
			Row["consent"] = false;
			Row["insuranceref"] = "";
			Row["hc_insurer"] = "";
			Row["sex"] = "";
			Row["height"] = "";
			Row["weight"] = "";
			Row["archived"] = false;
			// Columns not named in this method, such as clinic_id, dob, discpercent or portrait,
			// keep what the base and the table give them, so their getters may return null on a
			// new row.
			Row["deleted"] = false;
		}
		
		/// <summary>
		/// Pattern for every string property below. A DBNull cell reads as "" and a null assignment
		/// stores DBNull, so setting null and then reading gives "". A caller cannot tell a missing
		/// value from an empty one through the getter.
		/// </summary>
		public string
		title
		{
			get
			{
				object v = Row["title"];
				// The (string) cast throws InvalidCastException if the cell holds any non-null
				// value that is not a string, so the column must store text.
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["title"] = DBNull.Value;
				else
					Row["title"] = value;
			}
		}
		
		public string
		firstname
		{
			get
			{
				object v = Row["firstname"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["firstname"] = DBNull.Value;
				else
					Row["firstname"] = value;
			}
		}
		
		public string
		middlename
		{
			get
			{
				object v = Row["middlename"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["middlename"] = DBNull.Value;
				else
					Row["middlename"] = value;
			}
		}
		
		public string
		lastname
		{
			get
			{
				object v = Row["lastname"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["lastname"] = DBNull.Value;
				else
					Row["lastname"] = value;
			}
		}
		
		public string
		knownas
		{
			get
			{
				object v = Row["knownas"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["knownas"] = DBNull.Value;
				else
					Row["knownas"] = value;
			}
		}
		
		public string
		company
		{
			get
			{
				object v = Row["company"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["company"] = DBNull.Value;
				else
					Row["company"] = value;
			}
		}
		
		public string
		address1
		{
			get
			{
				object v = Row["address1"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["address1"] = DBNull.Value;
				else
					Row["address1"] = value;
			}
		}
		
		public string
		address2
		{
			get
			{
				object v = Row["address2"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["address2"] = DBNull.Value;
				else
					Row["address2"] = value;
			}
		}
		
		public string
		address3
		{
			get
			{
				object v = Row["address3"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["address3"] = DBNull.Value;
				else
					Row["address3"] = value;
			}
		}
		
		public string
		towncity
		{
			get
			{
				object v = Row["towncity"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["towncity"] = DBNull.Value;
				else
					Row["towncity"] = value;
			}
		}
		
		public string
		county
		{
			get
			{
				object v = Row["county"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["county"] = DBNull.Value;
				else
					Row["county"] = value;
			}
		}
		
		public string
		postcode
		{
			get
			{
				object v = Row["postcode"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["postcode"] = DBNull.Value;
				else
					Row["postcode"] = value;
			}
		}
		
		public string
		country
		{
			get
			{
				object v = Row["country"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["country"] = DBNull.Value;
				else
					Row["country"] = value;
			}
		}
		
		public string
		telephone
		{
			get
			{
				object v = Row["telephone"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["telephone"] = DBNull.Value;
				else
					Row["telephone"] = value;
			}
		}
		
		public string
		worktel
		{
			get
			{
				object v = Row["worktel"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["worktel"] = DBNull.Value;
				else
					Row["worktel"] = value;
			}
		}
		
		public string
		mobile
		{
			get
			{
				object v = Row["mobile"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["mobile"] = DBNull.Value;
				else
					Row["mobile"] = value;
			}
		}
		
		public string
		xtels
		{
			get
			{
				object v = Row["xtels"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["xtels"] = DBNull.Value;
				else
					Row["xtels"] = value;
			}
		}
		
		public string
		fax
		{
			get
			{
				object v = Row["fax"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["fax"] = DBNull.Value;
				else
					Row["fax"] = value;
			}
		}
		
		public string
		email
		{
			get
			{
				object v = Row["email"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["email"] = DBNull.Value;
				else
					Row["email"] = value;
			}
		}
		
		public string
		webpage
		{
			get
			{
				object v = Row["webpage"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["webpage"] = DBNull.Value;
				else
					Row["webpage"] = value;
			}
		}
		
		public string
		notes
		{
			get
			{
				object v = Row["notes"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["notes"] = DBNull.Value;
				else
					Row["notes"] = value;
			}
		}
		
		/// <summary>
		/// Unlike the string properties, DBNull reads back as null here. The value passes through
		/// as a plain object with no conversion either way, so the caller must know what type the
		/// column holds.
		/// </summary>
		public object
		portrait
		{
			get
			{
				object v = Row["portrait"];
				return (v is DBNull) ? null : v;
			}
			set
			{
				if (value == null)
					Row["portrait"] = DBNull.Value;
				else
					Row["portrait"] = value;
			}
		}
		
		/// <summary>
		/// Pattern for the nullable value properties below. DBNull reads as null and a null
		/// assignment stores DBNull, so a round trip keeps the difference between no value and
		/// zero.
		/// </summary>
		public long?
		clinic_id
		{
			get
			{
				object v = Row["clinic_id"];
				// Unboxing to long? succeeds only when the cell holds a boxed Int64. A boxed Int32
				// in the cell would throw InvalidCastException, so the column type must match
				// exactly.
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				// Boxing a long? that has a value yields a plain boxed long, not a nullable
				// wrapper, so the cell receives an ordinary Int64.
				if (value != null)
					Row["clinic_id"] = value;
				else
					Row["clinic_id"] = DBNull.Value;
			}
		}
		
		public bool?
		ispatient
		{
			get
			{
				object v = Row["ispatient"];
				return (v is DBNull) ? (bool?)null : (bool?)v;
			}
			set
			{
				if (value != null)
					Row["ispatient"] = value;
				else
					Row["ispatient"] = DBNull.Value;
			}
		}
		
		public bool?
		iscontact
		{
			get
			{
				object v = Row["iscontact"];
				return (v is DBNull) ? (bool?)null : (bool?)v;
			}
			set
			{
				if (value != null)
					Row["iscontact"] = value;
				else
					Row["iscontact"] = DBNull.Value;
			}
		}
		
		public long?
		patcat_id
		{
			get
			{
				object v = Row["patcat_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["patcat_id"] = value;
				else
					Row["patcat_id"] = DBNull.Value;
			}
		}
		
		public long?
		patstatus_id
		{
			get
			{
				object v = Row["patstatus_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["patstatus_id"] = value;
				else
					Row["patstatus_id"] = DBNull.Value;
			}
		}
		
		public long?
		referredcat_id
		{
			get
			{
				object v = Row["referredcat_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["referredcat_id"] = value;
				else
					Row["referredcat_id"] = DBNull.Value;
			}
		}
		
		public long?
		refby_per_id
		{
			get
			{
				object v = Row["refby_per_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["refby_per_id"] = value;
				else
					Row["refby_per_id"] = DBNull.Value;
			}
		}
		
		public long?
		maritalstatus_id
		{
			get
			{
				object v = Row["maritalstatus_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["maritalstatus_id"] = value;
				else
					Row["maritalstatus_id"] = DBNull.Value;
			}
		}
		
		public long?
		occupation_id
		{
			get
			{
				object v = Row["occupation_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["occupation_id"] = value;
				else
					Row["occupation_id"] = DBNull.Value;
			}
		}
		
		public long?
		practitioner_staff_id
		{
			get
			{
				object v = Row["practitioner_staff_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["practitioner_staff_id"] = value;
				else
					Row["practitioner_staff_id"] = DBNull.Value;
			}
		}
		
		public long?
		gp_per_id
		{
			get
			{
				object v = Row["gp_per_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["gp_per_id"] = value;
				else
					Row["gp_per_id"] = DBNull.Value;
			}
		}
		
		public long?
		resp_per_id
		{
			get
			{
				object v = Row["resp_per_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["resp_per_id"] = value;
				else
					Row["resp_per_id"] = DBNull.Value;
			}
		}
		
		public long?
		insurance_per_id
		{
			get
			{
				object v = Row["insurance_per_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["insurance_per_id"] = value;
				else
					Row["insurance_per_id"] = DBNull.Value;
			}
		}
		
		public long?
		invrecip_per_id
		{
			get
			{
				object v = Row["invrecip_per_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["invrecip_per_id"] = value;
				else
					Row["invrecip_per_id"] = DBNull.Value;
			}
		}
		
		public long?
		familyhead_per_id
		{
			get
			{
				object v = Row["familyhead_per_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["familyhead_per_id"] = value;
				else
					Row["familyhead_per_id"] = DBNull.Value;
			}
		}
		
		public long?
		contcat_id
		{
			get
			{
				object v = Row["contcat_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["contcat_id"] = value;
				else
					Row["contcat_id"] = DBNull.Value;
			}
		}
		
		public long?
		company_id
		{
			get
			{
				object v = Row["company_id"];
				return (v is DBNull) ? (long?)null : (long?)v;
			}
			set
			{
				if (value != null)
					Row["company_id"] = value;
				else
					Row["company_id"] = DBNull.Value;
			}
		}
		
		public DateTime?
		registrationdate
		{
			get
			{
				object v = Row["registrationdate"];
				return (v is DBNull) ? (DateTime?)null : (DateTime?)v;
			}
			set
			{
				if (value != null)
					Row["registrationdate"] = value;
				else
					Row["registrationdate"] = DBNull.Value;
			}
		}
		
		/// <summary>
		/// The getter unboxes to int?, so this cell must hold a boxed Int32.
		/// </summary>
		public int?
		code
		{
			get
			{
				object v = Row["code"];
				return (v is DBNull) ? (int?)null : (int?)v;
			}
			set
			{
				if (value != null)
					Row["code"] = value;
				else
					Row["code"] = DBNull.Value;
			}
		}
		
		public bool?
		consent
		{
			get
			{
				object v = Row["consent"];
				return (v is DBNull) ? (bool?)null : (bool?)v;
			}
			set
			{
				if (value != null)
					Row["consent"] = value;
				else
					Row["consent"] = DBNull.Value;
			}
		}
		
		public string
		insuranceref
		{
			get
			{
				object v = Row["insuranceref"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["insuranceref"] = DBNull.Value;
				else
					Row["insuranceref"] = value;
			}
		}
		
		public string
		hc_insurer
		{
			get
			{
				object v = Row["hc_insurer"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["hc_insurer"] = DBNull.Value;
				else
					Row["hc_insurer"] = value;
			}
		}
		
		/// <summary>
		/// Read as double?, so a cell holding a decimal or float would make the unboxing cast
		/// throw. No range check is made on the value in either direction.
		/// </summary>
		public double?
		discpercent
		{
			get
			{
				object v = Row["discpercent"];
				return (v is DBNull) ? (double?)null : (double?)v;
			}
			set
			{
				if (value != null)
					Row["discpercent"] = value;
				else
					Row["discpercent"] = DBNull.Value;
			}
		}
		
		/// <summary>
		/// Any int is accepted, including zero and negative numbers. Nothing here checks sign or
		/// size.
		/// </summary>
		public int?
		invduedays
		{
			get
			{
				object v = Row["invduedays"];
				return (v is DBNull) ? (int?)null : (int?)v;
			}
			set
			{
				if (value != null)
					Row["invduedays"] = value;
				else
					Row["invduedays"] = DBNull.Value;
			}
		}
		
		public DateTime?
		dob
		{
			get
			{
				object v = Row["dob"];
				return (v is DBNull) ? (DateTime?)null : (DateTime?)v;
			}
			set
			{
				if (value != null)
					Row["dob"] = value;
				else
					Row["dob"] = DBNull.Value;
			}
		}
		
		public string
		sex
		{
			get
			{
				object v = Row["sex"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["sex"] = DBNull.Value;
				else
					Row["sex"] = value;
			}
		}
		
		/// <summary>
		/// Height and weight are stored as free text with no unit or number format enforced. Code
		/// that parses them must cope with "", which is returned for both an empty cell and a
		/// DBNull cell.
		/// </summary>
		public string
		height
		{
			get
			{
				object v = Row["height"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["height"] = DBNull.Value;
				else
					Row["height"] = value;
			}
		}
		
		public string
		weight
		{
			get
			{
				object v = Row["weight"];
				return (v is DBNull) ? "" : (string)v;
			}
			set
			{
				if (value == null)
					Row["weight"] = DBNull.Value;
				else
					Row["weight"] = value;
			}
		}
		
		public bool?
		archived
		{
			get
			{
				object v = Row["archived"];
				return (v is DBNull) ? (bool?)null : (bool?)v;
			}
			set
			{
				if (value != null)
					Row["archived"] = value;
				else
					Row["archived"] = DBNull.Value;
			}
		}
		
		/// <summary>
		/// The getter unboxes to short?, so the cell needs Int16 storage. No set of allowed values
		/// is checked here.
		/// </summary>
		public short?
		onlinestatus
		{
			get
			{
				object v = Row["onlinestatus"];
				return (v is DBNull) ? (short?)null : (short?)v;
			}
			set
			{
				if (value != null)
					Row["onlinestatus"] = value;
				else
					Row["onlinestatus"] = DBNull.Value;
			}
		}
		
		/// <summary>
		/// Setting this changes only the cell. This class takes no other action when the flag
		/// becomes true.
		/// </summary>
		public bool?
		deleted
		{
			get
			{
				object v = Row["deleted"];
				return (v is DBNull) ? (bool?)null : (bool?)v;
			}
			set
			{
				if (value != null)
					Row["deleted"] = value;
				else
					Row["deleted"] = DBNull.Value;
			}
		}
		
		/// <summary>
		/// The audit properties are plain accessors. Nothing in this class fills updatedby_staff_id
		/// or updatedon when other properties change, so whoever edits the row must set them.
		/// </summary>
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
		
		/// <summary>
		/// Like updatedon, not set by PopulateRowDefaults, so a new row reads null here unless the
		/// base or the table supplies a value.
		/// </summary>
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
