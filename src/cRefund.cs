/*
 * Exposes one cRefund DataRow as typed nullable properties. Getters turn DBNull into null, or into
 * "" for notes, and setters write DBNull for null. PopulateRowDefaults sets only notes, after the
 * base defaults. Constructors pass their argument to cDBBaseRec unchanged.
 */
namespace ObvaNex { 

public class cRefund : cDBBaseRec
{
    public cRefund() : base()
    {
    }

    public cRefund(long id) : base(id)
    {
    }

    /// <summary>
    /// Wraps an existing row, whose table must hold a column for every name read below.
    /// </summary>
    public cRefund(System.Data.DataRow Row) : base(Row)
    {
    }

    /// <summary>
    /// The base runs first, and notes is then set to "", the only column this override fills.
    /// </summary>
    protected override void PopulateRowDefaults()
    {
        base.PopulateRowDefaults();
        Row["notes"] = "";
    }

    /// <summary>
    /// refundnum must be an Int32 column, because (int?) cannot unbox a boxed Int64. The number is
    /// stored as given, and nothing here assigns or checks it.
    /// </summary>
    public int? refundnum
    {
        get
        {
            object Value = Row["refundnum"];
            if (!(Value is System.DBNull))
                return (int?)Value;
            else
                return new int?() ;
        }
        set
        {
            if (value != null)
            Row["refundnum"] = value;
            else
                Row["refundnum"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// Stored and returned exactly as given, with no time zone conversion.
    /// </summary>
    public System.DateTime? datetime
    {
        get
        {
            object Value = Row["datetime"];
            if (!(Value is System.DBNull))
                return (System.DateTime?)Value;
            else
                return new System.DateTime?() ;
        }
        set
        {
            if (value != null)
            Row["datetime"] = value;
            else
                Row["datetime"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// The id columns need Int64 values and are not checked against any other table here.
    /// </summary>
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

    public long? paymethod_id
    {
        get
        {
            object Value = Row["paymethod_id"];
            if (!(Value is System.DBNull))
                return (long?)Value;
            else
                return new long?() ;
        }
        set
        {
            if (value != null)
            Row["paymethod_id"] = value;
            else
                Row["paymethod_id"] = System.DBNull.Value;;
        }
    }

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

    /// <summary>
    /// amount is stored as given, with no sign or range check, so -5m and 0m are both accepted.
    /// </summary>
    public decimal? amount
    {
        get
        {
            object Value = Row["amount"];
            if (!(Value is System.DBNull))
                return (decimal?)Value;
            else
                return new decimal?() ;
        }
        set
        {
            if (value != null)
            Row["amount"] = value;
            else
                Row["amount"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// Null stores DBNull, yet the getter then returns "", so null and empty text look the same to
    /// callers.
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
    /// The audit columns are only stored and read back. This class never sets them.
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
