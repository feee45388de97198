/*
 * Wraps one DataRow of a payment record from the cDBBaseRec base, covering links to other records,
 * card and billing-address text, card dates, the amount, a transaction type code, the result and
 * the audit columns. Each property reads and writes Row in place, so a value set is seen at once
 * by every other reader of the same row. Strings read DBNull as "" and nullable numbers, flags and
 * dates read it as null; setting null stores DBNull. PopulateRowDefaults fills every string column
 * with "" and the reusable and successful flags with false, leaving ids, dates, card dates, amount
 * and transaction type as the base leaves them.
 */
using System;
using System.Data;

namespace ObvaNex
{
	public class cWorldpay : cDBBaseRec
	{
		public cWorldpay() : base() {}
		public cWorldpay(long id) : base(id) {}
		public cWorldpay(System.Data.DataRow Row) : base(Row) {}
		
		/// <summary>
		/// The base defaults run first so these values win for any column both set.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["wp_token"] = "";
			Row["wp_orderref"] = "";
			Row["reusable"] = false;
			Row["cardnumber"] = "";
			Row["cardholder"] = "";
			Row["address1"] = "";
			Row["address2"] = "";
			Row["address3"] = "";
			Row["city"] = "";
			Row["county"] = "";
			Row["postcode"] = "";
			Row["countrycode"] = "";
			// A fresh record therefore reads successful == false, not null, until a result is
			// written.
			Row["successful"] = false;
			Row["shortresult"] = "";
			Row["resultlog"] = "";
		}
		
