/*
 * Wraps a row of the hiddenform table and exposes a tablename text column and the audit columns
 * through the inherited Row. Construction goes through cDBBaseRec with no extra logic.
 * PopulateRowDefaults adds an empty tablename after the base defaults.
 */
namespace ObvaNex
{
  /*tablename=hiddenform*/
  public class cHiddenform : cDBBaseRec
  {
    public cHiddenform() : base() { }
    public cHiddenform(long id) : base(id) { }
    public cHiddenform(System.Data.DataRow Row) : base(Row) { }
    protected override void PopulateRowDefaults()
    {
      base.PopulateRowDefaults();
      Row["tablename"] = "";
    }
    public string tablename
    {
      get
      {
        object o = Row["tablename"];
        // DBNull maps to "", so an empty string here cannot tell a blank name from a missing one.
        return o is System.DBNull ? "" : (string)o;
      }
      set
      {
        // Assigning null writes DBNull, which the getter then reports as "".
        if (value == null) Row["tablename"] = System.DBNull.Value; else Row["tablename"] = value;
      }
    }
    public long? updatedby_staff_id
    {
      get
      {
        object o = Row["updatedby_staff_id"];
        return o is System.DBNull ? null : (long?)o;
      }
      set
      {
        if (value == null) Row["updatedby_staff_id"] = System.DBNull.Value; else Row["updatedby_staff_id"] = value;
      }
    }
    public System.DateTime? updatedon
    {
      get
      {
        object o = Row["updatedon"];
        // Unboxes to DateTime?, so the row must hold a DateTime or DBNull. Any other boxed type
        // throws InvalidCastException.
        return o is System.DBNull ? null : (System.DateTime?)o;
      }
      set
      {
        if (value == null) Row["updatedon"] = System.DBNull.Value; else Row["updatedon"] = value;
      }
    }
    public long? createdby_staff_id
    {
      get
      {
        object o = Row["createdby_staff_id"];
        return o is System.DBNull ? null : (long?)o;
      }
      set
      {
        if (value == null) Row["createdby_staff_id"] = System.DBNull.Value; else Row["createdby_staff_id"] = value;
      }
    }
    public System.DateTime? createdon
    {
      get
      {
        object o = Row["createdon"];
        return o is System.DBNull ? null : (System.DateTime?)o;
      }
      set
      {
        if (value == null) Row["createdon"] = System.DBNull.Value; else Row["createdon"] = value;
      }
    }
  }
}
