/*
 * Maps a row of the claim defaults table to typed properties: clinic and per_id ids, an insurer
 * name, an untyped xml value, and the created and updated audit columns. Getters map DBNull to
 * null, or to "" for insurer, and setters store DBNull for null. Every value passes straight
 * through the inherited Row by column name.
 */
namespace ObvaNex
{
  /*tablename=hc_claimdefaults*/
  public class cHc_claimdefaults : cDBBaseRec
  {
    public cHc_claimdefaults() : base() { }
    public cHc_claimdefaults(long id) : base(id) { }
    public cHc_claimdefaults(System.Data.DataRow Row) : base(Row) { }
    /// <summary>
    /// Only insurer gets a starting value here, and it is set after the base defaults. The id, xml
    /// and audit columns are not set by this override.
    /// </summary>
    protected override void PopulateRowDefaults()
    {
      base.PopulateRowDefaults();
      Row["insurer"] = "";
    }
    /// <summary>
    /// The type is nullable because the getter reports DBNull as null, so reading an unset id gives
    /// null rather than 0.
    /// </summary>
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
    public long? per_id
    {
      get
      {
        object o = Row["per_id"];
        return o is System.DBNull ? null : (long?)o;
      }
      set
      {
        if (value == null) Row["per_id"] = System.DBNull.Value; else Row["per_id"] = value;
      }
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
    public object xml
    {
      get
      {
        object o = Row["xml"];
        // Returns the stored object as it is, with no cast, so callers must know the column's
        // runtime type. Only DBNull is turned into null.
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
