using System;
using Elevate.ElevateDB.Data;
using System.Collections.Generic;

namespace ObvaNex
{
    // It doesn't make any sense to open up new Connections again and again,
    // instead, we only need 1 connection per Thread and can re-use it as needed.
    // I am just keeping the connection alive for at least 2 minutes (so it can be
    // re-used a lot of times), so the connection latency only happens once per Thread.
    internal class cConnCache
    {
        /// <summary>
        /// Owner passed in at construction; this class never reads it in the methods here.
        /// </summary>
        cDB_EDB DB;

        internal cConnCache(cDB_EDB aDB)
        {
            DB = aDB;
        }

        #region Class 'cCon'
        class cCon
        {
            internal EDBConnection Connection;
            internal int ThreadID;
            internal string ConStr;
            internal DateTime LastAccess;
            internal int RefCount;

            internal cCon(int aThreadId, string aConStr, EDBConnection aConnection)
            {
                ThreadID = aThreadId;
                ConStr = aConStr;
                Connection = aConnection;
                LastAccess = DateTime.Now;
                RefCount = 1;
            }
        }
        #endregion

        List<cCon> m_lst = new List<cCon>();

        // Every thread shares m_lst, so each method works on it under this lock.
        internal EDBConnection FindEDBConnection(int ThreadID, string ConStr)
        {
            lock (m_lst)
            foreach (cCon con in m_lst)
            {
                // Lookup matches both thread and connection string, so one thread may hold several
                // cached connections.
                if (con.ThreadID == ThreadID && con.ConStr == ConStr)
                {
                    con.LastAccess = DateTime.Now;
                    con.RefCount++;
                    return con.Connection;
                }
            }
            return null;
        }

        internal void AddCon(int ThreadID, string ConStr, EDBConnection con)
        {
            lock (m_lst)
            m_lst.Add(new cCon(ThreadID, ConStr, con));
        }

        internal void FreeCon(EDBConnection EDBCon)
        {
            if (EDBCon == null) return;
            lock (m_lst)
            {
            cCon con = null;
            // Scans from the end so RemoveAt in the handler does not shift entries still to be
            // visited.
            for (int i = m_lst.Count - 1; i >= 0; i--)
            {
                try
                {
                    cCon sc = m_lst[i];
                    if (sc.Connection == EDBCon)
                    {
                        con = sc;
                        break;
                    }
                }
                catch (Exception)
                {
                    // Under the lock the index stays valid, so this entry is only dropped if
                    // reading it fails.
                    m_lst.RemoveAt(i);
                }
            }
            if (con != null)
            {
                // RefCount starts at 1 on AddCon and rises per lookup, so each Find or Add needs
                // one FreeCon before the entry can expire.
                if (con.RefCount > 0) con.RefCount--; // never below 0
            }
            else
            {
                // not found: close
                try
                {
                    // A connection not in the list is owned by the caller alone, so it is closed
                    // at once instead of being cached.
                    EDBCon.Close();
                    EDBCon.Dispose();
                }
                catch (Exception) { }
            }
            CleanupUnusedCons();
            }
        }

        /// <summary>
        /// Closes every entry regardless of RefCount; handed-out connections become closed too.
        /// </summary>
        internal void ClearAllConnections()
        {
            lock (m_lst)
            {
            foreach (cCon con in m_lst)
            {
                con.Connection.Close();
                con.Connection.Dispose();
            }
            m_lst.Clear();
            }
        }

        private void CleanupUnusedCons()
        {
            for (int i = m_lst.Count - 1; i >= 0; i--)
            {
                cCon con = m_lst[i];
                // Age is measured from the last FindEDBConnection hit, not from release, so a
                // connection freed at 1:59 after lookup may close on the next FreeCon; the check
                // only runs inside FreeCon.
                if (con.RefCount == 0 && con.LastAccess.AddMinutes(2) < DateTime.Now)
                {
                    con.Connection.Close();
                    con.Connection.Dispose();
                    m_lst.RemoveAt(i);
                }
            }
        }
    }
}
