/*
 * Gives typed access to a cDBBaseRec DataRow holding card details, an amount, optional links
 * through per_id, pay_id and refund_id, and result text. The constructors only hand an id or an
 * existing row to the base class. PopulateRowDefaults runs the base defaults first, then sets the
 * text columns to "" and successful to false, so a new record reads as not successful rather than
 * unknown. Getters turn DBNull into "" for text and into null for the nullable numbers, dates,
 * amount and flag. Setters turn null back into DBNull.
 */
using System;

namespace ObvaNex
{
	public class cCardsave : cDBBaseRec
	{
		public cCardsave()
		{
		}
		public cCardsave(global::System.Int64 id) : base(id)
		{
		}
		public cCardsave(global::System.Data.DataRow Row) : base(Row)
		{
		}
		
		
		/// <summary>
		/// Running the base defaults first lets these assignments win over any base value for the
		/// same columns. The id, date and Int16 columns, amount and the audit columns are left
		/// unset here.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			Row["usingcrossref"] = "";
			Row["cardnumber"] = "";
			Row["cardholder"] = "";
			Row["address1"] = "";
			Row["postcode"] = "";
			// Seeding false rather than DBNull makes successful read false on a new row; it reads
			// null only after null is assigned.
			Row["successful"] = false;
			Row["crossrefresult"] = "";
			Row["authcode"] = "";
			Row["shortresult"] = "";
			Row["resultlog"] = "";
		}
		public global::System.Int64? per_id
		{
			// per_id, pay_id and refund_id are separate nullable columns; nothing in this class
			// requires any one of them, or only one, to be set.
			get { object v = Row["per_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["per_id"] = DBNull.Value; else Row["per_id"] = value; }
		}
		public global::System.Int64? pay_id
		{
			get { object v = Row["pay_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["pay_id"] = DBNull.Value; else Row["pay_id"] = value; }
		}
		public global::System.Int64? refund_id
		{
			get { object v = Row["refund_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["refund_id"] = DBNull.Value; else Row["refund_id"] = value; }
		}
		public global::System.DateTime? datetime
		{
			// Not set by PopulateRowDefaults, so a new row's datetime is only what the base
			// defaults leave; the caller has to assign it.
			get { object v = Row["datetime"]; return v is global::System.DBNull ? (global::System.DateTime?)null : (global::System.DateTime?)v; }
			set { if(value == null) Row["datetime"] = DBNull.Value; else Row["datetime"] = value; }
		}
		public global::System.String usingcrossref
		{
			get { object v = Row["usingcrossref"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["usingcrossref"] = DBNull.Value; else Row["usingcrossref"] = value; }
		}
		public global::System.String cardnumber
		{
			get { object v = Row["cardnumber"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["cardnumber"] = DBNull.Value; else Row["cardnumber"] = value; }
		}
		public global::System.Int16? startmonth
		{
			// Unboxing to Int16? needs a boxed Int16 in the column, so a boxed Int32 throws
			// InvalidCastException. Values are stored as given; this class does no month or year
			// range check.
			get { object v = Row["startmonth"]; return v is global::System.DBNull ? (global::System.Int16?)null : (global::System.Int16?)v; }
			set { if(value == null) Row["startmonth"] = DBNull.Value; else Row["startmonth"] = value; }
		}
		public global::System.Int16? startyear
		{
			get { object v = Row["startyear"]; return v is global::System.DBNull ? (global::System.Int16?)null : (global::System.Int16?)v; }
			set { if(value == null) Row["startyear"] = DBNull.Value; else Row["startyear"] = value; }
		}
		public global::System.Int16? expirymonth
		{
			get { object v = Row["expirymonth"]; return v is global::System.DBNull ? (global::System.Int16?)null : (global::System.Int16?)v; }
			set { if(value == null) Row["expirymonth"] = DBNull.Value; else Row["expirymonth"] = value; }
		}
		public global::System.Int16? expiryyear
		{
			get { object v = Row["expiryyear"]; return v is global::System.DBNull ? (global::System.Int16?)null : (global::System.Int16?)v; }
			set { if(value == null) Row["expiryyear"] = DBNull.Value; else Row["expiryyear"] = value; }
		}
		public global::System.Int16? issuenum
		{
			get { object v = Row["issuenum"]; return v is global::System.DBNull ? (global::System.Int16?)null : (global::System.Int16?)v; }
			set { if(value == null) Row["issuenum"] = DBNull.Value; else Row["issuenum"] = value; }
		}
		public global::System.String cardholder
		{
			get { object v = Row["cardholder"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["cardholder"] = DBNull.Value; else Row["cardholder"] = value; }
		}
		public global::System.String address1
		{
			get { object v = Row["address1"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["address1"] = DBNull.Value; else Row["address1"] = value; }
		}
		public global::System.String postcode
		{
			get { object v = Row["postcode"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["postcode"] = DBNull.Value; else Row["postcode"] = value; }
		}
		public global::System.Int16? transactiontype
		{
			// Stored as a bare Int16; this class maps it to no named values.
			get { object v = Row["transactiontype"]; return v is global::System.DBNull ? (global::System.Int16?)null : (global::System.Int16?)v; }
			set { if(value == null) Row["transactiontype"] = DBNull.Value; else Row["transactiontype"] = value; }
		}
		public global::System.Decimal? amount
		{
			// amount = 12.50m stores 12.50 and reads back 12.50m, while amount = null stores
			// DBNull and reads back null.
			get { object v = Row["amount"]; return v is global::System.DBNull ? (global::System.Decimal?)null : (global::System.Decimal?)v; }
			set { if(value == null) Row["amount"] = DBNull.Value; else Row["amount"] = value; }
		}
		public global::System.Boolean? successful
		{
			get { object v = Row["successful"]; return v is global::System.DBNull ? (global::System.Boolean?)null : (global::System.Boolean?)v; }
			set { if(value == null) Row["successful"] = DBNull.Value; else Row["successful"] = value; }
		}
		public global::System.String crossrefresult
		{
			// Defaults to "", so on a new row an empty crossrefresult looks the same as an empty
			// value written later.
			get { object v = Row["crossrefresult"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["crossrefresult"] = DBNull.Value; else Row["crossrefresult"] = value; }
		}
		public global::System.String authcode
		{
			get { object v = Row["authcode"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["authcode"] = DBNull.Value; else Row["authcode"] = value; }
		}
		public global::System.String shortresult
		{
			get { object v = Row["shortresult"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["shortresult"] = DBNull.Value; else Row["shortresult"] = value; }
		}
		public global::System.String resultlog
		{
			// The setter replaces the whole value, so adding to the log means reading it,
			// concatenating and writing the result back.
			get { object v = Row["resultlog"]; return v is global::System.DBNull ? "" : (global::System.String)v; }
			set { if(value == null) Row["resultlog"] = DBNull.Value; else Row["resultlog"] = value; }
		}
		public global::System.Int64? updatedby_staff_id
		{
			get { object v = Row["updatedby_staff_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["updatedby_staff_id"] = DBNull.Value; else Row["updatedby_staff_id"] = value; }
		}
		public global::System.DateTime? updatedon
		{
			get { object v = Row["updatedon"]; return v is global::System.DBNull ? (global::System.DateTime?)null : (global::System.DateTime?)v; }
			set { if(value == null) Row["updatedon"] = DBNull.Value; else Row["updatedon"] = value; }
		}
		public global::System.Int64? createdby_staff_id
		{
			get { object v = Row["createdby_staff_id"]; return v is global::System.DBNull ? (global::System.Int64?)null : (global::System.Int64?)v; }
			set { if(value == null) Row["createdby_staff_id"] = DBNull.Value; else Row["createdby_staff_id"] = value; }
		}
		public global::System.DateTime? createdon
		{
			// No code in this class assigns the audit columns; they hold what the base defaults or
			// explicit assignments put there.
			get { object v = Row["createdon"]; return v is global::System.DBNull ? (global::System.DateTime?)null : (global::System.DateTime?)v; }
			set { if(value == null) Row["createdon"] = DBNull.Value; else Row["createdon"] = value; }
		}
	}
}
