/*
 * Sets up and manages an ElevateDB installation. It builds local and remote connection strings,
 * creates the configuration store and its users, and fills missing edbsrvr.ini keys through the
 * kernel32 INI functions. It also registers and lists databases, and installs, uninstalls, starts
 * or stops the Windows service by launching the server executable or net.exe. Connection strings
 * from GetLocalConString or GetRemoteConString feed the user setup and database methods. User
 * setup must create the admin user before that user changes the Administrator password.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Data;
using System.Data.Common;
using System.IO;
using Elevate.ElevateDB.Data;
using Elevate.ElevateDB.Data.Engine;

namespace ObvaNex
{
    public static class cEDBHelper
    {
        private const string SERVICE_NAME = "ObvaNex EDB Server";
        /// <summary>
        /// Not_Installed is 0. EDBServiceState returns Not_Installed when the service cannot be
        /// queried, and Stopped for any status other than Running.
        /// </summary>
        public enum eServiceState { Not_Installed = 0, Stopped, Started };

        /// <summary>
        /// Win32 INI file functions. IniReadString and SetupEDBServerINI use them to read and add
        /// keys in edbsrvr.ini.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", SetLastError = true, ExactSpelling = false)]
        private static extern int WritePrivateProfileString(string section, string key, string value, string fileName);
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string section, string key, string defVal, System.Text.StringBuilder retVal, int size, string fileName);

        /// <summary>
        /// Returns a connection string for a local-mode session on the configuration folder at
        /// AConfigPath. Large file support is on, read-only is off, and only warning and error log
        /// categories are set.
        /// </summary>
        public static string GetLocalConString(string AConfigPath, string DBName, string User, string Passwd)
        {
            EDBConnectionStringBuilder b = new EDBConnectionStringBuilder();
            b.Name = "EDBConnection";
            b.Description = "";
            b.Type = "Local";
            b.ConfigPath = AConfigPath;
            b.LargeFiles = true;
            b.UID = User;
            b.PWD = Passwd;
            b.Database = DBName;
            b.ReadOnly = false;
            b.LogCats = "Warn,Error";
            return b.ToString();
        }

        /// <summary>
        /// Passes a Timeout of 0, so the builder's own default timeout is kept.
        /// </summary>
        public static string GetRemoteConString(string Server, int Port, string DBName, string User, string Passwd)
        {
            return GetRemoteConString(Server, Port, DBName, User, Passwd, 0);
        }
        public static string GetRemoteConString(string Server, int Port, string DBName, string User, string Passwd, int Timeout)
        {
            EDBConnectionStringBuilder b = new EDBConnectionStringBuilder();
            b.Name = "EDBConnection";
            b.Description = "";
            b.Type = "Remote";
            // A valid IP address goes in Address and anything else is treated as a host name. The
            // other of the two is cleared, so only one is filled.
            if (PSLib.cString.ValidateIPAddress(Server))
            {
                b.Address = Server;
                b.Host = "";
            }
            else
            {
                b.Address = "";
                b.Host = Server;
            }
            b.Port = Port;
            b.LargeFiles = true;
            b.UID = User;
            b.PWD = Passwd;
            b.Database = DBName;
            b.ReadOnly = false;
            b.LogCats = "Warn,Error";
            // Pinging is enabled with an interval of 60.
            b.Ping = true;
            b.PingInterval = 60;
            // Only a positive Timeout is applied. Zero or a negative value leaves the builder
            // default.
            if (Timeout > 0)
            {
                b.Timeout = Timeout;
            }
            return b.ToString();
        }

        /// <summary>
        /// Creates the local configuration store at ConfigPath and its users. If EDBConfig.EDBCfg
        /// already exists and ForceRecreate is false, it returns without changes, so users are not
        /// created again. With ForceRecreate, every EDBConfig.* file in that folder is deleted
        /// first.
        /// </summary>
        public static void InitEDBLocalConfig(string ConfigPath, bool ForceRecreate)
        {
            if (File.Exists(Path.Combine(ConfigPath, "EDBConfig.EDBCfg")))
            {
                if (!ForceRecreate)
                {
                    return;
                }
                string[] Files = Directory.GetFiles(ConfigPath, "EDBConfig.*", SearchOption.TopDirectoryOnly);
                foreach (string FileName in Files)
                {
                    try
                    {
                        File.Delete(FileName);
                    }
                    catch (Exception ex)
                    {
                        // Wraps any delete failure in an Exception that names the folder and the
                        // original exception type and message.
                        throw new Exception("InitEDBConfigPath failed for folder : " + ConfigPath + ("\n\n" + ex.GetType().Name) + " : " + ex.Message);
                    }
                }
            }
            if (!Directory.Exists(ConfigPath))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(ConfigPath);
            }
            // The order matters. CreateEDBUsers logs in with the default Administrator login to
            // create the users. ChangeAdministratorPassword logs in as the new admin user to change
            // Administrator's password. If the order were swapped, the second login would not
            // exist yet.
            string s = cEDBHelper.GetLocalConString(ConfigPath, "Configuration", "Administrator", "EDBDefault");
            CreateEDBUsers(s);
            s = cEDBHelper.GetLocalConString(ConfigPath, "Configuration", "admin", "ADMIN_PASSWORD_PLACEHOLDER");
            ChangeAdministratorPassword(s);
        }
        /// <summary>
        /// Does the same user setup as InitEDBLocalConfig, but against a server on port 12010, the
        /// port SetupEDBServerINI writes as a default. An EEDBException with ErrorCode 501 is
        /// swallowed, so a repeat call does not fail on that code. Other codes are rethrown.
        /// </summary>
        public static void InitEDBServer(string Server)
        {
            try
            {
                string s = cEDBHelper.GetRemoteConString(Server, 12010, "Configuration", "Administrator", "EDBDefault");
                CreateEDBUsers(s);
                s = cEDBHelper.GetRemoteConString(Server, 12010, "Configuration", "admin", "ADMIN_PASSWORD_PLACEHOLDER");
                ChangeAdministratorPassword(s);
            }
            catch (EEDBException ex)
            {
                if (ex.ErrorCode != 501)
                {
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Runs three statements on one open connection: it creates admin, grants Administrators to
        /// admin, then creates std_user. A failure in any statement stops the rest.
        /// </summary>
        private static void CreateEDBUsers(string ConnectionString)
        {
            using (EDBConnection Con = new EDBConnection(ConnectionString))
            {
                Con.Open();
                using (EDBCommand Cmd = new EDBCommand())
                {
                    Cmd.Connection = Con;
                    Cmd.CommandText = "CREATE USER \"admin\" password 'ADMIN_PASSWORD_PLACEHOLDER';";
                    Cmd.ExecuteNonQuery();
                    Cmd.CommandText = "GRANT \"Administrators\" TO \"admin\";";
                    Cmd.ExecuteNonQuery();
                    Cmd.CommandText = "CREATE USER \"std_user\" password 'STD_USER_PASSWORD_PLACEHOLDER';";
                    Cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Must be called with a connection string that logs in as admin, since the Administrator
        /// password it replaces is the one used to log in during CreateEDBUsers.
        /// </summary>
        private static void ChangeAdministratorPassword(string ConnectionString)
        {
            using (EDBConnection Con = new EDBConnection(ConnectionString))
            {
                Con.Open();
                using (EDBCommand Cmd = new EDBCommand("ALTER USER \"Administrator\" PASSWORD 'ADMIN_PASSWORD_PLACEHOLDER';", Con))
                {
                    Cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reads into a buffer of 255 characters, so a longer value comes back cut short. A missing
        /// key yields defVal.
        /// </summary>
        private static string IniReadString(string section, string key, string defVal, string fileName)
        {
            StringBuilder buf = new StringBuilder(255);
            GetPrivateProfileString(section, key, defVal, buf, 255, fileName);
            return buf.ToString();
        }
        /// <summary>
        /// A value that is empty or only whitespace counts as missing, so SetupEDBServerINI will
        /// overwrite it.
        /// </summary>
        private static bool IniKeyExists(string section, string key, string fileName)
        {
            return (IniReadString(section, key, "", fileName).Trim() != string.Empty);
        }
        /// <summary>
        /// Writes each Server key only when it is missing, so values already in edbsrvr.ini are
        /// kept. The file is in ExePath.
        /// </summary>
        public static void SetupEDBServerINI(string ExePath, string ConfigPath)
        {
            string Filename = Path.Combine(ExePath, "edbsrvr.ini");
            if (!IniKeyExists("Server", "Configuration Folder", Filename))
            {
                WritePrivateProfileString("Server", "Configuration Folder", ConfigPath, Filename);
            }
            if (!IniKeyExists("Server", "Large File Support", Filename))
            {
                WritePrivateProfileString("Server", "Large File Support", "1", Filename);
            }
            if (!IniKeyExists("Server", "Server Name", Filename))
            {
                WritePrivateProfileString("Server", "Server Name", "EDBSrvr", Filename);
            }
            if (!IniKeyExists("Server", "Server Description", Filename))
            {
                WritePrivateProfileString("Server", "Server Description", SERVICE_NAME, Filename);
            }
            if (!IniKeyExists("Server", "Server Port", Filename))
            {
                WritePrivateProfileString("Server", "Server Port", "12010", Filename);
            }
        }

        /// <summary>
        /// Wraps the overload below and discards the AlreadyExists flag, so an existing database is
        /// not an error.
        /// </summary>
        public static void RegisterDatabase(string ConnectionStr, string DBName, string DBPath)
        {
            bool b;
            RegisterDatabase(ConnectionStr, DBName, DBPath, out b);
        }
        public static void RegisterDatabase(string ConnectionStr, string DBName, string DBPath, out bool AlreadyExists)
        {
            AlreadyExists = false;
            using (EDBConnection Con = new EDBConnection(ConnectionStr))
            {
                Con.Open();
                try
                {
                    // Doubles embedded double quotes in the name and single quotes in the path, so
                    // those characters stay inside the quoted identifier and the string literal. A
                    // null name or path becomes empty.
                    string SafeName = (DBName ?? "").Replace("\"", "\"\"");
                    string SafePath = (DBPath ?? "").Replace("'", "''");
                    using (EDBCommand Cmd = new EDBCommand("CREATE DATABASE \"" + SafeName + "\" PATH '" + SafePath + "';", Con))
                    {
                        Cmd.ExecuteNonQuery();
                    }
                }
                catch (EDBException ex)
                {
                    // ErrorCode 400 is reported through AlreadyExists instead of an exception. Any
                    // other EDBException is rethrown.
                    if (ex.ErrorCode == 400)
                    {
                        AlreadyExists = true;
                    }
                    else
                    {
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the databases table through the given connection and returns the Name column in
        /// name order.
        /// </summary>
        public static List<string> GetDatabases(string ConnectionStr)
        {
            List<string> retList = new List<string>();
            using (EDBConnection Con = new EDBConnection(ConnectionStr))
            {
                DataTable DT = new DataTable();
                Con.Open();
                using (EDBDataAdapter DA = new EDBDataAdapter("select * from databases order by name", Con))
                {
                    DA.Fill(DT);
                }
                foreach (DataRow row in DT.Rows)
                {
                    retList.Add(row["Name"].ToString());
                }
            }
            return retList;
        }
        /// <summary>
        /// Maps each Name to its Path. Dictionary.Add throws ArgumentException if two rows share a
        /// name, and later lookups are case-sensitive.
        /// </summary>
        public static Dictionary<string, string> GetDatabasesAndPaths(string ConnectionStr)
        {
            Dictionary<string, string> retList = new Dictionary<string, string>();
            using (EDBConnection Con = new EDBConnection(ConnectionStr))
            {
                DataTable DT = new DataTable();
                Con.Open();
                using (EDBDataAdapter DA = new EDBDataAdapter("select * from databases order by name", Con))
                {
                    DA.Fill(DT);
                }
                foreach (DataRow row in DT.Rows)
                {
                    retList.Add(row["Name"].ToString(), row["Path"].ToString());
                }
            }
            return retList;
        }
        /// <summary>
        /// Fetches the whole list on each call and returns an empty string when DBName is absent.
        /// The match is case-sensitive, so "Main" does not find "main".
        /// </summary>
        public static string GetDatabasePath(string ConnectionStr, string DBName)
        {
            Dictionary<string, string> t = GetDatabasesAndPaths(ConnectionStr);
            if (t.ContainsKey(DBName))
            {
                return t[DBName];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// For example, "D:\\db\\Main_Site.edb" gives "Main Site". An empty path gives "&lt;No
        /// Database&gt;".
        /// </summary>
        public static string GenerateDBNameFromPath(string Path)
        {
            if (Path == string.Empty)
            {
                return "<No Database>";
            }
            return System.IO.Path.GetFileNameWithoutExtension(Path).Replace("_", " ");
        }

        /// <summary>
        /// Queries the service named by SERVICE_NAME. Any exception, such as the one thrown when
        /// the service does not exist, is reported as Not_Installed.
        /// </summary>
        public static eServiceState EDBServiceState
        {
            get
            {
                try
                {
                    using (System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController(SERVICE_NAME))
                    {
                        if (sc.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                        {
                            return eServiceState.Started;
                        }
                        else
                        {
                            return eServiceState.Stopped;
                        }
                    }
                }
                catch (System.Exception)
                {
                    return eServiceState.Not_Installed;
                }
            }
        }
        /// <summary>
        /// Runs the server executable with install arguments and blocks until it exits. The exit
        /// code is not checked.
        /// </summary>
        public static void InstallService(string edbsrvr_exe)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = edbsrvr_exe;
            info.Arguments = "/install /nointeract /silent";
            // When PSLib.cMisc.IsVista returns true, the runas verb asks Windows to start the
            // process elevated.
            if (PSLib.cMisc.IsVista())
            {
                info.Verb = "runas";
            }
            Process p = Process.Start(info);
            p.WaitForExit();
        }
        /// <summary>
        /// Stops a running service first, then runs the executable's silent uninstall and waits for
        /// it.
        /// </summary>
        public static void UnInstallService(string edbsrvr_exe)
        {
            if (EDBServiceState == eServiceState.Started)
            {
                StopService();
            }
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = edbsrvr_exe;
            info.Arguments = "/uninstall /silent";
            if (PSLib.cMisc.IsVista())
            {
                info.Verb = "runas";
            }
            Process p = Process.Start(info);
            p.WaitForExit();
        }
        /// <summary>
        /// Does nothing unless the state is Stopped, so it also returns quietly when the service is
        /// not installed. Otherwise it runs net.exe and waits, without checking the result.
        /// </summary>
        public static void StartService()
        {
            if (EDBServiceState != eServiceState.Stopped)
            {
                return;
            }
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = "net.exe";
            info.Arguments = "start EDBSRVR";
            if (PSLib.cMisc.IsVista())
            {
                info.Verb = "runas";
            }
            Process p = Process.Start(info);
            p.WaitForExit();
        }
        /// <summary>
        /// Mirrors StartService. It acts only when the state is Started, then runs net.exe and
        /// waits for it to exit.
        /// </summary>
        public static void StopService()
        {
            if (EDBServiceState != eServiceState.Started)
            {
                return;
            }
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = "net.exe";
            info.Arguments = "stop EDBSRVR";
            if (PSLib.cMisc.IsVista())
            {
                info.Verb = "runas";
            }
            Process p = Process.Start(info);
            p.WaitForExit();
        }
    }
}
