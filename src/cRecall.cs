/*
 * Wraps one cRecall DataRow in typed nullable properties. Getters turn DBNull into null, or into
 * "" for notes, and setters turn null back into DBNull. PopulateRowDefaults runs the base defaults
 * first and then sets notes to "", the only column this override fills. The constructors forward
 * to cDBBaseRec unchanged.
 */
namespace ObvaNex { 

public class cRecall : cDBBaseRec
{
    public cRecall() : base()
    {
    }

    public cRecall(long id) : base(id)
    {
    }

    /// <summary>
    /// Wraps an existing row, whose table must contain every column name used below.
    /// </summary>
    public cRecall(System.Data.DataRow Row) : base(Row)
    {
    }

    /// <summary>
    /// notes gets "" so the stored column holds text instead of DBNull. The other columns keep
    /// whatever the base or the row already holds.
    /// </summary>
    protected override void PopulateRowDefaults()
    {
        base.PopulateRowDefaults();
        Row["notes"] = "";
    }

    /// <summary>
    /// Each long id column unboxes with (long?), so the column must hold Int64, because a boxed
    /// Int32 would throw InvalidCastException.
    /// </summary>
    public long? clinic_id
    {
        get
        {
            object Value = Row["clinic_id"];
            if (!(Value is System.DBNull))
                return (long?)Value;
            else
                return new long?() ;
        }
        set
        {
            if (value != null)
            Row["clinic_id"] = value;
            else
                Row["clinic_id"] = System.DBNull.Value;;
        }
    }

    public long? per_id
    {
        get
        {
            object Value = Row["per_id"];
            if (!(Value is System.DBNull))
                return (long?)Value;
            else
                return new long?() ;
        }
        set
        {
            if (value != null)
            Row["per_id"] = value;
            else
                Row["per_id"] = System.DBNull.Value;;
        }
    }

    public long? staff_id
    {
        get
        {
            object Value = Row["staff_id"];
            if (!(Value is System.DBNull))
                return (long?)Value;
            else
                return new long?() ;
        }
        set
        {
            if (value != null)
            Row["staff_id"] = value;
            else
                Row["staff_id"] = System.DBNull.Value;;
        }
    }

    public long? apptype_id
    {
        get
        {
            object Value = Row["apptype_id"];
            if (!(Value is System.DBNull))
                return (long?)Value;
            else
                return new long?() ;
        }
        set
        {
            if (value != null)
            Row["apptype_id"] = value;
            else
                Row["apptype_id"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// The date is stored and returned as given, with no rounding to a day and no time zone change.
    /// </summary>
    public System.DateTime? recalldate
    {
        get
        {
            object Value = Row["recalldate"];
            if (!(Value is System.DBNull))
                return (System.DateTime?)Value;
            else
                return new System.DateTime?() ;
        }
        set
        {
            if (value != null)
            Row["recalldate"] = value;
            else
                Row["recalldate"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// duration must be an Int32 column. No unit or range is enforced here, so 0 or a negative
    /// number is stored as given.
    /// </summary>
    public int? duration
    {
        get
        {
            object Value = Row["duration"];
            if (!(Value is System.DBNull))
                return (int?)Value;
            else
                return new int?() ;
        }
        set
        {
            if (value != null)
            Row["duration"] = value;
            else
                Row["duration"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// This is a nullable date column like the others. Null means DBNull, and no code here sets it
    /// when anything happens.
    /// </summary>
    public System.DateTime? remindersent
    {
        get
        {
            object Value = Row["remindersent"];
            if (!(Value is System.DBNull))
                return (System.DateTime?)Value;
            else
                return new System.DateTime?() ;
        }
        set
        {
            if (value != null)
            Row["remindersent"] = value;
            else
                Row["remindersent"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// remindertype needs an Int16 column. Its values are stored as numbers and are not interpreted
    /// or checked in this class.
    /// </summary>
    public short? remindertype
    {
        get
        {
            object Value = Row["remindertype"];
            if (!(Value is System.DBNull))
                return (short?)Value;
            else
                return new short?() ;
        }
        set
        {
            if (value != null)
            Row["remindertype"] = value;
            else
                Row["remindertype"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// Assigning null stores DBNull, but the getter still returns "", so callers never see null
    /// from notes.
    /// </summary>
    public string notes
    {
        get
        {
            object Value = Row["notes"];
            if (!(Value is System.DBNull))
                return (string)Value;
            else
                return "";
        }
        set
        {
            if (value != null)
            Row["notes"] = value;
            else
                Row["notes"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// The audit columns use the same read and write rules and are never filled in by this class.
    /// </summary>
    public long? updatedby_staff_id
    {
        get
        {
            object Value = Row["updatedby_staff_id"];
            if (!(Value is System.DBNull))
                return (long?)Value;
            else
                return new long?() ;
        }
        set
        {
            if (value != null)
            Row["updatedby_staff_id"] = value;
            else
                Row["updatedby_staff_id"] = System.DBNull.Value;;
        }
    }

    public System.DateTime? updatedon
    {
        get
        {
            object Value = Row["updatedon"];
            if (!(Value is System.DBNull))
                return (System.DateTime?)Value;
            else
                return new System.DateTime?() ;
        }
        set
        {
            if (value != null)
            Row["updatedon"] = value;
            else
                Row["updatedon"] = System.DBNull.Value;;
        }
    }

    public long? createdby_staff_id
    {
        get
        {
            object Value = Row["createdby_staff_id"];
            if (!(Value is System.DBNull))
                return (long?)Value;
            else
                return new long?() ;
        }
        set
        {
            if (value != null)
            Row["createdby_staff_id"] = value;
            else
                Row["createdby_staff_id"] = System.DBNull.Value;;
        }
    }

    public System.DateTime? createdon
    {
        get
        {
            object Value = Row["createdon"];
            if (!(Value is System.DBNull))
                return (System.DateTime?)Value;
            else
                return new System.DateTime?() ;
        }
        set
        {
            if (value != null)
            Row["createdon"] = value;
            else
                Row["createdon"] = System.DBNull.Value;;
        }
    }
}
}
