/*
 * Represents one hours row holding a clinic id, a staff id, a date named xdate, a working flag,
 * three numbered start and finish time pairs each with its own room id, and audit columns. Every
 * property reads and writes the inherited Row by the column name it bears. Reads map DBNull to
 * null and writes map null to DBNull. PopulateRowDefaults sets only isworking, to false, after the
 * base defaults; the date, times and rooms are left to the base and the table.
 */
namespace ObvaNex
{
  /*tablename=hours*/
  public class cHours : cDBBaseRec
  {
    public cHours() : base() { }
    public cHours(long id) : base(id) { }
    public cHours(System.Data.DataRow Row) : base(Row) { }
    /// <summary>
    /// Sets isworking to false after the base defaults, so a new record reads false rather than
    /// null. There is no empty-string default here because this table has no text columns.
    /// </summary>
    protected override void PopulateRowDefaults()
    {
      base.PopulateRowDefaults();
      Row["isworking"] = false;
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
    public long? staff_id
    {
      get
      {
        object o = Row["staff_id"];
        return o is System.DBNull ? null : (long?)o;
      }
      set
      {
        if (value == null) Row["staff_id"] = System.DBNull.Value; else Row["staff_id"] = value;
      }
    }
    /// <summary>
    /// xdate is read as a DateTime? by unboxing, so a row holding another boxed type throws
    /// InvalidCastException.
    /// </summary>
    public System.DateTime? xdate
    {
      get
      {
        object o = Row["xdate"];
        return o is System.DBNull ? null : (System.DateTime?)o;
      }
      set
      {
        if (value == null) Row["xdate"] = System.DBNull.Value; else Row["xdate"] = value;
      }
    }
    public bool? isworking
    {
      get
      {
        object o = Row["isworking"];
        // Returns null only when the column holds DBNull. Because new rows default to false, null
        // appears only if a loaded row had no value or a caller assigned null.
        return o is System.DBNull ? null : (bool?)o;
      }
      set
      {
        if (value == null) Row["isworking"] = System.DBNull.Value; else Row["isworking"] = value;
      }
    }
    /// <summary>
    /// The three numbered slots are independent: start1 pairs with finish1 and room1_id, and so on
    /// up to 3. These properties do not compare start against finish or require slots to be filled
    /// in order, so a row may have start2 set while start1 is null.
    /// </summary>
    public System.DateTime? start1
    {
      get
      {
        object o = Row["start1"];
        // The getter only unboxes, so the value comes back as the full DateTime that was stored,
        // with its date part unchanged.
        return o is System.DBNull ? null : (System.DateTime?)o;
      }
      set
      {
        if (value == null) Row["start1"] = System.DBNull.Value; else Row["start1"] = value;
      }
    }
    public System.DateTime? finish1
    {
      get
      {
        object o = Row["finish1"];
        return o is System.DBNull ? null : (System.DateTime?)o;
      }
      set
      {
        if (value == null) Row["finish1"] = System.DBNull.Value; else Row["finish1"] = value;
      }
    }
    public System.DateTime? start2
    {
      get
      {
        object o = Row["start2"];
        return o is System.DBNull ? null : (System.DateTime?)o;
      }
      set
      {
        if (value == null) Row["start2"] = System.DBNull.Value; else Row["start2"] = value;
      }
    }
    public System.DateTime? finish2
    {
      get
      {
        object o = Row["finish2"];
        return o is System.DBNull ? null : (System.DateTime?)o;
      }
      set
      {
        if (value == null) Row["finish2"] = System.DBNull.Value; else Row["finish2"] = value;
      }
    }
    public System.DateTime? start3
    {
      get
      {
        object o = Row["start3"];
        return o is System.DBNull ? null : (System.DateTime?)o;
      }
      set
      {
        if (value == null) Row["start3"] = System.DBNull.Value; else Row["start3"] = value;
      }
    }
    public System.DateTime? finish3
    {
      get
      {
        object o = Row["finish3"];
        return o is System.DBNull ? null : (System.DateTime?)o;
      }
      set
      {
        if (value == null) Row["finish3"] = System.DBNull.Value; else Row["finish3"] = value;
      }
    }
    /// <summary>
    /// Room ids are nullable longs with no link to the times in this class, so setting room1_id
    /// does not require start1 or finish1.
    /// </summary>
    public long? room1_id
    {
      get
      {
        object o = Row["room1_id"];
        return o is System.DBNull ? null : (long?)o;
      }
      set
      {
        if (value == null) Row["room1_id"] = System.DBNull.Value; else Row["room1_id"] = value;
      }
    }
    public long? room2_id
    {
      get
      {
        object o = Row["room2_id"];
        return o is System.DBNull ? null : (long?)o;
      }
      set
      {
        if (value == null) Row["room2_id"] = System.DBNull.Value; else Row["room2_id"] = value;
      }
    }
    public long? room3_id
    {
      get
      {
        object o = Row["room3_id"];
        return o is System.DBNull ? null : (long?)o;
      }
      set
      {
        if (value == null) Row["room3_id"] = System.DBNull.Value; else Row["room3_id"] = value;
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
