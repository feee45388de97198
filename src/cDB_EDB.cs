/*
 * Implements the ElevateDB back end of the cDB abstraction. It builds connection strings for
 * client-server or file-share mode, hands out one connection per thread and connection string
 * through cConnCache, and uses them to run SQL, SQL files, data adapters and schema queries.
 * Statements that may be adjusted pass through AdjustSQL, with the cAdjustSQL_EDB from
 * AdjustSQLManager. Multi-statement batches are wrapped in SCRIPT blocks of EXECUTE IMMEDIATE
 * calls. Listed connection-loss errors get a fresh connection and a retry, and other errors are
 * passed to OnCanRetryDBOp. Set the configuration properties before connecting, because each
 * setter rebuilds the connection string that keys the cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Data;
using System.Data.Common;

using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using PSLib;
using PSExc;
using PSZip;

// ELEVATE DB SPECIFIC REFERENCES...
using Elevate.ElevateDB.Data;

// modified in line with postgreSQL port so that all SQL is 'adjusted' through AdjustSQL_EDB

namespace ObvaNex
{
    /// <summary>
    /// ElevateDB implementation of cDB. Each execution path takes a connection from getCon and
    /// gives it back to m_cachedCons in a finally block, so a connection is never held past the
    /// call unless an adapter from GetDataAdapter still owns it.
    /// </summary>
    public class cDB_EDB : cDB
    {
        /// <summary>
        /// Name under which the database is registered in file-share mode. getConStr,
        /// CreateDatabase and ValidateLocalInternalPath all use it in place of m_databaseName.
        /// </summary>
        public static string EDB_LOCAL_DBNAME = "COv4_DB";
        /// <summary>
        /// Shared Random used by Shuffle. It is created on first use.
        /// </summary>
        private static Random m_rnd = null;
        /// <summary>
        /// Cache for GetLocalEDBServerPort. Zero means the ini file has not been read yet.
        /// </summary>
        private static int m_localEDBServerPort = 0;

        /// <summary>
        /// Chooses which connection string getConStr builds. ClientServer uses host, port and
        /// database name, FileShare uses the folder and EDB_LOCAL_DBNAME, and None yields an empty
        /// string.
        /// </summary>
        public enum eEDBMode : int
        {
            None = 0,
            ClientServer = 1,
            FileShare = 2,
        }

        // 10/09/12 added GetPrivateProfileString
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        #region Members

        /// <summary>
        /// Maps each adapter handed out by GetDataAdapter to the connection it was built on, so
        /// adap_Disposed can return that connection to the cache.
        /// </summary>
        protected Dictionary<EDBDataAdapter, EDBConnection> m_adapterCons = new Dictionary<EDBDataAdapter, EDBConnection>();

        private string m_host = "";
        /// <summary>
        /// Default port used until the Host setter assigns one.
        /// </summary>
        private int m_port = 12010;
        private string m_databaseName = "";
        private string m_databaseFolder = "";
        /// <summary>
        /// The current connection string. It is rebuilt by UpdateConnectionStr after every
        /// configuration setter and is the key, together with the thread id, for cached
        /// connections.
        /// </summary>
        private string m_connectionStr = "";
        /// <summary>
        /// Assigning this field does not rebuild m_connectionStr. Set it before calling a setter
        /// such as Host or DatabaseFolder, which does rebuild it.
        /// </summary>
        public eEDBMode EDBMode;

        private cConnCache m_cachedCons;
        #endregion

        #region Constructor
        /// <summary>
        /// Starts in ClientServer mode. m_connectionStr stays empty until a configuration setter
        /// runs.
        /// </summary>
        public cDB_EDB()
            : base()
        {
            EDBMode = eEDBMode.ClientServer;
            m_cachedCons = new cConnCache(this);
        }
        #endregion

        #region EDB-specific Configuration

        /// <summary>
        /// Accepts either "host" or "host:port". A bare host takes its port from the local server's
        /// ini file through GetLocalEDBServerPort, even when the host is another machine.
        /// </summary>
        public string Host {
            get { return m_host; }
            set
            {
                if (value.Contains(":"))
                {
                    // user entered host:port combination, so split it...
                    m_host = value;
                    // SplitHostAndPort rewrites m_host in place to drop the port part and sets
                    // m_port. It falls back to 12010 when the port text is not a number.
                    SplitHostAndPort(ref m_host, out m_port);
                }
                else
                {
                    // assume user has just entered the host and the default EDB port should apply
                    m_host = value;
                    m_port = GetLocalEDBServerPort();
                }

                // Rebuilds the connection string so that later getCon calls use the new host and
                // port.
                UpdateConnectionStr();
            }
        }
        /// <summary>
        /// Reads the local server's port from edbsrvr.ini under the common application data folder.
        /// The result is cached in a static field, so the file is read once per process.
        /// </summary>
        public static int GetLocalEDBServerPort()
        {
            // 10/09/12 customized to search EDB ini for the edb server port
            if (m_localEDBServerPort > 0) { return m_localEDBServerPort; }

            // The default is cached before the file is read. A missing file, or a value that
            // Convert.ToInt32 rejects, therefore leaves 12010 in place, and the file is not tried
            // again.
            m_localEDBServerPort = 12010;

            // we need to read the other server's configuration file to get 
            // the port that edb uses...
            // Get the path to All Users\Datafiles, regardless of language or operating system
            string allUsersPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);

            // Add path to config file to All Users\Datafiles to get full path
            string configPath = Path.Combine(allUsersPath, @"Elevate Software\ElevateDB Server (Unicode)\edbsrvr.ini");

            // Read configurations
            if (File.Exists(configPath))
            {
                // "12010" is passed as the default, so a missing section or key returns the same
                // value as a missing file.
                string strPort = IniReadValue(configPath, @"Server", "Server Port", "12010");
                try
                {
                    m_localEDBServerPort = Convert.ToInt32(strPort);
                }
                catch { }
            }

            return m_localEDBServerPort;
        }
        /// <summary>
        /// The folder holding the file-share database. It is also embedded in the connection
        /// string, so setting it rebuilds that string.
        /// </summary>
        public string DatabaseFolder
        {
            get { return m_databaseFolder; }
            set
            {
                m_databaseFolder = value;
                UpdateConnectionStr();
            }
        }

        /// <summary>
        /// Port is set to 12010 first, so every early return or failed conversion leaves that
        /// default. Host is changed only when it contains ':'.
        /// </summary>
        public static void SplitHostAndPort(ref string Host, out int Port)
        {
            Port = 12010;
            if (!Host.Contains(":")) { return; }
            string strPort = cString.StrGetValue(Host, ':');
            Host = cString.StrGetName(Host, ':');
            try
            {
                Port = Convert.ToInt32(strPort);
            }
            catch { }
        }
        /// <summary>
        /// Backs UseConfigDB. When true, the working connection string targets the "Configuration"
        /// database in place of the user database.
        /// </summary>
        private bool m_useConfigDB;
        /// <summary>
        /// Switch the working connection to the Configuration database before running CREATE or
        /// DROP DATABASE through ExecSQL. ValidateLocalInternalPath sets it and clears it again in
        /// a finally block.
        /// </summary>
        public bool UseConfigDB {
            get { return m_useConfigDB; }
            set 
            { 
                m_useConfigDB = value;
                UpdateConnectionStr();
            }
        }

        public string ConnectionStr
        {
            get { return m_connectionStr; }
        }

        /// <summary>
        /// Applies m_useConfigDB. Every setter that affects the target database must end by calling
        /// this.
        /// </summary>
        private void UpdateConnectionStr()
        {
            m_connectionStr = getConStr(m_useConfigDB);
            
        }

        /// <summary>
        /// Always targets the user database and ignores m_useConfigDB. TestConnection uses it so
        /// that it checks the real database.
        /// </summary>
        private string getConStr()
        {
            return getConStr(false);
        }

        /// <summary>
        /// The ConfigDB flag swaps only the database name for "Configuration". Host, port and
        /// folder still come from the current fields.
        /// </summary>
        private string getConStr(bool ConfigDB)
        {
            string strCon;
            switch (EDBMode)
            {
                case eEDBMode.ClientServer:
                    strCon = cEDBHelper.GetRemoteConString(m_host, m_port, ConfigDB ? "Configuration" : m_databaseName, "admin", "<edb-admin-password>", 999);
                    break;
                case eEDBMode.FileShare:
                    strCon = cEDBHelper.GetLocalConString(m_databaseFolder, ConfigDB ? "Configuration" : EDB_LOCAL_DBNAME, "admin", "<edb-admin-password>");
                    break;
                default:
                    strCon = "";
                    break;
            }
            return strCon;
        }

        /// <summary>
        /// Gets a list of databases and their paths on the local server
        /// Key: Database name, Value: Internal file path
        /// </summary>
        public Dictionary<string, string> GetLocalCSDatabasesAndPaths()
        {
            // Always queries the Configuration database on localhost at the local server port,
            // whatever m_host is set to. CreateDatabase uses the result to find an existing
            // registration under the same name.
            return cEDBHelper.GetDatabasesAndPaths(cEDBHelper.GetRemoteConString("localhost", GetLocalEDBServerPort(), "Configuration", "admin", "<edb-admin-password>"));
        }

        /// <summary>
        /// Same localhost Configuration query as above, returning names only.
        /// </summary>
        public List<string> GetLocalCSDatabases()
        {
            return cEDBHelper.GetDatabases(cEDBHelper.GetRemoteConString("localhost", GetLocalEDBServerPort(), "Configuration", "admin", "<edb-admin-password>"));
        }

        /// <summary>
        /// Uses a Configuration connection built from the current host, port and folder.
        /// ValidateLocalInternalPath compares the stored path against the folder the user chose.
        /// </summary>
        public string GetInternalDBPath(string DBName)
        {
            // see if the database is already registered in the EDBConfig table
            string strInternalDBPath = cEDBHelper.GetDatabasePath(getConStr(true), DBName);
            return strInternalDBPath;
        }

        /// <summary>
        /// Discards every cached connection. This is done before CREATE and DROP DATABASE and on
        /// some lock and corruption errors.
        /// </summary>
        public void ClearAllConnections()
        {
            m_cachedCons.ClearAllConnections();
        }

        public override DbConnection GetConnectionObject()
        {
            return getCon();
        }

        /// <summary>
        /// Reuses the connection cached for this thread and connection string, or opens a new one.
        /// Because the key includes the thread id, work on another thread, as in ExecSQLAsync, gets
        /// its own connection.
        /// </summary>
        private EDBConnection getCon()
        {
            // get the connection...
            EDBConnection con = m_cachedCons.FindEDBConnection(System.Threading.Thread.CurrentThread.ManagedThreadId, m_connectionStr);
            if (con != null) { return con; }

            return createEDBCon();
        }

        /// <summary>
        /// Opens a connection and registers it in the cache only once Open succeeds. On failure,
        /// OnCanRetryDBOp receives the exception and a 1-based attempt number that grows with each
        /// failure. Without a handler, or when the handler declines, the exception propagates.
        /// </summary>
        private EDBConnection createEDBCon()
        {
            EDBConnection con = new EDBConnection(m_connectionStr);

            bool DoRetry;
            int AttemptNo = 1;
            do
            {
                DoRetry = false;
                try
                {
                    con.Open();
                    m_cachedCons.AddCon(System.Threading.Thread.CurrentThread.ManagedThreadId, m_connectionStr, con);
                }
                catch (Exception ex)
                {
                    if (OnCanRetryDBOp != null) { OnCanRetryDBOp(ex, AttemptNo++, out DoRetry); }
                    if (!DoRetry) { throw ex; }
                }
            } while (DoRetry);

            return con;
        }

        /// <summary>
        /// Doubles embedded double quotes so a name can sit inside "...", and treats null as empty.
        /// For example, a"b becomes a""b.
        /// </summary>
        private static string QuoteIdent(string Value)
        {
            return (Value ?? "").Replace("\"", "\"\"");
        }

        /// <summary>
        /// Doubles single quotes for use inside '...', and treats null as empty. For example,
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string QuoteLiteral(string Value)
        {
            return (Value ?? "").Replace("'", "''");
        }
        #endregion

        #region Database Creation & Updates

        // a method to create a new EDB database, given a database name and a folder
        // to contain the internal database tables
        public void CreateEDBDatabase(string DBName, string DBFolder)
        {
            // In file-share mode the folder must already hold the local configuration file, which
            // CreateDatabase creates through InitEDBLocalConfig before calling here.
            if (EDBMode == eEDBMode.FileShare && !File.Exists(Path.Combine(DBFolder, "EDBConfig.EDBCfg"))) {
                throw new ErrorException("EDBConfig file missing from folder" + Environment.NewLine + DBFolder, "EDBConfig File Missing");
            }

            // Cached connections are dropped before the catalog changes.
            this.ClearAllConnections();

            // A separate, uncached connection to the Configuration database. It is disposed here
            // and never enters m_cachedCons.
            using (EDBConnection con = new EDBConnection(getConStr(true))) 
            {
                con.Open();
                // The name is quoted as an identifier and the folder as a string literal. For
                // example, DBName Main and folder C:\Db produce CREATE DATABASE "Main" PATH
                // 'C:\Db';
                using (EDBCommand cmd = new EDBCommand("CREATE DATABASE \"" + QuoteIdent(DBName) + "\" PATH '" + QuoteLiteral(DBFolder) + "';", con))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        // a method to create the compulsory obvanex database using
        // an existing path and returns true if the operation succeeds 
        // (else false)
        public bool CreateDatabase(string DBName, string DBFolder)
        {
            // Runs the prompting overload, so the user must confirm before files in an existing
            // folder are deleted.
            return CreateDatabase(DBName, DBFolder, true);
        }

        // a method to create the compulsory obvanex database using
        // an existing path and returns true if the operation succeeds 
        // (else false)
        public bool CreateDatabase(string DBName, string DBFolder, bool PromptOverwrite)
        {
            this.ClearAllConnections();

            // check the database folder is OK
            string[] strFiles = new string[] { };
            // Only top-level files are listed, and the list is taken before any deletion.
            // Subfolders and their contents are left alone.
            if (System.IO.Directory.Exists(DBFolder)) { strFiles = System.IO.Directory.GetFiles(DBFolder, "*.*", SearchOption.TopDirectoryOnly); }

            // Two confirmations are needed: a Yes/No box, then typing YES in any case, since the
            // reply is upper-cased. Either refusal returns false before anything is changed.
            if (PromptOverwrite && strFiles.Length > 0)
            {
                if (MessageBox.Show("The selected database folder already exists. If you proceed" + Environment.NewLine
                                    + "then all files in this folder will be DELETED." + Environment.NewLine
                                    + Environment.NewLine + "Are you sure you want to proceed?", "Delete Existing Folder?",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return false;
                }

                // check if the user wants to delete this folder...
                if (frmQuickText.Execute("Type 'YES' to confirm folder deletion", "Delete '" + DBFolder + "'").ToUpper() != "YES")
                {
                    return false;
                }
            }

            // if this is a CS server, make sure the selected database doesn't already exist...
            if (EDBMode == eEDBMode.ClientServer && GetLocalCSDatabasesAndPaths().ContainsKey(DBName))
            {
                // An existing client-server registration of the same name is dropped with KEEP
                // CONTENTS. Its files are then removed by the folder clean-up below, when they
                // live in DBFolder.
                this.DropDatabase(DBName, false);
            }

            // remove any existing files in the database folder...
            if (System.IO.Directory.Exists(DBFolder))
            {
                foreach (string f in strFiles)
                {
                    // Files that cannot be deleted are skipped silently and stay in the folder.
                    try { System.IO.File.Delete(f); }
                    catch { /* just ignore any errors at this point */ }
                }
            }

            // create a new database folder if none exists already...
            if (!System.IO.Directory.Exists(DBFolder))
            {
                System.IO.Directory.CreateDirectory(DBFolder);
            }

            // create the internal database...
            if (EDBMode == eEDBMode.ClientServer)
            {
                // The fields are assigned directly, so the connection string is stale until
                // UpdateConnectionStr runs below.
                m_databaseName = DBName;
                CreateEDBDatabase(DBName, DBFolder);
            }
            else
            {
                // File-share mode first writes a local configuration into the folder, then
                // registers the database under the fixed EDB_LOCAL_DBNAME.
                cEDBHelper.InitEDBLocalConfig(DBFolder, true);
                m_databaseFolder = DBFolder;
                CreateEDBDatabase(cDB_EDB.EDB_LOCAL_DBNAME, DBFolder);
            }
            // Must follow the field assignments so that the table-creation script runs against the
            // newly created database.
            UpdateConnectionStr();

            // construct database tables...
            ExecSQLFile(STR_PATH_SCRIPTS + "\\edb_CO_createdb.sql", false, true);

            return true;
        }

        /// <summary>
        /// Drops a registration through an uncached Configuration connection. With DeleteFiles
        /// false, KEEP CONTENTS leaves the files on disk.
        /// </summary>
        public void DropDatabase(string DBName, bool DeleteFiles)
        {
            this.ClearAllConnections();

            // drop the internal database...
            using (EDBConnection con = new EDBConnection(getConStr(true)))
            {
                con.Open();
                // For example, DropDatabase("Main", false) sends DROP DATABASE "Main" KEEP
                // CONTENTS;
                using (EDBCommand cmd = new EDBCommand("DROP DATABASE \"" + QuoteIdent(DBName) + "\"" + (DeleteFiles ? "" : " KEEP CONTENTS") + ";", con))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Checks that the path registered for EDB_LOCAL_DBNAME is the folder being opened, and
        /// offers to re-register it if not. Returns true when the paths match or were
        /// re-registered, and false when the user declines or the folder is on the network.
        /// </summary>
        public bool ValidateLocalInternalPath(string Folder)
        {
            // 06/03/13 added check to ensure that the edb internal path is correct in cases
            // where the database path has been changed...
            this.DatabaseFolder = Folder;   // note database folder is important because it's embedded into the connection string

            // get the path used by the connection...
            string edbcon_path = this.GetInternalDBPath(cDB_EDB.EDB_LOCAL_DBNAME);

            // compare it to the database folder...
            if (string.Compare(edbcon_path, Folder) == 0) return true;

            // they don't match. Let's do one more test, just to make sure
            // that the paths really don't match... write a random file to
            // the database folder and see if the database also has a file
            // with the same name...
            bool Matching = true;
            // Two different strings can name the same directory, so a probe file is written to
            // Folder and its name is looked for under the registered path. If it appears there,
            // the paths are treated as matching.
            try
            {
                string strTestFile = cMisc.GetRandomFileName(Folder);
                System.IO.File.WriteAllText(strTestFile, "test");   // write the test file
                Matching = System.IO.File.Exists(System.IO.Path.Combine(edbcon_path, System.IO.Path.GetFileName(strTestFile)));  // check if the same file exists in the edb path
                System.IO.File.Delete(strTestFile);                 // remove the test file
            }
            catch
            {
                // Any IO failure during the probe counts as a mismatch.
                Matching = false;
            }

            // if the paths match anyway, just return true
            if (Matching) return true;

            // For a network folder no repair is attempted. The user is told and false is returned.
            if (cMisc.IsNetworkPath(Folder))
            {
                // they don't match...
                MessageBox.Show("The network location contains a valid database, but the host computer" + Environment.NewLine
                                + "has not been correctly configured to share the database.", "Incorrect Database Configuration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // they don't match; ask the user if we can fix this...
            bool Fixed;
            // Re-registers the database at Folder only if the user agrees. Otherwise the existing
            // registration is kept and false is returned.
            if (MessageBox.Show("The selected database contains an incorrect internal path reference." + Environment.NewLine
                                + "Do you want to correct this automatically?" + Environment.NewLine
                                + Environment.NewLine + "(Use the ADVANCED EDIT feature to fix this manually)", "Incorrect Database Configuration",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // Any exception from the two statements propagates to the caller, but the finally
                // block still switches back to the user database.
                try
                {
                    // fix the path...
                    this.UseConfigDB = true;
                    // ExecSQL now runs against the Configuration database because UseConfigDB was
                    // set. KEEP CONTENTS leaves the table files in place before the new path is
                    // recorded.
                    this.ExecSQL("drop database \"" + QuoteIdent(EDB_LOCAL_DBNAME) + "\" keep contents;");
                    this.ExecSQL("create database \"" + QuoteIdent(EDB_LOCAL_DBNAME) + "\" path '" + QuoteLiteral(Folder) + "';");
                    Fixed = true;
                }
                finally
                {
                    this.UseConfigDB = false;
                }
            }
            else
            {
                // we'll go with the existing path...
                return false;
            }

            return Fixed;
        }

        /// <summary>
        /// In client-server mode this is the registered name. In file-share mode it is derived from
        /// the folder: C:\Data\My_Clinic gives "My Clinic". A folder ending in a separator gives an
        /// empty name.
        /// </summary>
        public override string DatabaseName
        {
            get
            {
                if (EDBMode == eEDBMode.ClientServer)
                {
                    return m_databaseName;
                }
                else
                {
                    if (string.IsNullOrEmpty(this.m_databaseFolder))
                    {
                        return "<No Database>";
                    }
                    else
                    {
                        return Path.GetFileNameWithoutExtension(this.m_databaseFolder).Replace("_", " ");
                    }
                }
            }
            // Only client-server mode accepts a name. File-share mode is driven by DatabaseFolder.
            set
            {
                if (EDBMode == eEDBMode.ClientServer)
                {
                    m_databaseName = value;
                    UpdateConnectionStr();
                }
                else
                {
                    throw new Exception("Cannot set cDB_EDB.DatabaseName when in FILESHARE mode - set DatabaseFolder instead");
                }
            }
        }
        #endregion

        #region Clear-down

        /// <summary>
        /// Adjuster instance. It is created lazily and reset to null by CleanUp.
        /// </summary>
        private cAdjustSQL_EDB m_adjustSQL;

        /// <summary>
        /// Each access copies the current user, format and stamping settings into the adjuster and
        /// re-creates its delegates. Later changes to those fields therefore take effect on the
        /// next AdjustSQL call.
        /// </summary>
        public override cAdjustSQL AdjustSQLManager
        {
            get
            {
                if (m_adjustSQL == null)
                {
                    m_adjustSQL = new cAdjustSQL_EDB();
                }
                m_adjustSQL.AddressFormat = this.AddressFormat;
                m_adjustSQL.GetCustomFieldsForTable = new cAdjustSQL.del_GetCustomFieldsForTable(this.GetCustomFields);
                m_adjustSQL.GetActiveClinicID = this.GetActiveClinicID;
                m_adjustSQL.GetViewSQLSource = new cAdjustSQL_EDB.del_GetViewSQLSource(this.GetViewDefinition);
                m_adjustSQL.LONG_USER_STAFF_ID = this.LONG_USER_STAFF_ID;
                m_adjustSQL.NameFormat = this.NameFormat;
                m_adjustSQL.STR_USER_KNOWNAS = this.STR_USER_KNOWNAS;
                m_adjustSQL.STR_USER_NAME = this.STR_USER_NAME;
                m_adjustSQL.SuppressRecordStamping = m_suppressRecordStamping;
                return m_adjustSQL;
            }
        }

        /// <summary>
        /// Client-server mode just opens and closes an uncached connection. File-share mode checks
        /// that the folder exists, that it holds the config, catalog and clinic table files, and
        /// that the registered path matches. A mismatch the user does not let
        /// ValidateLocalInternalPath repair ends in a SilentException.
        /// </summary>
        public override void TestConnection()
        {
            if (this.EDBMode == eEDBMode.ClientServer)
            {
                using (EDBConnection con = new EDBConnection(getConStr()))
                {
                    con.Open();
                }
            }
            else
            {
                // make sure the specified directory actually exists...
                if (!System.IO.Directory.Exists(m_databaseFolder))
                {
                    throw new FriendlyException("The specified database folder is either invalid or cannot be accessed :-" + Environment.NewLine
                                                + m_databaseFolder + Environment.NewLine + Environment.NewLine
                                                + "If you are trying to access the database across a network, then this is most" + Environment.NewLine
                                                + "likely a network problem - please speak to your network administrator.", "Invalid Database Folder");
                }
                // make sure it contains all the required database files...
                if (!System.IO.File.Exists(System.IO.Path.Combine(m_databaseFolder, "EDBConfig.EDBCfg")) ||
                     !System.IO.File.Exists(System.IO.Path.Combine(m_databaseFolder, "EDBDatabase.EDBCat")) ||
                     !System.IO.File.Exists(System.IO.Path.Combine(m_databaseFolder, "clinic.EDBTbl")))
                {
                    throw new FriendlyException("The specified database folder does not appear to contain" + Environment.NewLine
                                                + "a valid database. Please check the folder and try again.", "Invalid Database Folder");
                }

                // make sure the edb internal path is correct...
                if (!this.ValidateLocalInternalPath(m_databaseFolder))
                {
                    throw new SilentException();
                }
            }
        }

        /// <summary>
        /// Returns the object to a logged-off state: adjuster, user id, cached connections, cached
        /// view definitions and folder. m_connectionStr is not rebuilt here.
        /// </summary>
        public override void CleanUp()
        {
            base.CleanUp();
            m_adjustSQL = null;
            LONG_USER_STAFF_ID = 0;
            this.ClearAllConnections();

            m_viewSrc.Clear();
            m_databaseFolder = "";
        }

        #endregion

        #region Core

        /// <summary>
        /// Passes straight to doExecSQL on the calling thread.
        /// </summary>
        public override int ExecSQL(string SQL, bool CanAdjustSQL)
        {
            return doExecSQL(SQL, CanAdjustSQL);
        }

        /// <summary>
        /// These four error codes mean the connection itself is gone. doExecSQL, FillTable and
        /// FillTableFromAdap react by replacing the connection and retrying, without asking
        /// OnCanRetryDBOp.
        /// </summary>
        private bool IsStuffedConException(Exception E)
        {
            if (!(E is EDBException)) { return false; }
            return (((EDBException)E).ErrorCode == 402 ||          // file system - The file system is inaccessible
                    ((EDBException)E).ErrorCode == 506 ||          // network - The connection has been lost due to a communication failure," Or caused by the host process terminating abnormally
                    ((EDBException)E).ErrorCode == 1103 ||         // connection - Invalid connection
                    ((EDBException)E).ErrorCode == 1107);          // connection - Connection Lost
        }

        delegate int del_doExecSQL(string SQL, bool CanAdjustSQL);
        /// <summary>
        /// Runs doExecSQL on a worker thread through the delegate's BeginInvoke and pumps Windows
        /// messages until it finishes. EndInvoke returns the row count or rethrows the worker's
        /// exception. The worker thread gets its own cached connection.
        /// </summary>
        public int ExecSQLAsync(string SQL, bool CanAdjustSQL)
        {
            del_doExecSQL d = new del_doExecSQL(doExecSQL);
            IAsyncResult ar = d.BeginInvoke(SQL, CanAdjustSQL, null, null);
            while (!ar.IsCompleted) { Application.DoEvents(); }
            return d.EndInvoke(ar);
        }

        /// <summary>
        /// Trims surrounding spaces, semicolons and line breaks, splits the text into statements,
        /// adjusts each one if allowed, and rejoins them.
        /// </summary>
        private int doExecSQL(string SQL, bool CanAdjustSQL)
        {
            SQL = SQL.Trim(' ', ';', '\r', '\n');
            List<string> SQLs = cDBFuncs.SQLSplitSemiColonString(SQL);

            if (CanAdjustSQL)
            {
                for (int idx = 0; idx < SQLs.Count; idx++)
                {
                    SQLs[idx] = AdjustSQL(SQLs[idx]);
                }
                SQL = cMisc.ListToString(SQLs, ';');
                // An adjusted statement that comes back empty would leave ";;" when the list is
                // rejoined. Collapsing it keeps that empty entry out of the re-split list.
                SQL = SQL.Replace(";;", ";");                   // 06/08/13 was '; ;' code fix to remove empty statements
                SQLs = cDBFuncs.SQLSplitSemiColonString(SQL);   // recreate SQLs based on adjusted code...
            }

            // CREATE FUNCTION scripts are executed unchanged...
            if (!SQL.ToUpper().Contains("CREATE FUNCTION"))
            {
                // A single statement is sent as-is, without a SCRIPT wrapper.
                if (SQLs.Count == 1)
                {
                    SQL = SQLs[0];
                }
                else
                {
                    // custom scripting added because ElevateDB often clashes if you execute multiple statements delimited
                    // by semi-colons 
                    SQL = "";
                    // Each non-blank statement becomes a string literal with its quotes doubled.
                    // For example, UPDATE t SET a='x' becomes EXECUTE IMMEDIATE 'UPDATE t SET
                    // a=''x''';
                    for (int i = 0; i < SQLs.Count; i++)
                    {
                        if (SQLs[i].Trim() != string.Empty)
                        {
                            SQL += "    EXECUTE IMMEDIATE '" + SQLs[i].Replace("'", "''") + "';" + Environment.NewLine;
                        }
                    }
                    bool UseTransaction = SQLs.Count > 1;
                    if (UseTransaction)
                    {
                        // Scripts containing table or index DDL, backup, restore or export are run
                        // without the transaction wrapper.
                        if (SQL.IndexOf("create table", StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                            SQL.IndexOf("create index", StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                            SQL.IndexOf("alter table", StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                            SQL.IndexOf("backup database", StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                            SQL.IndexOf("restore database", StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                            SQL.IndexOf("export table", StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            // Oooops... we're trying to do something illegal within the context of a transaction - let's sacrifice it then
                            UseTransaction = false;
                        }
                    }
                    if (UseTransaction)
                    {
                        // Inside the transaction wrapper, an exception in any statement rolls back
                        // every statement already run in the script.
                        SQL = "SCRIPT()" + Environment.NewLine
                            + "BEGIN" + Environment.NewLine
                            + "  START TRANSACTION; " + Environment.NewLine
                            + "  BEGIN" + Environment.NewLine
                            + SQL + Environment.NewLine
                            + "    COMMIT;" + Environment.NewLine
                            + "  EXCEPTION" + Environment.NewLine
                            + "    ROLLBACK;" + Environment.NewLine
                            + "  END;" + Environment.NewLine
                            + "END";
                    }
                    else
                    {
                        // Without a transaction, statements that already succeeded stay applied
                        // when a later one fails.
                        SQL = "SCRIPT()" + Environment.NewLine
                              + "BEGIN" + Environment.NewLine
                              + SQL + Environment.NewLine
                              + "END";
                    }
                }
            }

            LogSQL(SQL);

            int AttemptNo = 1;
            // The connection is released in the finally block below, including after a reconnect
            // has replaced it.
            EDBConnection con = this.getCon();
            try
            {
                bool DoRetry;
                do
                {
                    // ALTER TABLE detection is case insensitive...
                    // note CLOSING and REOPENING connections fixes ElevateDB 'timestamp' sync issues...
                    if ((SQL.IndexOf("alter table", StringComparison.CurrentCultureIgnoreCase) >= 0) ||
                        (SQL.IndexOf("drop table", StringComparison.CurrentCultureIgnoreCase) >= 0) ||
                        (SQL.IndexOf("backup database", StringComparison.CurrentCultureIgnoreCase) >= 0) ||
                        (SQL.IndexOf("restore database", StringComparison.CurrentCultureIgnoreCase) >= 0))
                    {
                        // For ALTER TABLE, DROP TABLE, backup and restore, the connection is
                        // closed and reopened before each attempt.
                        con.Close();
                        con.Open();
                    }

                    DoRetry = false;
                    try
                    {
                        using (EDBCommand cmd = new EDBCommand(SQL, con))
                        {
                            cmd.ExecuteNonQuery();
                            // RowsAffected is read after ExecuteNonQuery. The return inside the
                            // using block ends the retry loop.
                            return cmd.RowsAffected;		// return rows affected...
                        }
                    }
                    catch (Exception ex)
                    {
                        // A lost connection is freed and replaced by a freshly opened, cached one,
                        // then the statement is retried. The loop ends only on success or when
                        // createEDBCon itself throws.
                        if (IsStuffedConException(ex)) {
                            m_cachedCons.FreeCon(con);
                            con = createEDBCon();
                            DoRetry = true;
                        } else {
                            if (OnCanRetryDBOp != null) { OnCanRetryDBOp(ex, AttemptNo++, out DoRetry); }
                        }
                        // Other errors are retried only when OnCanRetryDBOp sets DoRetry.
                        // AttemptNo counts these errors starting from 1.
                        if (!DoRetry) { throw ex; }
                    }
                } while (DoRetry);
            }
            finally
            {
                // Frees whichever connection is current at exit, which may be the replacement
                // created above.
                m_cachedCons.FreeCon(con);
            }
            return 0;
        }

        
        /// <summary>
        /// Runs a script file one statement at a time on one connection. A "[T]" prefix marks a
        /// statement whose failure is tolerated. Failures are appended to Errors as command,
        /// message and blank line.
        /// </summary>
        public override void ExecSQLFile(string SQLFile, bool CanAdjustSQL, bool ThrowExceptions, List<string> Errors)
        {
            // execute each SQL statement in the file in turn...
            List<string> SQLText = new List<string>(System.IO.File.ReadAllLines(SQLFile));

            // remove any comments from the SQL...
            for (int i = SQLText.Count - 1; i >= 0; i--)
            {
                if (SQLText[i].Trim().StartsWith("--") || SQLText[i].Trim().StartsWith("/*"))
                {
                    SQLText.RemoveAt(i);
                }
            }

            List<string> SQL;
            bool CreateFunctionScript = false;
            foreach (string line in SQLText)
            {
                // Detection is case-sensitive and requires CREATE FUNCTION at the very start of
                // the untrimmed line. One such line switches the whole file to function mode.
                CreateFunctionScript |= line.StartsWith("CREATE FUNCTION");
            }
            if (!CreateFunctionScript)
            {
                // Lines are joined with spaces so that statements may span lines, then the text is
                // split on semicolons.
                string strSQL = cMisc.ListToString(SQLText, ' ');
                strSQL = strSQL.Replace('\r', ' ');
                strSQL = strSQL.Trim(' ', ';', '\n');
                SQL = cDBFuncs.SQLSplitSemiColonString(strSQL);
            }
            else
            {
                SQL = new List<string>();
                string strSQL = "";
                foreach (string line in SQLText)
                {
                    if (line.StartsWith("CREATE FUNCTION"))
                    {
                        // Function mode starts a new chunk at each CREATE FUNCTION line and keeps
                        // line breaks. The first chunk holds whatever precedes the first function
                        // and may be empty, and empty chunks are skipped below.
                        SQL.Add(strSQL);
                        strSQL = "";
                    }
                    strSQL += line + Environment.NewLine;
                }
                SQL.Add(strSQL);
            }

            EDBConnection con = this.getCon();
            try
            {
                using (EDBCommand cmd = new EDBCommand())
                {
                    cmd.Connection = con;
                    foreach (string str in SQL)
                    {
                        // Blank chunks, and chunks that still start with a comment marker after
                        // splitting, are skipped.
                        if ((str.Trim() == "") || str.Trim().StartsWith("--") || str.Trim().StartsWith("/*"))
                        {
                            // no SQL to execute; just ignore this command
                        }
                        else
                        {
                            bool GoSoft = false;
                            string strSQL = str.Trim();
                            // For example, "[T] DROP TABLE x" runs as "DROP TABLE x", and its
                            // failure is recorded but never thrown.
                            if (strSQL.ToUpper().StartsWith("[T]"))
                            {
                                GoSoft = true;
                                strSQL = strSQL.Remove(0, 3).Trim();
                            }
                            // Function scripts are never adjusted, even when CanAdjustSQL is true.
                            cmd.CommandText = (CanAdjustSQL && !CreateFunctionScript) ? AdjustSQL(strSQL) : strSQL;
                            try
                            {
                                cmd.ExecuteNonQuery();
                                // Lets the UI process messages between statements during a long
                                // script.
                                Application.DoEvents();
                            }
                            catch (Exception ex)
                            {
                                // The recorded command is the adjusted text that actually ran.
                                if (Errors != null)
                                {
                                    Errors.Add(cmd.CommandText);
                                    Errors.Add(ex.Message);
                                    Errors.Add("");
                                }
                                // When ThrowExceptions is false, every failure is recorded and the
                                // remaining statements still run.
                                if (ThrowExceptions && !GoSoft)
                                {
                                    throw ex;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // The shared connection goes back to the cache even when a statement throws.
                m_cachedCons.FreeCon(con);
            }
        }
        #endregion

        #region Data Table Operations
        /// <summary>
        /// Builds an adapter whose generated commands pass through adap_RowUpdating. The connection
        /// stays tied to the adapter until it is disposed, so callers must dispose the adapter to
        /// release it.
        /// </summary>
        public override DbDataAdapter GetDataAdapter(string SQL, bool CanAdjustSQL)
        {
            EDBConnection con = this.getCon();

            EDBDataAdapter adap = new EDBDataAdapter(CanAdjustSQL ? this.AdjustSQL(SQL) : SQL, con);
            adap.SelectCommand.ParamCheck = false;
            EDBCommandBuilder builder = new EDBCommandBuilder();
            builder.DataAdapter = adap;
            // OverwriteChanges makes the generated UPDATE and DELETE commands match rows by key
            // only, so a row changed by someone else since it was read is overwritten.
            builder.ConflictOption = ConflictOption.OverwriteChanges;

            // Adds the ID, audit stamps and timestamp handling to each row update. Both handlers
            // are detached again in adap_Disposed.
            adap.RowUpdating += new EDBRowUpdatingEventHandler(adap_RowUpdating);
            adap.Disposed += new EventHandler(adap_Disposed);

            m_adapterCons.Add(adap, con);
            m_adapterBuilders.Add(adap, builder);
            return adap;
        }

        /// <summary>
        /// Detaches the handlers, returns the adapter's connection to the cache and disposes its
        /// command builder. Each step is guarded by ContainsKey, so a second Disposed event does
        /// nothing more.
        /// </summary>
        private void adap_Disposed(object sender, EventArgs e)
        {
            EDBDataAdapter adap = sender as EDBDataAdapter;
            adap.RowUpdating -= new EDBRowUpdatingEventHandler(adap_RowUpdating);
            adap.Disposed -= new EventHandler(adap_Disposed);

            if (m_adapterCons.ContainsKey(adap))
            {
                m_cachedCons.FreeCon(m_adapterCons[adap]);
                m_adapterCons.Remove(adap);
            }

            if (m_adapterBuilders.ContainsKey(adap))
            {
                m_adapterBuilders[adap].Dispose();
                m_adapterBuilders.Remove(adap);
            }
        }

        /// <summary>
        /// When true, adap_RowUpdating and the adjuster leave the audit columns unset.
        /// </summary>
        private bool m_suppressRecordStamping = false;
        public bool SuppressRecordStamping
        {
            get { return m_suppressRecordStamping; }
            // The AdjustSQLManager getter hands the value on to the adjuster.
            set { m_suppressRecordStamping = value; }
        }

        /// <summary>
        /// Rewrites each command the adapter is about to run. Inserts get an ID and audit stamps,
        /// updates get update stamps, and deletes by id are replaced by the referential-integrity
        /// delete SQL. Each is passed through InsertEDB_TIMESTAMP.
        /// </summary>
        private void adap_RowUpdating(object sender, EDBRowUpdatingEventArgs e)
        {
            if (e.Command == null) { return; }
            if (e.StatementType == StatementType.Insert)
            {
                // modify insert commands to include automatic ID
                bool SetID;
                // Index of the id column in the INSERT column list, or a negative value when the
                // insert has no id column, in which case an ID is always set.
                int paramIndex = cDBFuncs.SQLGetFieldIndexFromInsert(e.Command.CommandText, "id");
                if (paramIndex >= 0)
                {
                    object paramVal = (e.Command.Parameters[paramIndex] as EDBParameter).Value;
                    // An existing ID is kept unless it is DBNull or -1. A row carrying 42 keeps
                    // it, and a row carrying -1 gets GenerateID().
                    SetID = (paramVal is DBNull) || ((cDBFuncs.ToLong(paramVal) == -1));  // don't overwrite existing ID values if they're not NULL and not -1
                }
                else
                {
                    SetID = true;
                }
                if (SetID)
                {
                    cDBFuncs.ModifyInsertCommand(e.Command, "id", GenerateID());
                }
                // Each stamp reads DateTime.Now separately, so createdon and updatedon may differ
                // by a few ticks.
                if (!m_suppressRecordStamping)
                {
                    cDBFuncs.ModifyInsertCommand(e.Command, "updatedon", System.DateTime.Now);
                    cDBFuncs.ModifyInsertCommand(e.Command, "updatedby_staff_id", LONG_USER_STAFF_ID);
                    cDBFuncs.ModifyInsertCommand(e.Command, "createdon", System.DateTime.Now);
                    cDBFuncs.ModifyInsertCommand(e.Command, "createdby_staff_id", LONG_USER_STAFF_ID);
                }
                // The timestamp insertion runs after the stamp columns have been added, so it sees
                // the final column list.
                e.Command.CommandText = ((cAdjustSQL_EDB)this.AdjustSQLManager).InsertEDB_TIMESTAMP(e.Command.CommandText);
                LogSQL(e.Command.CommandText);
            }
            else if (e.StatementType == StatementType.Update)
            {
                if (!m_suppressRecordStamping)
                {
                    cDBFuncs.ModifyUpdateCommand(e.Command, "updatedon", System.DateTime.Now);
                    cDBFuncs.ModifyUpdateCommand(e.Command, "updatedby_staff_id", LONG_USER_STAFF_ID);
                }
                e.Command.CommandText = ((cAdjustSQL_EDB)this.AdjustSQLManager).InsertEDB_TIMESTAMP(e.Command.CommandText);
                LogSQL(e.Command.CommandText);
            }
            else if (e.StatementType == StatementType.Delete)
            {
                string command = e.Command.CommandText;
                // The table name is the text between "from" and "where" in the generated DELETE.
                string tableName = cString.StrGetBetween(command, "from", "where").Trim(' ', ';');

                // Matches "id" = :name with exactly one whitespace character on each side of '='.
                // For example, it matches "id" = :p1 in the generated command.
                Regex reID = new Regex("\"id\"\\s=\\s:\\w*");
                Match m = reID.Match(command);
                if (m.Success)
                {
                    string paramName = cString.StrGetValue(m.Value.Replace(" ", ""));
                    DbParameter prm = e.Command.Parameters[paramName];
                    if (prm != null)
                    {
                        // the command contains a parameter to specify the id of the record being deleted
                        // - we need to fill the field manually and ignore the row update
                        e.Status = UpdateStatus.SkipCurrentRow;
                        command = string.Concat(cDB_RefInt.RefInt.GetDeleteSQLWhereID(tableName, (long)prm.Value).ToArray());
                        command = ((cAdjustSQL_EDB)this.AdjustSQLManager).InsertEDB_TIMESTAMP(command);
                        ExecSQL(command, false);
                    }
                }
                else
                {
                    // Deletes without an id parameter run through the adapter, with only the
                    // timestamp handling added.
                    command = ((cAdjustSQL_EDB)this.AdjustSQLManager).InsertEDB_TIMESTAMP(command);
                    e.Command.CommandText = command;
                }
            }
        }

        /// <summary>
        /// Returns the first column of the first row of each query, in input order, with
        /// DBNull.Value for a query that returns no rows.
        /// </summary>
        public override object[] GetMultiQuery(string[] SQLs)
        {
            ArrayList al = new ArrayList();
            foreach (string SQL in SQLs)
            {
                DataTable baseTable = this.GetCannedTable(SQL);
                if (baseTable.Rows.Count == 0)
                {
                    al.Add(DBNull.Value);
                }
                else
                {
                    al.Add(baseTable.Rows[0][0]);
                }
            }
            return al.ToArray();
        }
        #endregion

        #region Parameters
        public override DbParameter GetParameter(string ParameterName, object Value)
        {
            return new EDBParameter(ParameterName, Value);
        }

        /// <summary>
        /// For example, GetSQLParameter("id") returns ":id", the form matched by the delete rewrite
        /// above.
        /// </summary>
        public override string GetSQLParameter(string ParameterName)
        {
            return ":" + ParameterName;
        }
        #endregion

        #region Tables
        public override void AddDecimalColumn(string TableName, string ColumnName)
        {
            ExecSQL("alter table \"" + TableName + "\" add \"" + ColumnName + "\" numeric(0,2);");
        }

        /// <summary>
        /// Fills Table on a cached connection, using the same reconnect and OnCanRetryDBOp retry
        /// loop as doExecSQL. Rows filled before a failed attempt stay in Table when the fill is
        /// retried.
        /// </summary>
        public override void FillTable(DataTable Table, string SQL, bool CanAdjustSQL)
        {
            if (CanAdjustSQL) { SQL = AdjustSQL(SQL); }

            int AttemptNo = 1;
            EDBConnection con = this.getCon();
            try
            {
                bool DoRetry;
                do
                {
                    DoRetry = false;
                    try
                    {
                        LogSQL(SQL);

                        using (EDBDataAdapter adapter = new EDBDataAdapter(SQL, con))
                        {
                            // Queries reading from a view_ object get RequestSensitive set on the
                            // select command.
                            if (adapter.SelectCommand != null && SQL.IndexOf("from view_", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                adapter.SelectCommand.RequestSensitive = true;
                            }
                            adapter.Fill(Table);
                            // The select command is disposed and detached before the adapter's
                            // using block ends. PostFillTable then runs on the filled table.
                            adapter.SelectCommand.Dispose();
                            adapter.SelectCommand = null;
                            PostFillTable(Table);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (IsStuffedConException(ex)) {
                            m_cachedCons.FreeCon(con);
                            con = createEDBCon();
                            DoRetry = true;
                        } else {
                            if (OnCanRetryDBOp != null) { OnCanRetryDBOp(ex, AttemptNo++, out DoRetry); }
                        }
                        if (!DoRetry) { throw ex; }
                    }
                } while (DoRetry);
            }
            finally {
                m_cachedCons.FreeCon(con);
            }
        }

        /// <summary>
        /// Retries a fill on a caller-supplied adapter. On connection loss it swaps a new
        /// connection into the adapter's private _Connection field by reflection. If that field
        /// cannot be found the error is rethrown.
        /// </summary>
        public override void FillTableFromAdap(DataTable Table, DbDataAdapter Adap)
        {
            int AttemptNo = 1;
            bool DoRetry;
            do
            {
                DoRetry = false;
                try
                {
                    Adap.Fill(Table);
                }
                catch (Exception ex)
                {
                    if (IsStuffedConException(ex))
                    {
                        // the connection is no good - try to replace it with a new one...
                        System.Reflection.FieldInfo fld = Adap.GetType().GetField("_Connection", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        if (fld != null)
                        {
                            EDBConnection con = fld.GetValue(Adap) as EDBConnection;
                            // The replacement is assigned before the old connection is freed, so
                            // the adapter never points at a released connection.
                            fld.SetValue(Adap, this.createEDBCon());
                            m_cachedCons.FreeCon(con);
                            DoRetry = true;
                        }
                        else
                        {
                            DoRetry = false;
                        }
                    }
                    else
                    {
                        if (OnCanRetryDBOp != null) { OnCanRetryDBOp(ex, AttemptNo++, out DoRetry); }
                    }
                    if (!DoRetry) { throw ex; }
                }
            } while (DoRetry);
        }

        /// <summary>
        /// Returns columns without rows. For example, "select * from clinic;" becomes "select *
        /// from clinic range 0" with (0=1) merged into its WHERE clause before FillTable runs.
        /// </summary>
        public override void FillTableStruct(DataTable Table, string SQL)
        {
            SQL = SQL.TrimEnd(' ', ';', '\r', '\n');
            SQL += " range 0";
            SQL = cDBFuncs.SQLMergeWhere(SQL, "(0=1)");
            FillTable(Table, SQL);
        }
        #endregion

        #region Error Handling
        /// <summary>
        /// Also counts this class's own exceptions whose messages start with "cDB_EDB.", such as a
        /// missing view or an unknown column type.
        /// </summary>
        public override bool IsDBException(Exception E)
        {
            return (E is EDBException) || (E is Elevate.ElevateDB.Data.Engine.EEDBException) || E.Message.StartsWith("cDB_EDB.");
        }

        public override bool IsDuplicateRecordException(Exception E)
        {
            return (E is EDBException) && ((EDBException)E).ErrorCode == 1004;
        }

        /// <summary>
        /// Turns a database exception into either a caller token such as EDB_MISSING_VIEW or
        /// EDB_ERROR_CORRUPT|table, or a user message ending in "|title". Unrecognised errors and
        /// non-database exceptions give "".
        /// </summary>
        public override string HandleDBException(Exception E)
        {
            if (!IsDBException(E)) return "";

            // 15/02/12 catch for missing views...
            if ((E.Message.StartsWith("cDB_EDB.GetViewDefinition failed")))
            {
                // Raised by GetViewDefinition when the view is absent, before any error code is
                // read.
                return "EDB_MISSING_VIEW";
            }

            string strErr;
            string strItem;

            int ErrCode = 0;
            if (E is EDBException)
            {
                ErrCode = ((EDBException)E).ErrorCode;
            } 
            else if (E is Elevate.ElevateDB.Data.Engine.EEDBException)
            {
                ErrCode = ((Elevate.ElevateDB.Data.Engine.EEDBException)E).ErrorCode;
            }

            // http://www.elevatesoft.com/manual?action=viewerrorcodes&id=edb&product=elevatedb.net
            switch (ErrCode)
            {
                case 100:
                    if (E.Message.Contains("newer version of the engine"))
                    {
                        return "This database has been updated to a newer version of the ElevateDB Engine." +
                               Environment.NewLine +
                               "Please update your installation by clicking TOOLS then CHECK FOR UPDATES." +
                               "|Program Update Required";
                    }
                    else if (E.Message.Contains("internal structure does not match"))
                    {
                        // The table name is cut from the message text between "for the table" and
                        // "(The".
                        strErr = cString.StrGetBetween(E.Message, "for the table", "(The").Trim();
                        return "A METADATA error has been detected in your database (" + strErr + ")." +
                               Environment.NewLine +
                               "The internal structure does not match the catalog structure." +
                               "|Database METADATA Error #100";
                    }
                    else if (E.Message.Contains("an error in the metadata"))
                    {
                        strErr = cString.StrGetBetween(E.Message, "for the table", "(The").Trim();
                        // Same token as error 601, so callers handle both kinds of corruption
                        // alike.
                        return "EDB_ERROR_CORRUPT|" + strErr;
                    }
                    break;
                case 300:
                    // EDB could not lock a table...
                    if (E.Message.Contains("lock the database"))
                    {
                        // this error occurs on a disconnected database that is being accessed concurrently
                        this.ClearAllConnections();
                        // Cached connections are dropped before the caller is told about the
                        // sharing error.
                        return "EDB_EDBCONFIG_SHARING_ERROR";
                    }
                    strErr = cString.StrGetBetween(E.Message, "the table", "for exclusive").Trim();
                    // When no table name can be extracted, the case falls through and the method
                    // returns "".
                    if (strErr != "") { return "Unable to get exclusive access to table '" + strErr + "'." + Environment.NewLine + Environment.NewLine
                         + "Either another user is logged on and they are using this table or it may be that you" + Environment.NewLine
                         + "have another screen open which is accessing this table. Please check if anybody" + Environment.NewLine
                         + "else is logged on and also try logging yourself off and on again." + "|Cannot Lock Table Error (#300)"; }
                    break;
                case 400:
                    // EDB couldn't create column - duplicate fieldname...
                    strItem = cString.StrGetBetween(E.Message, "(The column", "already exists").Trim();
                    return "A field called '" + strItem + "' already exists - please enter a different name." + "|Duplicate Field Name";
                case 501:
                    // Cached connections are discarded before the corrupt-configuration token is
                    // returned.
                    this.ClearAllConnections();
                    return "EDB_EDBCONFIG_CORRUPT";
                case 601:
                    // table is corrupt...
                    strErr = cString.StrGetBetween(E.Message, "table", "is corrupt").Trim();
                    return "EDB_ERROR_CORRUPT|" + strErr;
                case 1004:
                    // table constraint violation
                    if (E.Message.Contains("cannot be NULL"))
                    {
                        strItem = cString.StrGetBetween(E.Message, "The column", "in the").Trim();
                        strErr = cString.StrGetBetween(E.Message, "in the table", "cannot").Trim();
                        return "The field '" + strItem + "' (in the table '" + strErr + "') must have a value." + "|Required Field Value Missing";
                    }
                    else if (E.Message.Contains("has been violated"))
                    {
                        string duplicateValue = cString.StrGetBetween(E.Message, "Duplicate key", "found)").Trim();
                        // The constraint name is reduced to its last segment.
                        // "clinic_code_constraint" loses "_constraint" to give "clinic_code", the
                        // last '_' is at 6, and "code" remains.
                        strItem = cString.StrGetBetween(E.Message, "idx", " ");
                        if (strItem != "")
                        {
                            strItem = strItem.Replace("_constraint", "");
                            int i = strItem.LastIndexOf("_");
                            // When no '_' is left, or the only one is at index 0, the field name
                            // is dropped and the message says "this record".
                            if (i > 0) { strItem = strItem.Remove(0, i + 1); } else { strItem = ""; }
                        }
                        return "A record already exists with the value '" + duplicateValue + "'." +
                                        Environment.NewLine + "Please enter a unique value for " +
                                        (strItem == "" ? "this record." : "the '" + strItem + "' field.") + "|Duplicate Record Value";
                    }
                    // Other 1004 messages are returned unchanged, without a title part.
                    return E.Message;
                case 1107:
                    return "Your connection to the database was lost and couldn't be re-established. If" + "\n"
                        + "this problem persists, please restart the program and try logging on again." + "|EDB Database Connection Lost";
                case 1100:
                    // Only failures to reach a local server give a token. Other 1100 errors fall
                    // through to "".
                    if ((E.Message.Contains("localhost") || E.Message.Contains("127.0.0.1")))
                    {
                        return "EDB_CANT_CONNECT_TO_LOCAL_SERVICE";
                    }
                    break;
                // default                            
                default:
                    break;
            }
            return "";
        }
        #endregion

        #region Schemas
        /// <summary>
        /// Table names come from the "tables" schema collection of the cached connection.
        /// </summary>
        public override List<string> GetTableList()
        {
            EDBConnection con = this.getCon();
            try
            {
                List<string> strResult = new List<string>();
                DataTable tblTables = con.GetSchema("tables");
                foreach (DataRow r in tblTables.Rows)
                {
                    strResult.Add(r["Name"].ToString());
                }
                return strResult;
            }
            finally
            {
                m_cachedCons.FreeCon(con);
            }
        }

        /// <summary>
        /// Same as GetTableList, using the "views" schema collection.
        /// </summary>
        public override List<string> GetViewList()
        {
            EDBConnection con = this.getCon();
            try
            {
                List<string> strResult = new List<string>();
                DataTable tblViews = con.GetSchema("views");
                foreach (DataRow r in tblViews.Rows)
                {
                    strResult.Add(r["Name"].ToString());
                }
                return strResult;
            }
            finally
            {
                m_cachedCons.FreeCon(con);
            }
        }

        /// <summary>
        /// Drops every view despite dependencies. After one pass, failed views are retried in up to
        /// 15 rounds, each round going forward, then in reverse, then shuffling. Views still
        /// failing after the last round are left in place without an error.
        /// </summary>
        public override void DropAllViews()
        {
            List<string> views = this.GetViewList();
            List<string> failedViews = new List<string>();

            // 15/06/13 added shuffle to ensure that ElevateDB doesn't complain because
            // one view depends on another

            foreach (string v in views)
            {
                try
                {
                    this.ExecSQL("DROP VIEW " + v);
                }
                catch (Exception)
                {
                    failedViews.Add(v);
                }
            }

            // if some didn't work, work backwards and keep trying...
            for (int attempts = 0; (failedViews.Count > 0) && (attempts < 15); attempts++)
            {
                for (int v = 0; v < failedViews.Count; v++)
                {
                    try
                    {
                        this.ExecSQL("DROP VIEW " + failedViews[v]);
                        // Decrementing v after RemoveAt keeps the loop on the element that moved
                        // into the freed slot.
                        failedViews.RemoveAt(v--);
                    }
                    catch (Exception)
                    {
                    }
                }
                failedViews.Reverse();
                for (int v = 0; v < failedViews.Count; v++)
                {
                    try
                    {
                        this.ExecSQL("DROP VIEW " + failedViews[v]);
                        failedViews.RemoveAt(v--);
                    }
                    catch (Exception)
                    {
                    }
                }
                // Reshuffling gives the next round a different order when dependencies still block
                // some drops.
                Shuffle(failedViews);
            }
        }

        /// <summary>
        /// Fisher-Yates shuffle in place. Each position n swaps with a random index from 0 to n.
        /// </summary>
        private static void Shuffle(List<string> lst)
        {
            if (m_rnd == null) { m_rnd = new Random(); }
            int n = lst.Count;
            while (n > 1)
            {
                n--;
                int k = m_rnd.Next(n + 1);
                string value = lst[k];
                lst[k] = lst[n];
                lst[n] = value;
            }
        }

        /// <summary>
        /// View definitions cached by name. Entries stay until CleanUp clears the dictionary.
        /// </summary>
        private Dictionary<string, string> m_viewSrc = new Dictionary<string, string>();
        public override string GetViewDefinition(string ViewName)
        {
            EDBConnection con = this.getCon();
            try
            {
                // The cache is checked after a connection has been taken, and that connection is
                // still freed in finally.
                if (m_viewSrc.ContainsKey(ViewName)) { return m_viewSrc[ViewName]; }
                DataTable tblViews = con.GetSchema("views", new string[] { ViewName });
                // The "cDB_EDB.GetViewDefinition failed" prefix is what HandleDBException maps to
                // EDB_MISSING_VIEW.
                if (tblViews.Rows.Count == 0) { throw new Exception("cDB_EDB.GetViewDefinition failed: No such view '" + ViewName + "'"); }
                string strDefinition = tblViews.Rows[0]["Definition"].ToString();
                m_viewSrc.Add(ViewName, strDefinition);
                return strDefinition;
            }
            finally
            {
                m_cachedCons.FreeCon(con);
            }
        }

        /// <summary>
        /// Reads every definition from the schema each time. It neither reads nor fills m_viewSrc.
        /// </summary>
        public override Dictionary<string, string> GetAllViewDefinitions()
        {
            EDBConnection con = this.getCon();
            try
            {
                // 16/10/2012 changed to Dictionary<string,string> to suit V2
                Dictionary<string, string> result = new Dictionary<string, string>();
                List<string> strViews = new List<string>();
                DataTable tblViews = con.GetSchema("views");
                foreach (DataRow r in tblViews.Rows)
                {
                    result.Add(r["Name"].ToString(), r["Definition"].ToString());
                }
                return result;
            }
            finally
            {
                m_cachedCons.FreeCon(con);
            }
        }

        /// <summary>
        /// The name and definition are concatenated as given and pass through ExecSQL's adjustment.
        /// </summary>
        public override void CreateView(string ViewName, string SQLDefinition)
        {
            this.ExecSQL("CREATE VIEW " + ViewName + " AS " + SQLDefinition);
        }

        /// <summary>
        /// Builds a provider-neutral schema table with columns name, type, size, nullable, default
        /// and dbtype. Any name containing "view_" is read as a view, and views leave nullable and
        /// default as DBNull.
        /// </summary>
        public override DataTable GetTableSchema(string TableName)
        {
            EDBConnection con = this.getCon();
            try
            {
                bool IsView = TableName.Contains("view_");
                string Schema = IsView ? "viewcolumns" : "tablecolumns";
                DataTable tblEDBSchema = con.GetSchema(Schema, new string[] { TableName });
                DataTable tblSchema = new DataTable();
                DataColumn colName = new DataColumn("name");
                DataColumn colType = new DataColumn("type");
                DataColumn colSize = new DataColumn("size");
                colSize.DataType = typeof(System.Int32);
                DataColumn colNullable = new DataColumn("nullable");
                colNullable.DataType = typeof(System.Boolean);
                DataColumn colDefault = new DataColumn("default");
                DataColumn colEDBType = new DataColumn("dbtype");
                tblSchema.Columns.AddRange(new DataColumn[] { colName, colType, colSize, colNullable, colDefault, colEDBType });
                foreach (DataRow r in tblEDBSchema.Rows)
                {
                    string strName = cDBFuncs.ToString(r["Name"]);
                    DataRow newRow = tblSchema.NewRow();
                    newRow[0] = strName;
                    // Unknown ElevateDB types make GetDOTNETTypeFromEDBType throw, which aborts
                    // the whole schema read.
                    newRow[1] = GetDOTNETTypeFromEDBType(cDBFuncs.ToString(r["Type"]));
                    newRow[2] = cDBFuncs.ToInt(r["Length"]);
                    if (!IsView)
                    {
                        newRow[3] = r["Nullable"];
                        newRow[4] = r["DefaultExpr"];
                    }
                    newRow[5] = cDBFuncs.ToString(r["Type"]);
                    tblSchema.Rows.Add(newRow);
                }
                // AcceptChanges leaves the rows unmodified, so the table does not appear to have
                // pending changes.
                tblSchema.AcceptChanges();
                return tblSchema;
            }
            finally
            {
                m_cachedCons.FreeCon(con);
            }
        }

        /// <summary>
        /// Only the listed type names are mapped. Both Date and Timestamp map to DateTime, and CLOB
        /// and VarChar both map to String.
        /// </summary>
        private string GetDOTNETTypeFromEDBType(string EDBType)
        {
            switch (EDBType)
            {
                case "Boolean":
                    return "System.Boolean";
                case "BLOB":
                    return "System.Byte[]";
                case "Date":
                    return "System.DateTime";
                case "Float":
                    return "System.Double";
                case "SmallInt":
                    return "System.Int16";
                case "Integer":
                    return "System.Int32";
                case "BigInt":
                    return "System.Int64";
                case "Decimal":
                    return "System.Decimal";
                case "CLOB":
                    return "System.String"; 
                case "Timestamp":
                    return "System.DateTime";
                case "VarChar":
                    return "System.String";
                default:
                    throw new Exception("cDB_EDB.GetDOTNETTypeFromEDBType() failed on: " + EDBType);
            }
        }

        /// <summary>
        /// An empty TableName returns the indexes of every table.
        /// </summary>
        public override DataTable GetIndexSchema(string TableName)
        {
            EDBConnection con = this.getCon();
            try
            {
                DataTable tblEDBSchema = null;
                if (TableName != "")
                {
                    tblEDBSchema = con.GetSchema("indexes", new string[] { TableName });
                } 
                else
                {
                    tblEDBSchema = con.GetSchema("indexes");
                }
                DataTable tblSchema = new DataTable();
                DataColumn colName = new DataColumn("name");
                DataColumn colIsUnique = new DataColumn("isunique");
                colIsUnique.DataType = typeof(System.Boolean);
                DataColumn colIsPrimary = new DataColumn("isprimary");
                colIsPrimary.DataType = typeof(System.Boolean);
                tblSchema.Columns.AddRange(new DataColumn[] { colName, colIsUnique, colIsPrimary });
                foreach (DataRow r in tblEDBSchema.Rows)
                {
                    DataRow newRow = tblSchema.NewRow();
                    newRow[0] = r["Name"];
                    newRow[1] = false;
                    newRow[2] = false;
                    // A primary key is reported as both unique and primary, and any other type as
                    // neither.
                    switch (r["Type"].ToString())
                    {
                        case "Primary Key":
                            newRow[1] = true;
                            newRow[2] = true;
                            break;
                        case "Unique":
                            newRow[1] = true;
                            break;
                        // else nothing to do...
                    }
                    tblSchema.Rows.Add(newRow);
                }
                tblSchema.AcceptChanges();
                return tblSchema;
            }
            finally
            {
                m_cachedCons.FreeCon(con);
            }
        }

        /// <summary>
        /// Returns a table with no columns and no rows.
        /// </summary>
        public override DataTable GetConstraintSchema(string TableName)
        {
            // EDB doesn't have constraints - return an empty datatable
            return new DataTable();
        }
        #endregion

        #region DDL

        public override void AddMemoColumn(string TableName, string ColumnName)
        {
            ExecSQL("alter table " + TableName + " add " + ColumnName + " clob;");
        }

        public override void RenameColumn(string TableName, string OldColumnName, string NewColumnName)
        {
            // The comparison is case-sensitive, so a change of case alone still issues a rename.
            if (OldColumnName != NewColumnName)
            {
                ExecSQL("alter table " + TableName + " rename column \"" + OldColumnName + "\" to \"" + NewColumnName + "\"");
            }
        }

        /// <summary>
        /// Creates a clinical form table with audit columns, id and person, case and session keys,
        /// plus an index on each key. The table name must start with form_, and an existing table
        /// raises a FriendlyException.
        /// </summary>
        public override void CreateFormTable(string TableName)
        {
            if (!TableName.StartsWith("form_"))
            {
                throw (new Exception("CreateFormTable: Invalid form_xxx table name"));
            }

            if (TableExists(TableName))
            {
                throw new FriendlyException("A Clinical Form with this name already exists.", "Duplicate Form Name");
            }

            string strSQL = "CREATE TABLE " + TableName + " ( updatedby_staff_id bigint, updatedon timestamp, createdby_staff_id bigint, createdon timestamp, ";
            strSQL += "  id bigint NOT NULL, ";
            strSQL += "  per_id bigint NOT NULL, ";
            strSQL += "  cas_id bigint, ";
            strSQL += "  sess_id bigint, ";
            strSQL += "  PRIMARY KEY(id) ";
            strSQL += "); ";
            strSQL += "CREATE INDEX idx" + TableName + "_per_id ON " + TableName + "(per_id); ";
            strSQL += "CREATE INDEX idx" + TableName + "_cas_id ON " + TableName + "(cas_id); ";
            strSQL += "CREATE INDEX idx" + TableName + "_sess_id ON " + TableName + "(sess_id); ";
            // The batch contains CREATE TABLE, so doExecSQL runs it as a script without a
            // transaction.
            ExecSQL(strSQL);
        }

        /// <summary>
        /// Unlike CreateFormTable, an existing design table is silently accepted.
        /// </summary>
        public override void CreateFormDesignTable(string TableName)
        {
            if (!TableName.EndsWith("_design"))
            {
                throw new Exception("CreateFormDesignTable: Invalid xxx_design table name");
            }
            if (TableExists(TableName))
            {
                // the table already exists...
                return;
            }

            string strSQL = "CREATE TABLE " + TableName + " ( updatedby_staff_id bigint, updatedon timestamp, createdby_staff_id bigint, createdon timestamp, ";
            strSQL += "  id bigint NOT NULL, ";
            strSQL += "  fieldname varchar(250), ";
            strSQL += "  displayname varchar(250), ";
            strSQL += "  rowindex integer, ";
            strSQL += "  colindex integer, ";
            strSQL += "  formlist_id bigint, ";
            strSQL += "  notes clob, ";
            strSQL += "  options smallint, ";
            strSQL += "  PRIMARY KEY(id) ";
            strSQL += "); ";
            // The single index covers rowindex and colindex together.
            strSQL += "CREATE INDEX idx" + TableName + "_rc ON " + TableName + "(rowindex, colindex); ";
            ExecSQL(strSQL);
        }

        /// <summary>
        /// Any error, including a missing table, is swallowed.
        /// </summary>
        public override void DropTable(string TableName)
        {
            // 17/08/15 catch errors...
            try
            {
                ExecSQL("drop table \"" + TableName + "\";");
            }
            catch (Exception) { }
        }

        public override void RenameTable(string OldTableName, string NewTableName)
        {
            ExecSQL("RENAME TABLE \"" + OldTableName + "\" TO \"" + NewTableName + "\";");
        }

        /// <summary>
        /// Copies the structure of a form table and, when it exists, both structure and rows of its
        /// _design table. The main table's rows are not copied.
        /// </summary>
        public override void CopyFormTable(string SrcTable, string NewTableName)
        {
            // NB EDB doesn't support 'select into' - need to create then insert...
            Random rnd = new Random();
            // Next(10000, 99999) yields 10000 to 99998, giving a five-digit prefix for the new
            // constraint and index names so they do not collide with the source table's.
            string strConstraintName = "random" + rnd.Next(10000, 99999).ToString();
            string strCopyTab = "create table " + NewTableName + " (like " + SrcTable + ");\r\n";
            strCopyTab += "alter table " + NewTableName + " add CONSTRAINT " + strConstraintName + "_pkey PRIMARY KEY (id);\r\n";
            strCopyTab += "CREATE INDEX idx" + strConstraintName + "_cas_id ON " + NewTableName + " (cas_id);\r\n";
            strCopyTab += "CREATE INDEX idx" + strConstraintName + "_per_id ON " + NewTableName + " (per_id);\r\n";
            strCopyTab += "CREATE INDEX idx" + strConstraintName + "_sess_id ON " + NewTableName + " (sess_id);\r\n";
            ExecSQL(strCopyTab, false);
            SrcTable = SrcTable + "_design";
            NewTableName = NewTableName + "_design";
            if (TableExists(SrcTable))
            {
                strConstraintName = "random" + rnd.Next(10000, 99999).ToString();
                ExecSQL("CREATE TABLE " + NewTableName + " (like " + SrcTable + "); ALTER TABLE " + NewTableName + " add CONSTRAINT " + strConstraintName + "_pkey PRIMARY KEY (id);", false);
                // Runs as a separate statement after the CREATE TABLE batch above.
                ExecSQL("insert into " + NewTableName + " select * from " + SrcTable + ";", false);
            }
        }

        /// <summary>
        /// Recreates BackupTableName with SrcTableName's structure and copies its rows, limited by
        /// SrcFilter when it is not empty. The drop goes through TryExecSQL first.
        /// </summary>
        public override void BackupTable(string SrcTableName, string BackupTableName, string SrcFilter = "")
        {
            // 28/02/2013 new method as direct string overwrite doesn't work in ElevateDB
            this.TryExecSQL("DROP TABLE " + BackupTableName, false);
            this.ExecSQL("CREATE TABLE " + BackupTableName + " (LIKE " + SrcTableName + ")", false);
            this.ExecSQL("INSERT INTO " + BackupTableName + " SELECT * FROM " + SrcTableName + (SrcFilter != "" ? " WHERE " + SrcFilter : ""), false);
        }

        /// <summary>
        /// Turns a day flag set into a SQL list with Monday as 1 and Sunday as 7. MONDAY|FRIDAY
        /// gives "(1,5)", and an empty set gives "".
        /// </summary>
        public override string GetSQLDOWSet(cDateTime.eDaysOfWeek DOWs)
        {
            string result = "";
            if ((DOWs & PSLib.cDateTime.eDaysOfWeek.MONDAY) == PSLib.cDateTime.eDaysOfWeek.MONDAY)
            {
                result += "1,";
            }
            if ((DOWs & PSLib.cDateTime.eDaysOfWeek.TUESDAY) == PSLib.cDateTime.eDaysOfWeek.TUESDAY)
            {
                result += "2,";
            }
            if ((DOWs & PSLib.cDateTime.eDaysOfWeek.WEDNESDAY) == PSLib.cDateTime.eDaysOfWeek.WEDNESDAY)
            {
                result += "3,";
            }
            if ((DOWs & PSLib.cDateTime.eDaysOfWeek.THURSDAY) == PSLib.cDateTime.eDaysOfWeek.THURSDAY)
            {
                result += "4,";
            }
            if ((DOWs & PSLib.cDateTime.eDaysOfWeek.FRIDAY) == PSLib.cDateTime.eDaysOfWeek.FRIDAY)
            {
                result += "5,";
            }
            if ((DOWs & PSLib.cDateTime.eDaysOfWeek.SATURDAY) == PSLib.cDateTime.eDaysOfWeek.SATURDAY)
            {
                result += "6,";
            }
            if ((DOWs & PSLib.cDateTime.eDaysOfWeek.SUNDAY) == PSLib.cDateTime.eDaysOfWeek.SUNDAY)
            {
                result += "7,";
            }
            if (result != "")
            {
                result = "(" + result.TrimEnd(',') + ")";
            }
            return result;
        }

        /// <summary>
        /// Builds CREATE TABLE and index statements from a schema table shaped like
        /// GetTableSchema's output, using column 0 for the name, 1 for the .NET type and 2 for the
        /// size. The schema must contain id, cas_id, per_id and sess_id columns.
        /// </summary>
        public static string GetFormTableSQL(string SrcTable, DataTable tblSchema)
        {
            string strSQL = "create table " + SrcTable + "(\n\r";
            DataTable tblDesign = cDB.DB.GetTableSchema(SrcTable);

            foreach (DataRow dr in tblSchema.Rows)
            {
                string strTabSQL = "\"" + dr[0].ToString() + "\" ";                //col name
                string strType = dr[1].ToString();			    //col Type
                switch (strType)
                {
                    case "System.Int64":
                        strTabSQL += "bigint,\n\r";
                        break;
                    case "System.Int32":
                        strTabSQL += "integer,\n\r";
                        break;
                    case "System.Int16":
                        strTabSQL += "smallint,\n\r";
                        break;
                    case "System.String":
                        int strSize = cDBFuncs.ToInt(dr[2]);
                        // String columns of size 1 are left out. Sizes of 250 or more become
                        // varchar(250), and other sizes become clob.
                        if (strSize == 1)
                        {
                            continue;
                        }
                        else if (strSize >= 250)
                        {
                            strTabSQL += "varchar(250),\n\r";
                        }
                        else
                        {
                            strTabSQL += "clob,\n\r";
                        }
                        break;
                    case "System.Boolean":
                        strTabSQL += "bool,\n\r";
                        break;
                    case "System.DateTime":
                        strTabSQL += "timestamp,\n\r";
                        break;
                    case "System.Decimal":
                        strTabSQL += "float,\n\r";
                        break;
                    case "System.Double":
                        strTabSQL += "float,\n\r";
                        break;
                    default:
                        // Any other .NET type name stops the export with a user-facing error.
                        throw new FriendlyException("Problem Exporting Form : Unhandled field type : " + dr[1].ToString(), "Error Exporting Form");
                }
                strSQL += strTabSQL;
            }
            strSQL += "primary key (id));\n\r";
            strSQL += "CREATE INDEX idx" + SrcTable + "_cas_id ON " + SrcTable + " (cas_id);\n\r";
            strSQL += "CREATE INDEX idx" + SrcTable + "_per_id ON " + SrcTable + " (per_id);\n\r";
            strSQL += "CREATE INDEX idx" + SrcTable + "_sess_id ON " + SrcTable + " (sess_id);\n\r";

            return strSQL;
        }

        /// <summary>
        /// Reads one ini value through the Win32 GetPrivateProfileString call. The result is cut to
        /// the 255-character buffer, and DefaultVal is returned when the key is absent.
        /// </summary>
        private static string IniReadValue(string FileName, string Section, string Key, string DefaultVal)
        {
            // 10/09/12 customized to search EDB ini for the edb server port
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, DefaultVal, temp, 255, FileName);
            return temp.ToString();
        }

        #endregion

        #region Low-level Debugging
        public void LogSQL(string SQL)
        {
        }
        #endregion
    }
}
