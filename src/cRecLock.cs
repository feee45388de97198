/*
 * Keeps edit locks on records in the reclock table, one row per table name and record ID, with the
 * owner identified by staff ID, PC name and IP address from cDB.DB. Acquire reads the existing row
 * or inserts one for the current session, and returns a cRecLock holding that row's values.
 * Release deletes the row for the instance's table and record. IsMyLock compares the held values
 * in memory, while IsStillValidLock queries the table again. The static IsLocked, ForceRemoveLock
 * and RemoveAllLocksForUser work directly on the table without an instance.
 */
using System;
using System.Data;

using PSLib;

namespace ObvaNex
{



  public class cRecLock
  {




    public string TableName { get; set; }
    public long RecID { get; set; }
    public long StaffID { get; set; }
    public string PCName { get; set; }
    public string IPAddress { get; set; }
    public DateTime LockDateTime { get; set; }



    /// <summary>
    /// Private, so instances come only from Acquire, which fills every property.
    /// </summary>
    private cRecLock()
    {

    }










    /// <summary>
    /// 
    /// This function returns the lock on a record, creating it if the record is not yet locked.
    /// Success tells whether the lock belongs to the current user.
    /// 
    /// </summary>

    public static cRecLock Acquire( string aTableName, long aRecID, out bool Success )
    {
      DataRow DR;
      cRecLock RecLock;
      string SQL;

      // If any row exists for this table and record, no insert is made, whoever owns it.
      DR = cDB.DB.GetDataRow( "select * from reclock where tablename=" + cDBFuncs.GetSQLString( aTableName ) + " and recid=" + aRecID, true );
      if ( DR != null )
      {
        RecLock = new cRecLock();
        RecLock.TableName = aTableName;
        RecLock.RecID = aRecID;
        RecLock.StaffID = cDBFuncs.ToLong( DR[ "staff_id" ] );
        RecLock.PCName = DR[ "pcname" ].ToString();
        RecLock.IPAddress = DR[ "ipaddress" ].ToString();
        RecLock.LockDateTime = cDBFuncs.ToDateTime( DR[ "datetime" ] );

        // All three identity values must match. For example, the same staff ID on another PC gives
        // false, and the returned object describes the other holder's lock.
        Success = RecLock.StaffID == cDB.DB.LONG_USER_STAFF_ID &&
                  RecLock.PCName == cDB.DB.STR_PCNAME &&
                  RecLock.IPAddress == cDB.DB.STR_IPADDRESS;

        return RecLock;
      }

      // No row was found, so the current session is stored as the owner with the current time.
      SQL = "insert into reclock(tablename, " +
                                 "recid, " +
                                 "staff_id, " +
                                 "pcname, " +
                                 "ipaddress, " +
                                 "datetime) values (" +
                                 cDBFuncs.GetSQLString( aTableName ) + ", " +
                                 aRecID + ", " +
                                 cDB.DB.LONG_USER_STAFF_ID + ", " +
                                 cDBFuncs.GetSQLString( cDB.DB.STR_PCNAME ) + ", " +
                                 cDBFuncs.GetSQLString( cDB.DB.STR_IPADDRESS ) + ", " +
                                 cDBFuncs.GetSQLTimeStamp( DateTime.Now ) + ")";

      // When the adjust manager is a cAdjustSQL_EDB, the statement is first passed through its
      // InsertEDB_TIMESTAMP.
      if ( cDB.DB.AdjustSQLManager is cAdjustSQL_EDB ) // ELEVATE DB
        SQL = ( cDB.DB.AdjustSQLManager as cAdjustSQL_EDB ).InsertEDB_TIMESTAMP( SQL );

      cDB.DB.ExecSQL( SQL, false );

      RecLock = new cRecLock();
      RecLock.TableName = aTableName;
      RecLock.RecID = aRecID;
      RecLock.StaffID = cDB.DB.LONG_USER_STAFF_ID;
      RecLock.PCName = cDB.DB.STR_PCNAME;
      RecLock.IPAddress = cDB.DB.STR_IPADDRESS;
      // This is a second DateTime.Now call, so it can differ slightly from the timestamp written
      // to the table.
      RecLock.LockDateTime = DateTime.Now;

      Success = true;


      return RecLock;
    }





    public void Release()
    {
      // Rows are matched by table and record only, not by owner, so this deletes the row even if
      // another session now holds it.
      cDB.DB.ExecSQL( "delete from reclock where tablename=" + cDBFuncs.GetSQLString( TableName ) + " and recid=" + RecID, false );
    }





    /// <summary>
    /// 
    /// This function evaluates whether the entry in the reclock table belongs to me.
    /// 
    /// </summary>

    public bool IsMyLock()
    {
      return StaffID == cDB.DB.LONG_USER_STAFF_ID &&
             PCName == cDB.DB.STR_PCNAME &&
             IPAddress == cDB.DB.STR_IPADDRESS;
    }





    public static bool IsLocked( string aTableName, long aRecID )
    {
      DataRow DR;

      DR = cDB.DB.GetDataRow( "select * from reclock where tablename=" + cDBFuncs.GetSQLString( aTableName ) + " and recid=" + aRecID, true );
      if ( DR == null )
        return false;

      // Returns true only when a row exists and belongs to someone else, so a lock held by this
      // session counts as not locked.
      return cDBFuncs.ToLong( DR[ "staff_id" ] ) != cDB.DB.LONG_USER_STAFF_ID ||
             DR[ "pcname" ].ToString() != cDB.DB.STR_PCNAME ||
             DR[ "ipaddress" ].ToString() != cDB.DB.STR_IPADDRESS;
    }





    public bool IsStillValidLock()
    {
      string SQL;

      SQL = "select * from reclock where tablename = " + cDBFuncs.GetSQLString( TableName ) + 
               " and recid = " + RecID +
               " and staff_id = " + cDB.DB.LONG_USER_STAFF_ID +
               " and pcname = " + cDBFuncs.GetSQLString( cDB.DB.STR_PCNAME ) +
               " and ipaddress = " + cDBFuncs.GetSQLString( cDB.DB.STR_IPADDRESS );

      // Because this reads the table, it returns false once the row has been deleted, for example
      // by ForceRemoveLock, even though IsMyLock would still return true.
      return cDB.DB.GetRowExists( SQL, true );
    }





    /// <summary>
    /// 
    /// This function forcefully removes all record locks on a specified record, 
    /// regardless of who the lock belongs to.
    /// 
    /// </summary>

    public static void ForceRemoveLock( string aTableName, long aRecID )
    {
      cDB.DB.ExecSQL( "delete from reclock where tablename=" + cDBFuncs.GetSQLString( aTableName ) + " and recid=" + aRecID, false );
    }





    public static void RemoveAllLocksForUser()
    {
      // Deletes this session's locks in every table, matching all three identity values.
      cDB.DB.ExecSQL( "delete from reclock where " +
                       "staff_id = " + cDB.DB.LONG_USER_STAFF_ID + " and " +
                       "pcname = " + cDBFuncs.GetSQLString( cDB.DB.STR_PCNAME ) + " and " +
                       "ipaddress = " + cDBFuncs.GetSQLString( cDB.DB.STR_IPADDRESS ),
                       false );
    }

  }

}
