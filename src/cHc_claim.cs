/*
 * Wraps one row of the claim table as typed properties over the inherited Row, and each property
 * reads and writes the column of the same name. Each getter turns DBNull into null, or into an
 * empty string for text columns, and unboxes anything else to the property's type. Each setter
 * writes DBNull for null and the value otherwise. The three constructors pass their argument to
 * cDBBaseRec unchanged. PopulateRowDefaults adds this table's starting values on top of the base
 * ones.
 */
namespace ObvaNex
{
  /*tablename=hc_claim*/
  public class cHc_claim : cDBBaseRec
  {
    public cHc_claim() : base() { }
    public cHc_claim(long id) : base(id) { }
    public cHc_claim(System.Data.DataRow Row) : base(Row) { }
    /// <summary>
    /// Calls the base first so its defaults are in place, then sets insurer and log to empty text
    /// and status to 0. If the base also sets any of these columns, the value written here is the
    /// one that stays.
    /// </summary>
    protected override void PopulateRowDefaults()
    {
      base.PopulateRowDefaults();
      Row["insurer"] = "";
      Row["status"] = 0;
      Row["log"] = "";
    }
    public int? cuid
    {
      get
      {
        object o = Row["cuid"];
        // Unboxing to int? needs the stored object to be a boxed int. A boxed long or short in
        // this column would throw InvalidCastException rather than convert.
        return o is System.DBNull ? null : (int?)o;
      }
      set
      {
        if (value == null) Row["cuid"] = System.DBNull.Value; else Row["cuid"] = value;
      }
    }
    public string insurer
    {
      get
      {
        object o = Row["insurer"];
        // After a null is assigned this reads back as "", because the setter stores DBNull and the
        // getter maps DBNull to an empty string. So null never round-trips through this property.
        return o is System.DBNull ? "" : (string)o;
      }
      set
      {
        if (value == null) Row["insurer"] = System.DBNull.Value; else Row["insurer"] = value;
      }
    }
    public long? inv_id
    {
      get
      {
        object o = Row["inv_id"];
        return o is System.DBNull ? null : (long?)o;
      }
      set
      {
        if (value == null) Row["inv_id"] = System.DBNull.Value; else Row["inv_id"] = value;
      }
    }
    public short? status
    {
      get
      {
        object o = Row["status"];
        return o is System.DBNull ? null : (short?)o;
      }
      set
      {
        if (value == null) Row["status"] = System.DBNull.Value; else Row["status"] = value;
      }
    }
    public System.DateTime? statusdt
    {
      get
      {
        object o = Row["statusdt"];
        return o is System.DBNull ? null : (System.DateTime?)o;
      }
      set
      {
        if (value == null) Row["statusdt"] = System.DBNull.Value; else Row["statusdt"] = value;
      }
    }
    public string log
    {
      get
      {
        object o = Row["log"];
        return o is System.DBNull ? "" : (string)o;
      }
      set
      {
        if (value == null) Row["log"] = System.DBNull.Value; else Row["log"] = value;
      }
    }
    public object xml
    {
      get
      {
        object o = Row["xml"];
        return o is System.DBNull ? null : o;
      }
      set
      {
        if (value == null) Row["xml"] = System.DBNull.Value; else Row["xml"] = value;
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
