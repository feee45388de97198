/*
 * Presents one cReferredcat row as a name, a deleted flag and four audit columns. Getters map
 * DBNull to null, or to "" for name. Setters map null back to DBNull, and PopulateRowDefaults
 * starts name at "" and deleted at false.
 */
namespace ObvaNex { 

public class cReferredcat : cDBBaseRec
{
    public cReferredcat() : base()
    {
    }

    public cReferredcat(long id) : base(id)
    {
    }

    public cReferredcat(System.Data.DataRow Row) : base(Row)
    {
    }

    /// <summary>
    /// The base defaults run first, so these two assignments win over any value the base gives the
    /// same columns.
    /// </summary>
    protected override void PopulateRowDefaults()
    {
        base.PopulateRowDefaults();
        Row["name"] = "";
        Row["deleted"] = false;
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

    /// <summary>
    /// Setting this to true only writes the column. This class neither removes the row nor filters
    /// anything by it, and a null assignment stores DBNull.
    /// </summary>
    public bool? deleted
    {
        get
        {
            object Value = Row["deleted"];
            if (!(Value is System.DBNull))
                return (bool?)Value;
            else
                return new bool?() ;
        }
        set
        {
            if (value != null)
            Row["deleted"] = value;
            else
                Row["deleted"] = System.DBNull.Value;;
        }
    }

    /// <summary>
    /// Audit ids and dates are only stored and returned here.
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
