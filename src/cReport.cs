/*
 * Presents one cReport DataRow as typed properties. Text columns read DBNull as "", numeric ones
 * as null, and data and data_backup return the raw column object or null. PopulateRowDefaults
 * starts all seven text columns at "". Every setter writes DBNull for null. Constructors forward
 * to cDBBaseRec unchanged.
 */
namespace ObvaNex { 

public class cReport : cDBBaseRec
{
    public cReport() : base()
    {
    }

    public cReport(long id) : base(id)
    {
    }

    /// <summary>
    /// Wraps an existing row, and every column name used below must exist in its table.
    /// </summary>
    public cReport(System.Data.DataRow Row) : base(Row)
    {
    }

    /// <summary>
    /// The base defaults run first. All seven text columns are then set to "", so a new row holds
    /// text, not DBNull, in each of them.
    /// </summary>
    protected override void PopulateRowDefaults()
    {
        base.PopulateRowDefaults();
        Row["name"] = "";
        Row["description"] = "";
        Row["printlayout"] = "";
        Row["sqlsource"] = "";
        Row["sqlsource2"] = "";
        Row["masterdetail"] = "";
        Row["options"] = "";
    }

    public string name
    {
        get
        {
            object Value = Row["name"];
            if (!(Value is System.DBNull))
                return (string)Value;
            else
                return "";
        }
        set
        {
            if (value != null)
            Row["name"] = value;
            else
                Row["name"] = System.DBNull.Value;;
        }
    }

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
    /// reporttype needs an Int16 column, because a boxed Int32 would throw InvalidCastException on
    /// the (short?) unbox. The number is not interpreted here.
    /// </summary>
    public short? reporttype
    {
        get
        {
            object Value = Row["reporttype"];
            if (!(Value is System.DBNull))
                return (short?)Value;
            else
                return new short?() ;
        }
        set
        {
            if (value != null)
            Row["reporttype"] = value;
            else
                Row["reporttype"] = System.DBNull.Value;;
        }
    }

    public long? reportcat_id
    {
        get
        {
            object Value = Row["reportcat_id"];
            if (!(Value is System.DBNull))
                return (long?)Value;
            else
                return new long?() ;
        }
        set
        {
            if (value != null)
            Row["reportcat_id"] = value;
            else
                Row["reportcat_id"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// data is returned without any cast, so callers get whatever object the column holds. Unlike
    /// the string properties, null round-trips: setting null stores DBNull and reading it back
    /// returns null.
    /// </summary>
    public object data
    {
        get
        {
            object Value = Row["data"];
            if (!(Value is System.DBNull))
                return Value;
            else
                return null;
        }
        set
        {
            if (value != null)
            Row["data"] = value;
            else
                Row["data"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// This works exactly like data, and nothing in this class copies data into it.
    /// </summary>
    public object data_backup
    {
        get
        {
            object Value = Row["data_backup"];
            if (!(Value is System.DBNull))
                return Value;
            else
                return null;
        }
        set
        {
            if (value != null)
            Row["data_backup"] = value;
            else
                Row["data_backup"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// Layout text is stored as given. Null becomes DBNull but still reads back as "".
    /// </summary>
    public string printlayout
    {
        get
        {
            object Value = Row["printlayout"];
            if (!(Value is System.DBNull))
                return (string)Value;
            else
                return "";
        }
        set
        {
            if (value != null)
            Row["printlayout"] = value;
            else
                Row["printlayout"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// The text is only stored and returned. Nothing in this class runs, parses or checks it.
    /// </summary>
    public string sqlsource
    {
        get
        {
            object Value = Row["sqlsource"];
            if (!(Value is System.DBNull))
                return (string)Value;
            else
                return "";
        }
        set
        {
            if (value != null)
            Row["sqlsource"] = value;
            else
                Row["sqlsource"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// This is a separate column from sqlsource, and setting one leaves the other unchanged.
    /// </summary>
    public string sqlsource2
    {
        get
        {
            object Value = Row["sqlsource2"];
            if (!(Value is System.DBNull))
                return (string)Value;
            else
                return "";
        }
        set
        {
            if (value != null)
            Row["sqlsource2"] = value;
            else
                Row["sqlsource2"] = System.DBNull.Value;;
        }
    }

    public string masterdetail
    {
        get
        {
            object Value = Row["masterdetail"];
            if (!(Value is System.DBNull))
                return (string)Value;
            else
                return "";
        }
        set
        {
            if (value != null)
            Row["masterdetail"] = value;
            else
                Row["masterdetail"] = System.DBNull.Value;;
        }
    }

    public string options
    {
        get
        {
            object Value = Row["options"];
            if (!(Value is System.DBNull))
                return (string)Value;
            else
                return "";
        }
        set
        {
            if (value != null)
            Row["options"] = value;
            else
                Row["options"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// color must be an Int32 column. The number is returned as is, with no conversion to any
    /// colour type.
    /// </summary>
    public int? color
    {
        get
        {
            object Value = Row["color"];
            if (!(Value is System.DBNull))
                return (int?)Value;
            else
                return new int?() ;
        }
        set
        {
            if (value != null)
            Row["color"] = value;
            else
                Row["color"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// The audit columns follow the same rules and are never set by this class.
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