		/// <summary>
		/// Reading needs a boxed long or DBNull in the cell; any other stored type throws
		/// InvalidCastException.
		/// </summary>
		public System.Nullable<long> per_id
		{
			get
			{
				object v = Row["per_id"];
				return v is System.DBNull ? (System.Nullable<long>)null : (System.Nullable<long>)v;
			}
			set
			{
				// A non-null long? is boxed as a plain long, the form the getter's cast unboxes.
				if(!value.HasValue) Row["per_id"] = System.DBNull.Value;
				else Row["per_id"] = value;
			}
		}
		public System.Nullable<long> pay_id
		{
			get
			{
				object v = Row["pay_id"];
				return v is System.DBNull ? (System.Nullable<long>)null : (System.Nullable<long>)v;
			}
			set
			{
				if(!value.HasValue) Row["pay_id"] = System.DBNull.Value;
				else Row["pay_id"] = value;
			}
		}
		public System.Nullable<long> refund_id
		{
			get
			{
				object v = Row["refund_id"];
				return v is System.DBNull ? (System.Nullable<long>)null : (System.Nullable<long>)v;
			}
			set
			{
				if(!value.HasValue) Row["refund_id"] = System.DBNull.Value;
				else Row["refund_id"] = value;
			}
		}
		public System.Nullable<long> clinic_id
		{
			get
			{
				object v = Row["clinic_id"];
				return v is System.DBNull ? (System.Nullable<long>)null : (System.Nullable<long>)v;
			}
			set
			{
				if(!value.HasValue) Row["clinic_id"] = System.DBNull.Value;
				else Row["clinic_id"] = value;
			}
		}
		/// <summary>
		/// The property is named datetime and holds a DateTime?, read and written like the audit
		/// dates.
		/// </summary>
		public System.Nullable<DateTime> datetime
		{
			get
			{
				object v = Row["datetime"];
				return v is System.DBNull ? (System.Nullable<DateTime>)null : (System.Nullable<DateTime>)v;
			}
			set
			{
				if(!value.HasValue) Row["datetime"] = System.DBNull.Value;
				else Row["datetime"] = value;
			}
		}
		/// <summary>
		/// A null set stores DBNull, but the getter turns it into "", so null and empty look the
		/// same when read back.
		/// </summary>
		public string wp_token
		{
			get
			{
				object v = Row["wp_token"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["wp_token"] = System.DBNull.Value;
				else Row["wp_token"] = value;
			}
		}
		public string wp_orderref
		{
			get
			{
				object v = Row["wp_orderref"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["wp_orderref"] = System.DBNull.Value;
				else Row["wp_orderref"] = value;
			}
		}
		public System.Nullable<bool> reusable
		{
			get
			{
				object v = Row["reusable"];
				return v is System.DBNull ? (System.Nullable<bool>)null : (System.Nullable<bool>)v;
			}
			set
			{
				if(!value.HasValue) Row["reusable"] = System.DBNull.Value;
				else Row["reusable"] = value;
			}
		}
		/// <summary>
		/// Stored and returned exactly as given; no formatting or masking happens in this class.
		/// </summary>
		public string cardnumber
		{
			get
			{
				object v = Row["cardnumber"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["cardnumber"] = System.DBNull.Value;
				else Row["cardnumber"] = value;
			}
		}
		/// <summary>
		/// Unboxing to short? only works if the column holds Int16 values; a cell of Int32 or
		/// another width would throw on read.
		/// </summary>
		public System.Nullable<short> startmonth
		{
			get
			{
				object v = Row["startmonth"];
				return v is System.DBNull ? (System.Nullable<short>)null : (System.Nullable<short>)v;
			}
			set
			{
				if(!value.HasValue) Row["startmonth"] = System.DBNull.Value;
				else Row["startmonth"] = value;
			}
		}
		public System.Nullable<short> startyear
		{
			get
			{
				object v = Row["startyear"];
				return v is System.DBNull ? (System.Nullable<short>)null : (System.Nullable<short>)v;
			}
			set
			{
				if(!value.HasValue) Row["startyear"] = System.DBNull.Value;
				else Row["startyear"] = value;
			}
		}
		public System.Nullable<short> expirymonth
		{
			get
			{
				object v = Row["expirymonth"];
				return v is System.DBNull ? (System.Nullable<short>)null : (System.Nullable<short>)v;
			}
			set
			{
				if(!value.HasValue) Row["expirymonth"] = System.DBNull.Value;
				else Row["expirymonth"] = value;
			}
		}
		/// <summary>
		/// Stored as given with no range check; for example 13 or 0 is written and read back
		/// unchanged.
		/// </summary>
		public System.Nullable<short> expiryyear
		{
			get
			{
				object v = Row["expiryyear"];
				return v is System.DBNull ? (System.Nullable<short>)null : (System.Nullable<short>)v;
			}
			set
			{
				if(!value.HasValue) Row["expiryyear"] = System.DBNull.Value;
				else Row["expiryyear"] = value;
			}
		}
		/// <summary>
		/// Read and written like the other short? card fields, with the same need for an Int16
		/// cell.
		/// </summary>
		public System.Nullable<short> issuenum
		{
			get
			{
				object v = Row["issuenum"];
				return v is System.DBNull ? (System.Nullable<short>)null : (System.Nullable<short>)v;
			}
			set
			{
				if(!value.HasValue) Row["issuenum"] = System.DBNull.Value;
				else Row["issuenum"] = value;
			}
		}
		/// <summary>
		/// Like the address and city fields below, a null set reads back as "".
		/// </summary>
		public string cardholder
		{
			get
			{
				object v = Row["cardholder"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["cardholder"] = System.DBNull.Value;
				else Row["cardholder"] = value;
			}
		}
		public string address1
		{
			get
			{
				object v = Row["address1"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["address1"] = System.DBNull.Value;
				else Row["address1"] = value;
			}
		}
		public string address2
		{
			get
			{
				object v = Row["address2"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["address2"] = System.DBNull.Value;
				else Row["address2"] = value;
			}
		}
		public string address3
		{
			get
			{
				object v = Row["address3"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["address3"] = System.DBNull.Value;
				else Row["address3"] = value;
			}
		}
		public string city
		{
			get
			{
				object v = Row["city"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["city"] = System.DBNull.Value;
				else Row["city"] = value;
			}
		}
		public string county
		{
			get
			{
				object v = Row["county"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["county"] = System.DBNull.Value;
				else Row["county"] = value;
			}
		}
		public string postcode
		{
			get
			{
				object v = Row["postcode"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["postcode"] = System.DBNull.Value;
				else Row["postcode"] = value;
			}
		}
		public string countrycode
		{
			get
			{
				object v = Row["countrycode"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["countrycode"] = System.DBNull.Value;
				else Row["countrycode"] = value;
			}
		}
		/// <summary>
		/// decimal? unboxes only from a boxed decimal; a double or int in the cell would throw, so
		/// the column must hold decimal values.
		/// </summary>
		public System.Nullable<decimal> amount
		{
			get
			{
				object v = Row["amount"];
				return v is System.DBNull ? (System.Nullable<decimal>)null : (System.Nullable<decimal>)v;
			}
			set
			{
				if(!value.HasValue) Row["amount"] = System.DBNull.Value;
				else Row["amount"] = value;
			}
		}
		/// <summary>
		/// A short? code whose values get no meaning in this class; it is stored and returned as
		/// is.
		/// </summary>
		public System.Nullable<short> transactiontype
		{
			get
			{
				object v = Row["transactiontype"];
				return v is System.DBNull ? (System.Nullable<short>)null : (System.Nullable<short>)v;
			}
			set
			{
				if(!value.HasValue) Row["transactiontype"] = System.DBNull.Value;
				else Row["transactiontype"] = value;
			}
		}
		/// <summary>
		/// Starts as false from the defaults and can also be set to null, so readers must handle
		/// three states: true, false and null.
		/// </summary>
		public System.Nullable<bool> successful
		{
			get
			{
				object v = Row["successful"];
				return v is System.DBNull ? (System.Nullable<bool>)null : (System.Nullable<bool>)v;
			}
			set
			{
				if(!value.HasValue) Row["successful"] = System.DBNull.Value;
				else Row["successful"] = value;
			}
		}
		public string shortresult
		{
			get
			{
				object v = Row["shortresult"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["shortresult"] = System.DBNull.Value;
				else Row["shortresult"] = value;
			}
		}
		/// <summary>
		/// Holds text of any length the column accepts; the class adds no limit or trimming.
		/// </summary>
		public string resultlog
		{
			get
			{
				object v = Row["resultlog"];
				return v is System.DBNull ? "" : (string)v;
			}
			set
			{
				if(value == null) Row["resultlog"] = System.DBNull.Value;
				else Row["resultlog"] = value;
			}
		}
		public System.Nullable<long> updatedby_staff_id
		{
			get
			{
				object v = Row["updatedby_staff_id"];
				return v is System.DBNull ? (System.Nullable<long>)null : (System.Nullable<long>)v;
			}
			set
			{
				if(!value.HasValue) Row["updatedby_staff_id"] = System.DBNull.Value;
				else Row["updatedby_staff_id"] = value;
			}
		}
		public System.Nullable<DateTime> updatedon
		{
			get
			{
				object v = Row["updatedon"];
				return v is System.DBNull ? (System.Nullable<DateTime>)null : (System.Nullable<DateTime>)v;
			}
			set
			{
				if(!value.HasValue) Row["updatedon"] = System.DBNull.Value;
				else Row["updatedon"] = value;
			}
		}
		public System.Nullable<long> createdby_staff_id
		{
			get
			{
				object v = Row["createdby_staff_id"];
				return v is System.DBNull ? (System.Nullable<long>)null : (System.Nullable<long>)v;
			}
			set
			{
				if(!value.HasValue) Row["createdby_staff_id"] = System.DBNull.Value;
				else Row["createdby_staff_id"] = value;
			}
		}
		/// <summary>
		/// The unboxing cast needs a boxed DateTime or DBNull in the cell.
		/// </summary>
		public System.Nullable<DateTime> createdon
		{
			get
			{
				object v = Row["createdon"];
				return v is System.DBNull ? (System.Nullable<DateTime>)null : (System.Nullable<DateTime>)v;
			}
			set
			{
				if(!value.HasValue) Row["createdon"] = System.DBNull.Value;
				else Row["createdon"] = value;
			}
		}
	}
}
