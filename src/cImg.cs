/*
 * Wraps a row of the img table and reads and writes each column through the inherited Row. The
 * columns are a name, per_id, cas_id and sess_id ids, two size columns, the image data as an
 * untyped object, and audit columns. Getters map DBNull to null, or to "" for name, and setters
 * write DBNull for null.
 */
namespace ObvaNex
{
  /*tablename=img*/
  public class cImg : cDBBaseRec
  {
    public cImg() : base() { }
    public cImg(long id) : base(id) { }
    public cImg(System.Data.DataRow Row) : base(Row) { }
    /// <summary>
    /// After the base defaults only name is set, to empty text. filesize, filesizec and img are not
    /// set by this override.
    /// </summary>
    protected override void PopulateRowDefaults()
    {
      base.PopulateRowDefaults();
      Row["name"] = "";
    }
    public string name
    {
      get
      {
        object o = Row["name"];
        return o is System.DBNull ? "" : (string)o;
      }
      set
      {
        if (value == null) Row["name"] = System.DBNull.Value; else Row["name"] = value;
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
    public long? cas_id
    {
      get
      {
        object o = Row["cas_id"];
        return o is System.DBNull ? null : (long?)o;
      }
      set
      {
        if (value == null) Row["cas_id"] = System.DBNull.Value; else Row["cas_id"] = value;
      }
    }
    public long? sess_id
    {
      get
      {
        object o = Row["sess_id"];
        return o is System.DBNull ? null : (long?)o;
      }
      set
      {
        if (value == null) Row["sess_id"] = System.DBNull.Value; else Row["sess_id"] = value;
      }
    }
    /// <summary>
    /// filesize and filesizec are separate columns with no arithmetic between them here. Setting
    /// img updates neither of them.
    /// </summary>
    public long? filesize
    {
      get
      {
        object o = Row["filesize"];
        return o is System.DBNull ? null : (long?)o;
      }
      set
      {
        if (value == null) Row["filesize"] = System.DBNull.Value; else Row["filesize"] = value;
      }
    }
    public long? filesizec
    {
      get
      {
        object o = Row["filesizec"];
        return o is System.DBNull ? null : (long?)o;
      }
      set
      {
        if (value == null) Row["filesizec"] = System.DBNull.Value; else Row["filesizec"] = value;
      }
    }
    public object img
    {
      get
      {
        object o = Row["img"];
        // Hands back the row's object with no cast, and only DBNull becomes null. The caller must
        // cast it to the column's runtime type, for example a byte array if the column is binary.
        return o is System.DBNull ? null : o;
      }
      set
      {
        // Null stores DBNull. Any other object is passed to the row as it is, and the row's column
        // type decides whether it is accepted.
        if (value == null) Row["img"] = System.DBNull.Value; else Row["img"] = value;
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
