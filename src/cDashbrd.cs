/*
 * Wraps a cDBBaseRec row that holds a classname, a name, a width and a height, an untyped data
 * value, and created and updated audit columns. Each column is exposed as a property read and
 * written by name. Strings read DBNull as "", the others read it as null, and every setter writes
 * DBNull for null. PopulateRowDefaults fills only classname and name with "".
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using Devart.Data.PostgreSql;


namespace ObvaNex
{ 
	public class cDashbrd: cDBBaseRec
	{
	
		public cDashbrd(): base() {}
		
		public cDashbrd(long id):base(id){}

		public cDashbrd(DataRow Row):base(Row){}

		/// <summary>
		/// Calls the base before setting classname and name to "". The data, width and height
		/// columns get no default here.
		/// </summary>
		protected override void PopulateRowDefaults()
		{
			base.PopulateRowDefaults();
			this.Row["classname"]= "";
			this.Row["name"]= "";
		}
		
		public String classname
		{
			// A DBNull and a stored "" both read as "", so assigning null and reading again yields
			// "". A non-string value makes the cast throw InvalidCastException.
			get { if(this.Row["classname"] != System.DBNull.Value){ return (string) this.Row["classname"]; } else { return ""; } }
			set {if(value==null){this.Row["classname"]=System.DBNull.Value;} else {this.Row["classname"]=value;}}
		}
		public String name
		{
			get { if(this.Row["name"] != System.DBNull.Value){ return (string) this.Row["name"]; } else { return ""; } }
			set {if(value==null){this.Row["name"]=System.DBNull.Value;} else {this.Row["name"]=value;}}
		}
		public Object data
		{
			// Returns the stored object without any cast, so the caller must know its runtime
			// type. Only DBNull is turned into null.
			get { if(this.Row["data"] != System.DBNull.Value){ return this.Row["data"]; } else { return null; } }
			// Any non-null object is handed straight to the DataRow, which stores it in the data
			// column as given. Null is written as DBNull.
			set {if(value==null){this.Row["data"]=System.DBNull.Value;} else {this.Row["data"]=value;}}
		}
		public Nullable<Int32> width
		{
			// The column must hold a boxed Int32 exactly. A boxed Int64 such as 300 throws
			// InvalidCastException. The same holds for height.
			get { if(this.Row["width"] != System.DBNull.Value){ return (Nullable<Int32>) this.Row["width"]; } else { return null; } }
			set {if(value==null){this.Row["width"]=System.DBNull.Value;} else {this.Row["width"]=value;}}
		}
		public Nullable<Int32> height
		{
			get { if(this.Row["height"] != System.DBNull.Value){ return (Nullable<Int32>) this.Row["height"]; } else { return null; } }
			set {if(value==null){this.Row["height"]=System.DBNull.Value;} else {this.Row["height"]=value;}}
		}
		public Nullable<Int64> updatedby_staff_id
		{
			get { if(this.Row["updatedby_staff_id"] != System.DBNull.Value){ return (Nullable<Int64>) this.Row["updatedby_staff_id"]; } else { return null; } }
			set {if(value==null){this.Row["updatedby_staff_id"]=System.DBNull.Value;} else {this.Row["updatedby_staff_id"]=value;}}
		}
		public Nullable<DateTime> updatedon
		{
			get { if(this.Row["updatedon"] != System.DBNull.Value){ return (Nullable<DateTime>) this.Row["updatedon"]; } else { return null; } }
			set {if(value==null){this.Row["updatedon"]=System.DBNull.Value;} else {this.Row["updatedon"]=value;}}
		}
		public Nullable<Int64> createdby_staff_id
		{
			get { if(this.Row["createdby_staff_id"] != System.DBNull.Value){ return (Nullable<Int64>) this.Row["createdby_staff_id"]; } else { return null; } }
			set {if(value==null){this.Row["createdby_staff_id"]=System.DBNull.Value;} else {this.Row["createdby_staff_id"]=value;}}
		}
		public Nullable<DateTime> createdon
		{
			get { if(this.Row["createdon"] != System.DBNull.Value){ return (Nullable<DateTime>) this.Row["createdon"]; } else { return null; } }
			set {if(value==null){this.Row["createdon"]=System.DBNull.Value;} else {this.Row["createdon"]=value;}}
		}
	}
}
