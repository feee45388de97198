/*
 * Exposes the columns of one DataRow, held as Row by the cDBBaseRec base, as typed properties of a
 * cPo record. Each getter reads Row by column name and turns DBNull into null, or into "" for text
 * columns. Each setter writes DBNull for null and the value otherwise. PopulateRowDefaults fills
 * the text and flag columns, so those columns start with "" and false rather than DBNull. The
 * three constructors only forward their argument to the matching base constructor.
 */
namespace ObvaNex { 

public class cPo : cDBBaseRec
{
    /// <summary>
    /// Adds nothing to the base constructor, and this class keeps no state of its own, so every
    /// value lives in Row.
    /// </summary>
    public cPo() : base()
    {
    }

    public cPo(long id) : base(id)
    {
    }

    /// <summary>
    /// Wraps an existing DataRow, and every property below reads and writes that row by column
    /// name. The row's table must therefore have a column for each name used here, or the indexer
    /// throws.
    /// </summary>
    public cPo(System.Data.DataRow Row) : base(Row)
    {
    }

    /// <summary>
    /// Overrides the base hook so the text and flag columns get concrete values. The base version
    /// runs first, so if it also sets any of these columns, the values below replace it.
    /// </summary>
    protected override void PopulateRowDefaults()
    {
        base.PopulateRowDefaults();
        // The getters already map DBNull to "", so what changes here is the stored column value,
        // which becomes "" instead of DBNull.
        Row["reference"] = "";
        Row["address"] = "";
        Row["notes"] = "";
        // Flags start at false, so delivered and printed read back false, not null, until a caller
        // assigns null explicitly.
        Row["delivered"] = false;
        Row["printed"] = false;
    }

    /// <summary>
    /// Read path: DBNull gives null. Otherwise the boxed value is unboxed with (int?), which only
    /// succeeds when the column holds a boxed Int32; a column typed as Int64 would throw
    /// InvalidCastException here.
    /// </summary>
    public int? ponum
    {
        get
        {
            object Value = Row["ponum"];
            if (!(Value is System.DBNull))
                return (int?)Value;
            else
                return new int?() ;
        }
        // Write path: a non-null int? is boxed as a plain int, so 42 stores 42. Null stores
        // DBNull.Value, because a DataRow column marks missing data with DBNull rather than null.
        set
        {
            if (value != null)
            Row["ponum"] = value;
            else
                Row["ponum"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// The DateTime is stored and returned exactly as given, with no time zone or date-only
    /// conversion.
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

    public long? supplier_per_id
    {
        get
        {
            object Value = Row["supplier_per_id"];
            if (!(Value is System.DBNull))
                return (long?)Value;
            else
                return new long?() ;
        }
        set
        {
            if (value != null)
            Row["supplier_per_id"] = value;
            else
                Row["supplier_per_id"] = System.DBNull.Value;;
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
    /// nettotal, taxtotal and total are three separate decimal columns. Nothing in this class
    /// derives one from the others, so setting nettotal to 100m leaves the other two unchanged.
    /// </summary>
    public decimal? nettotal
    {
        get
        {
            object Value = Row["nettotal"];
            if (!(Value is System.DBNull))
                return (decimal?)Value;
            else
                return new decimal?() ;
        }
        set
        {
            if (value != null)
            Row["nettotal"] = value;
            else
                Row["nettotal"] = System.DBNull.Value;;
        }
    }

    public decimal? taxtotal
    {
        get
        {
            object Value = Row["taxtotal"];
            if (!(Value is System.DBNull))
                return (decimal?)Value;
            else
                return new decimal?() ;
        }
        set
        {
            if (value != null)
            Row["taxtotal"] = value;
            else
                Row["taxtotal"] = System.DBNull.Value;;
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
    /// String getters differ from the value types because DBNull reads as "" rather than null.
    /// Setting reference to null stores DBNull, yet reading it back gives "", so a null value and
    /// an empty value cannot be told apart through this property.
    /// </summary>
    public string reference
    {
        get
        {
            object Value = Row["reference"];
            if (!(Value is System.DBNull))
                return (string)Value;
            else
                return "";
        }
        set
        {
            if (value != null)
            Row["reference"] = value;
            else
                Row["reference"] = System.DBNull.Value;;
        }
    }

    public string address
    {
        get
        {
            object Value = Row["address"];
            if (!(Value is System.DBNull))
                return (string)Value;
            else
                return "";
        }
        set
        {
            if (value != null)
            Row["address"] = value;
            else
                Row["address"] = System.DBNull.Value;;
        }
    }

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
    /// This stays bool?, so it can still hold null if assigned so, even though PopulateRowDefaults
    /// starts it at false.
    /// </summary>
    public bool? delivered
    {
        get
        {
            object Value = Row["delivered"];
            if (!(Value is System.DBNull))
                return (bool?)Value;
            else
                return new bool?() ;
        }
        set
        {
            if (value != null)
            Row["delivered"] = value;
            else
                Row["delivered"] = System.DBNull.Value;;
        }
    }

    public bool? printed
    {
        get
        {
            object Value = Row["printed"];
            if (!(Value is System.DBNull))
                return (bool?)Value;
            else
                return new bool?() ;
        }
        set
        {
            if (value != null)
            Row["printed"] = value;
            else
                Row["printed"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// The four audit columns follow the same read and write rules. This class only stores them and
    /// never fills them in itself.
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
