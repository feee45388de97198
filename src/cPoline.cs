/*
 * Maps the columns of one cPoline row to typed nullable properties with the same DBNull rule as
 * the other record classes: DBNull reads as null, or as "" for description, and writing null
 * stores DBNull. The override of PopulateRowDefaults fills only description, so it gives no
 * starting value to any id, count or money column. The constructors forward to cDBBaseRec
 * unchanged.
 */
namespace ObvaNex { 

public class cPoline : cDBBaseRec
{
    public cPoline() : base()
    {
    }

    public cPoline(long id) : base(id)
    {
    }

    /// <summary>
    /// Wraps an existing DataRow. Each property name below must match a column in that row's table.
    /// </summary>
    public cPoline(System.Data.DataRow Row) : base(Row)
    {
    }

    /// <summary>
    /// The base defaults run first, and description is then set to "". It is the only column this
    /// override fills.
    /// </summary>
    protected override void PopulateRowDefaults()
    {
        base.PopulateRowDefaults();
        Row["description"] = "";
    }

    /// <summary>
    /// The id is stored as given. Setting it to null clears the column to DBNull, and no check is
    /// made that the id matches any row.
    /// </summary>
    public long? po_id
    {
        get
        {
            object Value = Row["po_id"];
            if (!(Value is System.DBNull))
                return (long?)Value;
            else
                return new long?() ;
        }
        set
        {
            if (value != null)
            Row["po_id"] = value;
            else
                Row["po_id"] = System.DBNull.Value;;
        }
    }

    public long? item_id
    {
        get
        {
            object Value = Row["item_id"];
            if (!(Value is System.DBNull))
                return (long?)Value;
            else
                return new long?() ;
        }
        set
        {
            if (value != null)
            Row["item_id"] = value;
            else
                Row["item_id"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// linenum uses short?, so the column must hold Int16, because unboxing a boxed Int32 with
    /// (short?) throws InvalidCastException. The range is -32768 to 32767, and an int outside it
    /// cannot be assigned without an explicit cast in the caller.
    /// </summary>
    public short? linenum
    {
        get
        {
            object Value = Row["linenum"];
            if (!(Value is System.DBNull))
                return (short?)Value;
            else
                return new short?() ;
        }
        set
        {
            if (value != null)
            Row["linenum"] = value;
            else
                Row["linenum"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// Setting description to null stores DBNull, but reading it back gives "", not null.
    /// </summary>
    public string description
    {
        get
        {
            object Value = Row["description"];
            if (!(Value is System.DBNull))
                return (string)Value;
            else
                return "";
        }
        set
        {
            if (value != null)
            Row["description"] = value;
            else
                Row["description"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// quantity has the same Int16 rule as linenum. It is never multiplied by unitcost here; net,
    /// tax and total are set separately.
    /// </summary>
    public short? quantity
    {
        get
        {
            object Value = Row["quantity"];
            if (!(Value is System.DBNull))
                return (short?)Value;
            else
                return new short?() ;
        }
        set
        {
            if (value != null)
            Row["quantity"] = value;
            else
                Row["quantity"] = System.DBNull.Value;;
        }
    }

    public decimal? unitcost
    {
        get
        {
            object Value = Row["unitcost"];
            if (!(Value is System.DBNull))
                return (decimal?)Value;
            else
                return new decimal?() ;
        }
        set
        {
            if (value != null)
            Row["unitcost"] = value;
            else
                Row["unitcost"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// taxpercent is a double while the money columns are decimal. C# allows no implicit conversion
    /// between the two, so code that combines them needs a cast, for example (decimal)20.0 giving
    /// 20m.
    /// </summary>
    public double? taxpercent
    {
        get
        {
            object Value = Row["taxpercent"];
            if (!(Value is System.DBNull))
                return (double?)Value;
            else
                return new double?() ;
        }
        set
        {
            if (value != null)
            Row["taxpercent"] = value;
            else
                Row["taxpercent"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// net, tax and total are independent decimal columns. Setting net to 100m changes neither tax
    /// nor total.
    /// </summary>
    public decimal? net
    {
        get
        {
            object Value = Row["net"];
            if (!(Value is System.DBNull))
                return (decimal?)Value;
            else
                return new decimal?() ;
        }
        set
        {
            if (value != null)
            Row["net"] = value;
            else
                Row["net"] = System.DBNull.Value;;
        }
    }

    public decimal? tax
    {
        get
        {
            object Value = Row["tax"];
            if (!(Value is System.DBNull))
                return (decimal?)Value;
            else
                return new decimal?() ;
        }
        set
        {
            if (value != null)
            Row["tax"] = value;
            else
                Row["tax"] = System.DBNull.Value;;
        }
    }

    public decimal? total
    {
        get
        {
            object Value = Row["total"];
            if (!(Value is System.DBNull))
                return (decimal?)Value;
            else
                return new decimal?() ;
        }
        set
        {
            if (value != null)
            Row["total"] = value;
            else
                Row["total"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// These audit columns are stored and returned as is; nothing in this class sets them.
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
