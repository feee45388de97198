/*
 * Holds one provider row: insurer name and provider number as text, staff and clinic ids, and
 * audit columns, each read and written through the inherited Row by column name. Text getters
 * return "" for DBNull, while id and date getters return null. Every setter writes DBNull when
 * given null.
 */
namespace ObvaNex
{
  /*tablename=hc_provider*/
  public class cHc_provider : cDBBaseRec
  {
    public cHc_provider() : base() { }
    public cHc_provider(long id) : base(id) { }
    public cHc_provider(System.Data.DataRow Row) : base(Row) { }
    /// <summary>
    /// After the base defaults, both text columns start as empty strings, so a new record holds
    /// empty text rather than DBNull in those columns.
    /// </summary>
    protected override void PopulateRowDefaults()
    {
      base.PopulateRowDefaults();
      Row["insurer"] = "";
      Row["providernum"] = "";
    }
    public string insurer
    {
      get
      {
        object o = Row["insurer"];
        return o is System.DBNull ? "" : (string)o;
      }
      set
      {
        if (value == null) Row["insurer"] = System.DBNull.Value; else Row["insurer"] = value;
      }
    }
    public string providernum
    {
      get
      {
        object o = Row["providernum"];
        // A row loaded with DBNull here reads as "". Assigning "" stores an empty string and
        // assigning null stores DBNull, yet both read back the same.
        return o is System.DBNull ? "" : (string)o;
      }
      set
      {
        if (value == null) Row["providernum"] = System.DBNull.Value; else Row["providernum"] = value;
      }
    }
    public long? staff_id
    {
      get
      {
        object o = Row["staff_id"];
        // The (long?) unbox requires a boxed long in the row. A boxed int would throw
        // InvalidCastException.
        return o is System.DBNull ? null : (long?)o;
      }
      set
      {
        if (value == null) Row["staff_id"] = System.DBNull.Value; else Row["staff_id"] = value;
      }
    }
    public long? clinic_id
    {
      get
      {
        object o = Row["clinic_id"];
        return o is System.DBNull ? null : (long?)o;
      }
      set
      {
        if (value == null) Row["clinic_id"] = System.DBNull.Value; else Row["clinic_id"] = value;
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
