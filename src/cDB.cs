/*
 * Provides the shared data-access layer for the application. It is an abstract base: subclasses
 * supply the connection-specific work (running SQL, filling tables, schema queries, exception
 * handling), and this class builds queries for people, appointments, invoices, payments, credits,
 * refunds, purchase orders, email folders and a file store on top of that work. Almost every read
 * passes through GetCannedTable, GetDataRow or GetRowCount into the abstract FillTable. The typed
 * GetQuickDB* helpers read the first column of the first row. The constructor registers the
 * instance in the static slot read through DB and fixes the thread culture's time separator, so an
 * instance must be built before DB is used. Instance state shared across calls includes the
 * current user and clinic fields, the default name and address formats, the admin-connection flag
 * that makes PostFillTable decrypt password columns, and a per-table cache of custom field lists
 * that CleanUp empties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using System.Data;
using System.Data.Common;

using Devart.Data.PostgreSql;

using PSLib;
using PSExc;
using PSZip;

namespace ObvaNex
{
    /// <summary>
    /// Abstract representing a ObvaNex database.
    /// </summary>
    public abstract class cDB
    {
        #region 'Events

        /// <summary>
        /// Callback consulted when an adapter fill fails. It receives the exception and the attempt
        /// number, starting at 1. Setting Retry to true makes FillTableFromAdap run Adap.Fill
        /// again; leaving it false lets the exception propagate to the caller.
        /// </summary>
        public delegate void
            del_OnCanRetryDBOp(Exception Ex,
            int TryCount,
            out bool Retry);

        /// <summary>
        /// While this is null, FillTableFromAdap never retries and rethrows the first failure.
        /// </summary>
        public del_OnCanRetryDBOp OnCanRetryDBOp = null;

        #endregion

        #region 'Globals

        /// <summary>
        /// Supplies the statement rewriting behind AdjustSQL, the SQLVariables dictionary, and the
        /// address and full-name SQL fragments used below. CleanUp resets it.
        /// </summary>
        public abstract cAdjustSQL AdjustSQLManager
        {
            get;
        }

        public abstract string DatabaseName
        {
            get;
            set;
        }

        /// <summary>
        /// A static reference to a cDB instance.
        /// </summary>
        private static cDB m_db = null;

        /// <summary>
        /// Returns the instance constructed most recently, because every cDB constructor overwrites
        /// m_db; it is null until one has been built. GetPerLinkedPers reads through this property
        /// rather than through the current object, so with several instances it may query a
        /// different one.
        /// </summary>
        public static cDB DB
        {
            get
            {
                return m_db;
            }
        }

        /// <summary>
        /// Decimal text of LONG_USER_STAFF_ID, recomputed on every read so it follows later changes
        /// to the field.
        /// </summary>
        protected string STR_USER_STAFF_ID
        {
            get
            {
                return LONG_USER_STAFF_ID.ToString();
            }
        }

        /// <summary>
        /// Returns the adjuster's own dictionary rather than a copy made here, so entries added
        /// through this property land in AdjustSQLManager.SQLVariables.
        /// </summary>
        public Dictionary<string, string> SQLVariables
        {
            get
            {
                return AdjustSQLManager.SQLVariables;
            }
        }

        /// <summary>
        /// Both ids stay 0 until set from outside; GetActiveClinicID returns ACTIVE_CLINIC_ID as it
        /// stands.
        /// </summary>
        public long LONG_USER_STAFF_ID = 0;
        public long ACTIVE_CLINIC_ID = 0;

        public static string STR_APP_PREFIX = "";
        public string STR_PATH_SCRIPTS = "";

        public string STR_USER_KNOWNAS = "";
        public string STR_USER_NAME = "";
        public string STR_PCNAME = "";
        public string STR_IPADDRESS = "";

        /// <summary>
        /// Template containing tokens such as [Name] and [Company], read by GetPerAddress and
        /// GetCompanyAddress. When it is empty, only GetCompanyAddress falls back to
        /// cAdjustSQL.DEFAULT_ADDRESS_FORMAT; GetPerAddress uses the empty template as it is.
        /// </summary>
        public string AddressFormat = "";

        /// <summary>
        /// Default name layout used by the GetPerName overloads without a format argument, by
        /// GetPerNameAndType, and by the name column of GetInvPayments and GetInvCredits. Overloads
        /// that take a NameFormat parameter shadow this field.
        /// </summary>
        public cString.eNameFormat NameFormat = cString.eNameFormat.ftTitleInitsSurname;

        /// <summary>
        /// Maps each data adapter to its command builder. GetAssociatedCommandBuilder reads it and
        /// returns null for an adapter without an entry.
        /// </summary>
        protected Dictionary<DbDataAdapter, DbCommandBuilder> m_adapterBuilders =
            new Dictionary<DbDataAdapter, DbCommandBuilder>();

        /// <summary>
        /// Cache of column lists built by GetCustomFields, keyed by table name. CleanUp empties it
        /// so that schema changes are picked up on the next call.
        /// </summary>
        private Dictionary<string, string> CachedCustomFields =
            new Dictionary<string, string>();

        #endregion

        #region 'Constructor

        /// <summary>
        /// Registers this object as the static DB instance. If the current thread's culture uses a
        /// time separator other than a colon, it installs a cloned culture that uses one. The clone
        /// is needed because the culture object in use may be read-only, while a clone is writable.
        /// Only the constructing thread changes; threads started elsewhere keep their own culture.
        /// </summary>
        public cDB()
        {
            m_db = this;
            if (System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.TimeSeparator != ":") {
                CultureInfo CL2 = (CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
                CL2.DateTimeFormat.TimeSeparator = ":";
                System.Threading.Thread.CurrentThread.CurrentCulture = CL2;
            }
        }

        #endregion

        #region 'Database Controls

        /// <summary>
        /// Convenience overload that always allows SQL adjustment.
        /// </summary>
        public int ExecSQL(string SQL)
        {
            return ExecSQL(SQL, true);
        }

        /// <summary>
        /// Runs the script with adjustment on and exceptions thrown, and collects no error list.
        /// </summary>
        public void ExecSQLFile(string SQLFile)
        {
            ExecSQLFile(SQLFile, true, true);
        }

        public void ExecSQLFile(string SQLFile,
            bool CanAdjustSQL,
            bool ThrowExceptions)
        {
            ExecSQLFile(SQLFile, CanAdjustSQL, ThrowExceptions, null);
        }

        /// <summary>
        /// Convenience overload that allows adjustment of the adapter's select statement.
        /// </summary>
        public DbDataAdapter GetDataAdapter(string SQL)
        {
            return GetDataAdapter(SQL, true);
        }

        public void FillTable(DataTable Table, string SQL)
        {
            FillTable(Table, SQL, true);
        }

        /// <summary>
        /// Loads the staff row matching the username for a logon check, excluding deleted staff and
        /// dummy logons. If that query throws for any reason, the same lookup runs again without
        /// the isdummylogon condition, so dummy logons can then match; an exception from the second
        /// query reaches the caller. Password is not used in either query. The stored password
        /// column is returned in the table instead, alongside knownas and ispractitioner.
        /// </summary>
        public virtual DataTable GetLogonResultTable(
                string Username,
                string Password)
        {
            DataTable tbl = null;
            try
            {
                tbl = GetCannedTable("select id, username, password, knownas, ispractitioner from staff " +
                    "where (username=" + cDBFuncs.GetSQLString(Username) + ") and (deleted=false or deleted is null) " +
                    "and (isdummylogon=false or isdummylogon is null);");
            }

            catch (Exception)
            {
                tbl = GetCannedTable("select id, username, password, knownas, ispractitioner from staff " +
                    "where (username=" + cDBFuncs.GetSQLString(Username) + ") and (deleted=false or deleted is null);");
            }

            return tbl;
        }

        public string AdjustSQL(string sql)
        {
            return AdjustSQLManager.AdjustSQL(sql);
        }

        /// <summary>
        /// PostFillTable reads this flag: _xpasswd columns are decrypted after a fill only while it
        /// is true.
        /// </summary>
        protected bool m_useAdminCon = false;

        public bool UseAdminCon
        {
            get
            {
                return m_useAdminCon;
            }
            set
            {
                m_useAdminCon = value;
            }
        }

        /// <summary>
        /// Fills Table from the adapter and retries for as long as OnCanRetryDBOp sets Retry.
        /// TryCount is passed and then incremented, so the handler sees 1 on the first failure, 2
        /// on the second, and so on; it can use that number to stop after a few attempts.
        /// PrefsFillTableFromAdapter routes through here, so the retry callback covers that path as
        /// well.
        /// </summary>
        public virtual void FillTableFromAdap(DataTable Table, DbDataAdapter Adap)
        {
            bool Retry;
            int TryCount = 1;

            do
            {
                // Reset on each pass, so a successful fill or a handler that declines ends the
                // loop.
                Retry = false;
                try
                {
                    Adap.Fill(Table);
                }

                catch (Exception ex)
                {
                    if (OnCanRetryDBOp != null)
                        OnCanRetryDBOp(ex, TryCount++, out Retry);

                    // Rethrows the caught exception when no retry was granted, which includes the
                    // case where no handler is attached.
                    if (!Retry)
                        throw ex;
                }
            } while (Retry);
        }

        public int UpdateAdapter(DbDataAdapter Adapter, DataTable Table)
        {
            return UpdateAdapter(Adapter, Table, true);
        }

        /// <summary>
        /// Sends the table's pending inserts, updates and deletes through the adapter's commands
        /// and returns the affected-row count that Update reports. With DoAcceptChanges true, the
        /// whole table is then marked unchanged. With false, row states stay as Update left them.
        /// If Update throws, AcceptChanges is never reached.
        /// </summary>
        public virtual int UpdateAdapter(DbDataAdapter Adapter, DataTable Table,
            bool DoAcceptChanges)
        {
            int numaff = Adapter.Update(Table);
            if (DoAcceptChanges)
            {
                Table.AcceptChanges();
            }
            return numaff;
        }

        public int UpdateAdapter(DbDataAdapter Adapter, DataRow[] Rows)
        {
            return UpdateAdapter(Adapter, Rows, true);
        }

        /// <summary>
        /// Same as the table overload but limited to the given rows. Only those rows get
        /// AcceptChanges, so other changed rows in the same table keep their pending state.
        /// </summary>
        public virtual int UpdateAdapter(DbDataAdapter Adapter, DataRow[] Rows,
            bool DoAcceptChanges)
        {
            int numaff = Adapter.Update(Rows);
            if (DoAcceptChanges)
            {
                foreach (DataRow row in Rows)
                    row.AcceptChanges();
            }
            return numaff;
        }

        #endregion

        #region 'Table Management

        /// <summary>
        /// Each column helper issues an ALTER TABLE with the table and column names in double
        /// quotes. In PostgreSQL that makes both names case-sensitive and allows reserved words, so
        /// they must match the stored case exactly. Example: AddStringColumn("per", "nickname", 40)
        /// runs alter table "per" add "nickname" varchar(40);.
        /// </summary>
        public virtual void AddStringColumn(string TableName, string ColumnName, int Size)
        {
            ExecSQL("alter table \"" + TableName + "\" add \"" + ColumnName + "\" varchar(" + Size.ToString() + ");");
        }

        public virtual void AddMemoColumn(string TableName, string ColumnName)
        {
            ExecSQL("alter table \"" + TableName + "\" add \"" + ColumnName + "\" text;");
        }

        public virtual void AddBoolColumn(string TableName, string ColumnName)
        {
            ExecSQL("alter table \"" + TableName + "\" add \"" + ColumnName + "\" bool;");
        }

        public virtual void AddIntColumn(string TableName, string ColumnName)
        {
            ExecSQL("alter table \"" + TableName + "\" add \"" + ColumnName + "\" int;");
        }

        public virtual void AddLongColumn(string TableName, string ColumnName)
        {
            ExecSQL("alter table \"" + TableName + "\" add \"" + ColumnName + "\" bigint;");
        }

        public virtual void AddDecimalColumn(string TableName, string ColumnName)
        {
            ExecSQL("alter table \"" + TableName + "\" add \"" + ColumnName + "\" numeric;");
        }

        public virtual void AddDateTimeColumn(string TableName, string ColumnName)
        {
            ExecSQL("alter table \"" + TableName + "\" add \"" + ColumnName + "\" timestamp;");
        }

        public virtual void DropColumn(string TableName, string ColumnName)
        {
            ExecSQL("alter table \"" + TableName + "\" drop column \"" + ColumnName + "\";");
        }

        /// <summary>
        /// The "if exists" clause turns dropping a missing table into a no-op instead of an error.
        /// </summary>
        public virtual void DropTable(string TableName)
        {
            ExecSQL("drop table if exists \"" + TableName + "\";");
        }
        #endregion

        #region 'Clean

        /// <summary>
        /// Forgets the cached custom-field lists and resets the adjuster, so the next
        /// GetCustomFields call reads the table schema again.
        /// </summary>
        public virtual void CleanUp()
        {
            CachedCustomFields.Clear();
            AdjustSQLManager.CleanUp();
        }
        #endregion

        #region 'Event Handlers


        /// <summary>
        /// Handler-shaped wrapper that fills a preferences table through FillTableFromAdap, so the
        /// retry callback applies.
        /// </summary>
        public void PrefsFillTableFromAdapter(object Sender, DbDataAdapter Adapter, DataTable Table)
        {
            FillTableFromAdap(Table, Adapter);
        }

        /// <summary>
        /// Commits a preferences table. DataObject1 must be the adapter and DataObject2 the table;
        /// a wrong type throws InvalidCastException, because the casts run before the try block.
        /// Any exception from the update itself is discarded. Because AcceptChanges runs only after
        /// Update returns, a failed update leaves the table's changes pending.
        /// </summary>
        public void PrefsDB_Commit(object sender, object DataObject1, object DataObject2)
        {
            DbDataAdapter Adapter = (DbDataAdapter)DataObject1;
            DataTable Table = (DataTable)DataObject2;

            try
            {
                UpdateAdapter(Adapter, Table);
            }
            catch (Exception) { }
        }
        #endregion

        #region 'File Storage

        /// <summary>
        /// Adds or updates a file in the filestore.
        /// </summary>
        /// <param name="NameID">The unique filestore name.</param>
        /// <param name="FileName">The file to add.</param>
        /// <param name="Compress">Whether to compress the file.</param>
        public void AddToFileStore(string NameID, string FileName, bool Compress)
        {
            cFilestore filestore = new cFilestore();

            // When a record with this name already exists, LoadFromRow fills the new object from
            // it, so the save works from the stored record's data. Otherwise the object carries
            // only the fields set below.
            DataRow r = GetDataRow(
                "select * from filestore where name=" + cDBFuncs.GetSQLString(NameID), true);
            if (r != null)
                filestore.LoadFromRow(r);

            filestore.name = NameID;
            // The iscompressed flag is stored with the data so that ExtractFromFileStore knows
            // whether to decompress.
            filestore.iscompressed = Compress;
            if (Compress)
            {
                cZip.CompressFileToField(filestore.Row, "data", FileName);
            }
            else
            {
                // Get the file as a byte array
                using (System.IO.FileStream fstr = System.IO.File.OpenRead(FileName))
                {
                    // Reads the whole file into one array sized by the stream length.
                    // Convert.ToInt32 throws OverflowException for a file longer than
                    // Int32.MaxValue bytes.
                    fstr.Position = 0;
                    byte[] f_data = new byte[fstr.Length];
                    fstr.Read(f_data, 0, Convert.ToInt32(fstr.Length));

                    filestore.Row["data"] = f_data;
                }
            }
            filestore.Save();
        }

        /// <summary>
        /// Extracts a file from the filestore.
        /// </summary>
        /// <param name="NameID">The unique filestore name.</param>
        /// <param name="OutputFileName">The file name to export to.</param>
        public bool ExtractFromFileStore(string NameID, string OutputFileName)
        {
            // Returns false when no record has this name or when any later step throws, and true
            // once the output file has been written.
            DataRow Row = GetDataRow(
                "select * from filestore where name=" + cDBFuncs.GetSQLString(NameID), true);

            if (Row == null)
            {
                return false;
            }

            try
            {
                // Deleting first replaces an existing file at the output path instead of leaving
                // it in the way of the new one.
                if (System.IO.File.Exists(OutputFileName))
                    System.IO.File.Delete(OutputFileName);

                // The flag written by AddToFileStore chooses between writing the raw bytes and
                // decompressing through cZip.
                if (!cDBFuncs.ToBool(Row["iscompressed"]))
                {
                    // Retrieve uncopressed data
                    System.IO.MemoryStream fstr =
                        new System.IO.MemoryStream((byte[])Row["data"]);
                    fstr.Position = 0;
                    using (System.IO.FileStream f_outfstr =
                        System.IO.File.Create(OutputFileName))
                    fstr.WriteTo(f_outfstr);
                }
                else
                {
                    // Export compressed data
                    cZip.DecompressFieldToFile(
                        Row, "data", OutputFileName, cZip.eFileConflict.RenameNewFile);
                }
            }

            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes a file from the filestore.
        /// </summary>
        /// <param name="NameID">The unique filestore name.</param>
        public void DeleteFromFileStore(string NameID)
        {
            // Deleting a name that is not stored affects no rows and raises no error.
            ExecSQL("delete from filestore where name=" + cDBFuncs.GetSQLString(NameID));
        }
        #endregion

        #region 'Generate ID

        /// <summary>
        /// Delegates to cDBFuncs.GenerateID. The distribution methods, Get_SPLIT_Item and
        /// GetMailbox take their new row ids from here.
        /// </summary>
        public long GenerateID()
        {
            return cDBFuncs.GenerateID();
        }
        #endregion

        #region 'Adapter Command Builders

        /// <summary>
        /// Returns null when no builder has been registered for this adapter.
        /// </summary>
        public DbCommandBuilder GetAssociatedCommandBuilder(DbDataAdapter Adapter)
        {
            if (m_adapterBuilders.ContainsKey(Adapter))
                return m_adapterBuilders[Adapter];
            else
                return null;
        }
        #endregion

        #region 'Execute SQL and Return Value

        /// <summary>
        /// Returns ExecSQL's result, or -1 when the statement throws, so statements that are
        /// allowed to fail can be run without a try block.
        /// </summary>
        public int TryExecSQL(string SQL, bool CanAdjustSQL = true)
        {
            try
            {
                return ExecSQL(SQL, CanAdjustSQL);
            }

            catch (Exception) { return -1; }
        }
        #endregion

        #region 'Row Count

        public bool GetRowExists(string SQL, bool CanAdjustSQL = true)
        {
            return GetRowCount(SQL, CanAdjustSQL) > 0;
        }

        /// <summary>
        /// Counts the rows by loading the entire result into a DataTable, so every selected row is
        /// fetched. GetRowExists builds on this count.
        /// </summary>
        public int GetRowCount(string SQL, bool CanAdjustSQL = true)
        {
            DataTable tbl = new DataTable();
            FillTable(tbl, SQL, CanAdjustSQL);
            return tbl.Rows.Count;
        }
        #endregion

        #region 'System

        /// <summary>
        /// Returns the first row of the result, or null when there is none. The row belongs to a
        /// throwaway DataTable, so its columns are exactly those the query selected.
        /// </summary>
        public DataRow GetDataRow(string SQL,
            bool CanAdjustSQL = true)
        {
            DataTable tbl = new DataTable();
            FillTable(tbl, SQL, CanAdjustSQL);
            if (tbl.Rows.Count == 0)
                return null;

            return tbl.Rows[0];
        }

        /// <summary>
        /// List.Contains compares exactly, so TableName must match the case that GetTableList
        /// returns.
        /// </summary>
        public bool TableExists(string TableName)
        {
            return GetTableList().Contains(TableName);
        }

        public abstract List<string> GetTableList();

        public abstract Dictionary<string, string> GetAllViewDefinitions();

        public abstract List<string> GetViewList();

        /// <summary>
        /// Returns the sorted names of form tables. A table qualifies if its name starts with form_
        /// or custom_ (case ignored). It is dropped if its name ends in _design, if it is a custom_
        /// table and IncludeCustomTables is false, or if it is listed in hiddenform and
        /// IncludeHidden is false. Example with both flags false: form_intake is kept, while
        /// form_intake_design, custom_notes, staff and a form_old listed in hiddenform are removed.
        /// </summary>
        public List<string> GetFormTables(bool IncludeCustomTables, bool IncludeHidden)
        {
            DataTable HiddenFormTbl = null;
            if (!IncludeHidden)
                HiddenFormTbl = GetCannedTable("select * from hiddenform");

            List<string> PBTableList = GetTableList();
            // Walks backwards so that RemoveAt never shifts an entry that has not been checked
            // yet.
            for (int i = PBTableList.Count - 1; i >= 0; i--)
            {
                bool StartsOK = PBTableList[i].StartsWith("form_",
                    StringComparison.CurrentCultureIgnoreCase);
                bool StartsOK2 = PBTableList[i].StartsWith("custom_",
                    StringComparison.CurrentCultureIgnoreCase);
                bool EndsOK = PBTableList[i].EndsWith("_design",
                    StringComparison.CurrentCultureIgnoreCase);

                DataRow[] Rows = null;
                // HiddenFormTbl is loaded only when IncludeHidden is false, and that is the only
                // case in which this Select runs, so it never reads a null table.
                if (!IncludeHidden)
                    Rows = HiddenFormTbl.Select(
                        "tablename='" + PBTableList[i] + "'");

                // The table stays only when none of the exclusion tests is true. The empty branch
                // keeps it; the else branch removes it.
                if (!((Rows != null && Rows.Length > 0) ||
                    (EndsOK) ||
                    (!StartsOK && !StartsOK2) ||
                    (StartsOK2 && !IncludeCustomTables)))
                {
                    // Cleared all conditions, don't exclude this table
                }
                else
                    PBTableList.RemoveAt(i);
            }

            PBTableList.Sort();
            return PBTableList;
        }

        /// <summary>
        /// Keeps only names ending in _design (case ignored) and returns them sorted.
        /// </summary>
        public List<string> GetDesignTables()
        {
            List<string> PBTableList = GetTableList();
            for (int i = PBTableList.Count - 1; i >= 0; i--)
            {
                if (PBTableList[i].EndsWith("_design",
                    StringComparison.CurrentCultureIgnoreCase))
                {
                    // Ok
                }
                else
                    PBTableList.RemoveAt(i);
            }
            PBTableList.Sort();
            return PBTableList;
        }

        /// <summary>
        /// Collects the first column of every row as a long via cDBFuncs.ToLong. Any other selected
        /// columns are ignored; GetStringList does the same with strings.
        /// </summary>
        public List<long> GetIDList(string SQL)
        {
            List<long> l = new List<long>();
            DataTable Tbl = GetCannedTable(SQL);
            foreach (DataRow Row in Tbl.Rows)
                l.Add(cDBFuncs.ToLong(Row[0]));
            return l;
        }

        public List<string> GetStringList(string SQL)
        {
            List<string> l = new List<string>();
            DataTable Tbl = GetCannedTable(SQL);
            foreach (DataRow Row in Tbl.Rows)
                l.Add(cDBFuncs.ToString(Row[0]));
            return l;
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows. A SQL
        /// null comes back as DBNull.Value, not null. The typed helpers below pass this value
        /// through the matching cDBFuncs conversion.
        /// </summary>
        public object GetQuickDBValue(string SQL, bool CanAdjustSQL = true)
        {
            DataRow Row = GetDataRow(SQL, CanAdjustSQL);
            if (Row == null)
                return null;
            return Row[0];
        }

        public string GetQuickDBString(string SQL)
        {
            return cDBFuncs.ToString(GetQuickDBValue(SQL));
        }

        public int GetQuickDBIntValue(string SQL)
        {
            return cDBFuncs.ToInt(GetQuickDBValue(SQL));
        }

        public int? GetQuickDBIntNValue(string SQL)
        {
            return cDBFuncs.ToNullableInt(GetQuickDBValue(SQL));
        }

        public long GetQuickDBLongValue(string SQL)
        {
            return cDBFuncs.ToLong(GetQuickDBValue(SQL));
        }

        public long? GetQuickDBLongNValue(string SQL, bool CanAdjustSQL = true)
        {
            return cDBFuncs.ToNullableLong(GetQuickDBValue(SQL, CanAdjustSQL));
        }

        public bool GetQuickDBBool(string SQL)
        {
            return cDBFuncs.ToBool(GetQuickDBValue(SQL));
        }

        public DateTime GetQuickDBDateTimeValue(string SQL)
        {
            return cDBFuncs.ToDateTime(GetQuickDBValue(SQL));
        }

        public DateTime? GetQuickDBDateTimeNValue(string SQL)
        {
            return cDBFuncs.ToNullableDateTime(GetQuickDBValue(SQL));
        }

        public DataTable GetCannedTable(string SQL)
        {
            return GetCannedTable(SQL, true);
        }

        public DataTable GetCannedTable(string SQL, bool CanAdjustSQL)
        {
            DataTable tbl = new DataTable();
            FillTable(tbl, SQL, CanAdjustSQL);
            return tbl;
        }

        /// <summary>
        /// Encrypts with cEncrypt.DESAdaptiveEncryptString; DecryptPassword is the reverse step.
        /// </summary>
        public string EncryptPassword(string Password)
        {
            return cEncrypt.DESAdaptiveEncryptString(Password);
        }

        /// <summary>
        /// Reports failure instead of throwing: on any exception it returns false and leaves
        /// Decrypted as an empty string.
        /// </summary>
        public bool DecryptPassword(string EncPassword, out string Decrypted)
        {
            Decrypted = "";
            try
            {
                Decrypted = cEncrypt.DESAdaptiveDecryptString(EncPassword);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// After a fill on the admin connection, replaces the encrypted text in each column whose
        /// name starts with _xpasswd by its decrypted form. The early return checks three exact
        /// column names; the loop then handles every column with the _xpasswd prefix. Empty values,
        /// and values that fail to decrypt, are left unchanged. Assigning a decrypted value marks a
        /// previously unchanged row as Modified.
        /// </summary>
        protected void PostFillTable(DataTable tbl)
        {
            if (!m_useAdminCon)
                return;

            if (!tbl.Columns.Contains("_xpasswd") &&
                !tbl.Columns.Contains("_xpasswd1") &&
                !tbl.Columns.Contains("_xpasswd2"))
                return;

            foreach (DataRow row in tbl.Rows)
            {
                foreach (DataColumn col in tbl.Columns)
                {
                    if (!col.ColumnName.StartsWith("_xpasswd"))
                        continue;

                    string Encrypted_passwd =
                        cDBFuncs.ToString(row[col]);

                    if (Encrypted_passwd != "")
                    {
                        string Decrypted = "";
                        if (DecryptPassword(Encrypted_passwd, out Decrypted))
                            row[col] = Decrypted;
                    }
                }
            }
        }

        /// <summary>
        /// Non-positive ids and ids with no staff row both give the placeholder &lt;Unknown
        /// Staff&gt;. A null username comes back as an empty string, because DBNull.ToString
        /// returns "".
        /// </summary>
        public string GetStaffUserName(long staff_id)
        {
            if (staff_id <= 0)
                return "<Unknown Staff>";

            DataTable tbl = GetCannedTable(
                "select username from staff where id=" + staff_id.ToString());

            if (tbl.Rows.Count == 0)
                return "<Unknown Staff>";

            return tbl.Rows[0][0].ToString();
        }

        /// <summary>
        /// Null or DBNull gives an empty string rather than the placeholder, so a blank link shows
        /// as blank. Other values go through Convert.ToInt64, which throws for text that is not a
        /// number. GetItemCode and GetItemDesc follow the same pattern.
        /// </summary>
        public string GetStaffUserName(object staff_id)
        {
            if (staff_id is DBNull || staff_id == null)
                return "";

            return GetStaffUserName(Convert.ToInt64(staff_id));
        }

        public string GetItemCode(long item_id)
        {
            if (item_id <= 0)
                return "<Unknown Item>";

            DataTable tbl = GetCannedTable(
                "select itemcode from item where id=" + item_id.ToString());

            if (tbl.Rows.Count == 0)
                return "<Unknown Item>";

            return tbl.Rows[0][0].ToString();
        }

        public string GetItemCode(object item_id)
        {
            if (item_id is DBNull || item_id == null)
                return "";

            return GetItemCode(Convert.ToInt64(item_id));
        }

        /// <summary>
        /// Joins code and description with " - " unless the description is empty or equal to the
        /// code. Example: ("FEE1", "Consultation") gives "FEE1 - Consultation", while ("FEE1",
        /// "FEE1") gives "FEE1".
        /// </summary>
        public string GetItemDesc(string code, string desc)
        {
            if (code == desc || desc == "")
                return code;
            else
                return code + " - " + desc;
        }

        /// <summary>
        /// Looks up the code and description and formats them through the string overload. A null
        /// description becomes "" through ToString, so the code is shown alone.
        /// </summary>
        public string GetItemDesc(long item_id)
        {
            if (item_id <= 0)
                return "<Unknown Item>";

            DataTable tbl = GetCannedTable(
                "select itemcode, description from item where id=" + item_id.ToString());

            if (tbl.Rows.Count == 0)
                return "<Unknown Item>";

            return GetItemDesc(tbl.Rows[0][0].ToString(), tbl.Rows[0][1].ToString());
        }

        public string GetItemDesc(object item_id)
        {
            if (item_id is DBNull || item_id == null)
                return "";

            return GetItemDesc(Convert.ToInt64(item_id));
        }

        public DateTime GetLastUpdated(string tblname, object id)
        {
            return GetLastUpdated(tblname, cDBFuncs.ToLong(id));
        }

        /// <summary>
        /// tblname is inserted into the SQL exactly as passed, so it must name a table that has id
        /// and updatedon columns. A missing row returns 1900-01-01 as a marker value. A row whose
        /// updatedon is null makes Convert.ToDateTime throw, because DBNull cannot be converted to
        /// a date.
        /// </summary>
        public DateTime GetLastUpdated(string tblname, long id)
        {
            DataTable tbl = GetCannedTable(
                "select updatedon from " + tblname + " where id=" + id.ToString());

            if (tbl.Rows.Count == 0)
                return new DateTime(1900, 1, 1);

            return Convert.ToDateTime(tbl.Rows[0][0]);
        }

        /// <summary>
        /// Counts non-deleted patients; a null deleted column counts as not deleted.
        /// </summary>
        public int GetPatientCount()
        {
            return cDBFuncs.ToInt(GetQuickDBValue(
                "select count(id) from per where (ispatient=true) and (deleted=false or deleted is null);"));
        }

        /// <summary>
        /// How the overloads resolve: object forms return "" for null or DBNull, long forms return
        /// &lt;Unknown Person&gt; when no per row exists, and forms without a format argument use
        /// the NameFormat field.
        /// </summary>
        public string GetPerName(object per_id)
        {
            return GetPerName(per_id, NameFormat);
        }

        public string GetPerName(object per_id, cString.eNameFormat NameFormat)
        {
            if (per_id is DBNull || per_id == null)
                return "";
            return GetPerName(Convert.ToInt64(per_id), NameFormat);
        }

        public string GetPerName(long per_id)
        {
            return GetPerName(per_id, NameFormat);
        }

        /// <summary>
        /// Selects the per columns that cString.BuildName reads from the row and formats the first
        /// match.
        /// </summary>
        public string GetPerName(long per_id, cString.eNameFormat NameFormat)
        {
            DataTable tbl = GetCannedTable(
                "select title, firstname, middlename, lastname, knownas, code from per where id=" +
                per_id.ToString());

            if (tbl.Rows.Count == 0)
                return "<Unknown Person>";

            return cString.BuildName(tbl.Rows[0], NameFormat);
        }

        /// <summary>
        /// Builds the name with the NameFormat field and accumulates role flags into PerType by
        /// adding ePerType values. Contact and patient come from per, staff from the presence of a
        /// joined staff row, and practitioner from that row's flag. PerType stays 0 when the person
        /// is not found. If several staff rows point at the same person, only the first returned
        /// row is used.
        /// </summary>
        public string GetPerNameAndType(long per_id, out int PerType)
        {
            PerType = 0;

            DataTable tbl = GetCannedTable(
                "select title, firstname, middlename, lastname, per.knownas, code, iscontact, ispatient, " +
                "staff.id as staff_id, staff.ispractitioner from per left join staff on (per.id=staff.per_id) where per.id=" +
                per_id.ToString());

            if (tbl.Rows.Count == 0)
                return "<Unknown Person>";

            string Name = cString.BuildName(tbl.Rows[0], NameFormat);

            if (cDBFuncs.ToBool(tbl.Rows[0]["iscontact"]))
                PerType += (int)ePerType.Contact;

            if (cDBFuncs.ToBool(tbl.Rows[0]["ispatient"]))
                PerType += (int)ePerType.Patient;

            // staff_id is DBNull exactly when the left join found no staff row for this person.
            if (!(tbl.Rows[0]["staff_id"] is DBNull))
                PerType += (int)ePerType.Staff;

            if (cDBFuncs.ToBool(tbl.Rows[0]["ispractitioner"]))
                PerType += (int)ePerType.Practitioner;

            return Name;
        }

        public Dictionary<long, string> GetPerNames(List<long> per_ids, cString.eNameFormat NameFormat)
        {
            return GetPerNames(per_ids.ToArray(), NameFormat);
        }

        /// <summary>
        /// Fetches all requested people in one query and returns a name for every requested id; an
        /// id with no per row maps to "". The dictionary is filled with Add, so an id that appears
        /// twice in per_ids throws ArgumentException. An empty array returns before any SQL is
        /// built, which also keeps the "in ()" list from being empty.
        /// </summary>
        public Dictionary<long, string> GetPerNames(long[] per_ids, cString.eNameFormat NameFormat)
        {
            if (per_ids.Length == 0)
                return new Dictionary<long, string>();

            DataTable tbl = GetCannedTable(
                "select id, title, firstname, middlename, lastname, knownas, code from per where id in (" +
                cMisc.ListToString(per_ids, ',') + ")");

            Dictionary<long, string> d = new Dictionary<long,string>(per_ids.Length);

            foreach (long per_id in per_ids)
            {
                // Looks each id up in the already loaded table, so there is no extra database
                // round trip per id.
                DataRow[] Rows = tbl.Select("id=" + per_id.ToString());
                if (Rows.Length == 0)
                    d.Add(per_id, "");
                else
                    d.Add(per_id, cString.BuildName(Rows[0], NameFormat));
            }

            return d;
        }

        /// <summary>
        /// Same flag calculation as GetPerNameAndType, without building a name. Returns 0 when the
        /// person does not exist.
        /// </summary>
        public int GetPerType(long per_id)
        {
            DataTable tbl = GetCannedTable(
                "select iscontact, ispatient, staff.id as staff_id, staff.ispractitioner from per " +
                "left join staff on (per.id=staff.per_id) where per.id=" + per_id.ToString());

            if (tbl.Rows.Count == 0)
                return 0;

            int PerType = 0;

            if (cDBFuncs.ToBool(tbl.Rows[0]["iscontact"]))
                PerType += (int)ePerType.Contact;

            if (cDBFuncs.ToBool(tbl.Rows[0]["ispatient"]))
                PerType += (int)ePerType.Patient;

            if (!(tbl.Rows[0]["staff_id"] is DBNull))
                PerType += (int)ePerType.Staff;

            if (cDBFuncs.ToBool(tbl.Rows[0]["ispractitioner"]))
                PerType += (int)ePerType.Practitioner;

            return PerType;

        }

        /// <summary>
        /// Batch form of GetPerType. Unlike GetPerNames, ids that are not found are simply absent
        /// from the result. A person joined to two staff rows produces two rows, and Add then
        /// throws on the repeated id.
        /// </summary>
        public Dictionary<long, int> GetPerTypes(List<long> PerIDs)
        {
            Dictionary<long, int> retval = new Dictionary<long, int>();

            if (PerIDs.Count == 0)
                return retval;

            DataTable tbl = GetCannedTable(
                "select per.id, iscontact, ispatient, staff.id as staff_id, staff.ispractitioner from per " +
                "left join staff on (per.id=staff.per_id) where per.id in (" +
                cMisc.ListToString(PerIDs) + ")");

            foreach (DataRow row in tbl.Rows)
            {

                int PerType = 0;

                if (cDBFuncs.ToBool(row["iscontact"]))
                    PerType += (int)ePerType.Contact;

                if (cDBFuncs.ToBool(row["ispatient"]))
                    PerType += (int)ePerType.Patient;

                if (!(row["staff_id"] is DBNull))
                    PerType += (int)ePerType.Staff;

                if (cDBFuncs.ToBool(row["ispractitioner"]))
                    PerType += (int)ePerType.Practitioner;

                // Direct unboxing requires per.id to arrive as a long; any other boxed type throws
                // InvalidCastException.
                retval.Add((long)row["id"], PerType);
            }

            return retval;

        }

        /// <summary>
        /// Returns false, with Name left as &lt;Unknown Person&gt; and Email empty, when no person
        /// matches.
        /// </summary>
        public bool GetPerNameAndEmail(long per_id, cString.eNameFormat NameFormat,
            out string Name, out string Email)
        {
            Name = "<Unknown Person>";
            Email = "";

            DataTable tbl = GetCannedTable(
                "select title, firstname, middlename, lastname, knownas, code, email from per where id=" +
                per_id.ToString());

            if (tbl.Rows.Count == 0)
                return false;

            Name = cString.BuildName(tbl.Rows[0], NameFormat);
            Email = cDBFuncs.ToString(tbl.Rows[0]["email"]);
            return true;
        }

        /// <summary>
        /// For an unknown person GetQuickDBValue returns null, and that null is what reaches
        /// cDBFuncs.ToBool.
        /// </summary>
        public bool PerIsPatient(long per_id)
        {
            return GetQuickDBBool(
                "select ispatient from per where id=" + per_id.ToString());
        }

        /// <summary>
        /// Returns 0 when the person does not exist; otherwise the column converted by
        /// cDBFuncs.ToLong.
        /// </summary>
        public long GetPerPractitioner(long per_id)
        {
            DataTable tbl = GetCannedTable(
                "select practitioner_staff_id from per where id=" + per_id.ToString());

            if (tbl.Rows.Count == 0)
                return 0;

            return cDBFuncs.ToLong(tbl.Rows[0][0]);
        }

        /// <summary>
        /// Returns null both for an unknown person and for a person without a clinic; otherwise the
        /// stored id unboxed as a long.
        /// </summary>
        public long? GetPerClinic(long per_id)
        {
            DataTable tbl = GetCannedTable("select clinic_id from per where id=" + per_id.ToString());

            if (tbl.Rows.Count == 0)
                return null;

            if (tbl.Rows[0][0] is DBNull)
                return null;

            return (long)tbl.Rows[0][0];
        }

        public string GetPerAddress(long per_id)
        {
            return GetPerAddress(per_id, true, false);
        }

        /// <summary>
        /// Builds the person's address from the AddressFormat template, using the SQL expression
        /// from AdjustSQLManager.GetSQLAddress. The code treats &lt;br&gt; as the separator between
        /// address parts in the result and turns it into ", " or a newline. With IncludeName false,
        /// the [Name] token and the line break after it are removed from the template before the
        /// query is built.
        /// </summary>
        public string GetPerAddress(long per_id, bool IncludeName, bool SingleLine)
        {
            string s_address = AddressFormat;
            if (!IncludeName)
            {
                s_address = s_address.Replace("[Name]\r\n", "");
                s_address = s_address.Replace("[Name]", "");
                s_address = s_address.Trim(new char[] { ' ', '\r', '\n' });
            }

            string retval = GetQuickDBString(
                "select " + AdjustSQLManager.GetSQLAddress(s_address, "per", true)
                + " from per where id=" + per_id.ToString());

            // Remove blank lines
            while (retval.Contains("<br><br>"))
                retval = retval.Replace("<br><br>", "<br>");

            // The loop above repeats because a single Replace pass turns <br><br><br> into
            // <br><br>. Example: "12 High St<br><br><br>Springfield" needs two passes to become
            // "12 High St<br>Springfield".
            retval = retval.Replace("<br>",
                SingleLine ? ", " : Environment.NewLine);

            // Trims separators left at either end, for example when the first or last address part
            // was empty.
            retval = retval.Trim(new char[] { ' ', '\r', '\n', ',' });
            return retval;
        }

        /// <summary>
        /// Splits a phone field on "/", "," and ";" and cleans each piece with
        /// cString.StrStripNonNumeric. Only cleaned pieces longer than four characters are added to
        /// tels, so shorter fragments are dropped.
        /// </summary>
        private void ProcessTel(string value, List<string> tels)
        {
            string[] parts = value.Split(new char[] { '/', ',', ';' });
            foreach (string part in parts)
            {
                string tel = cString.StrStripNonNumeric(part, false);
                if (tel.Length > 4)
                    tels.Add(tel);
            }
        }

        /// <summary>
        /// Recomputes the row's xtels column from telephone, worktel (only if the row's table has
        /// that column) and mobile, in that order, joined with ";". It assigns only when the value
        /// differs, so an unchanged row is not marked Modified. GetPersFromTel matches against this
        /// ";"-separated form.
        /// </summary>
        public void CalcXTel(DataRow row)
        {
            List<string> tels = new List<string>();
            ProcessTel(cDBFuncs.ToString(row["telephone"]), tels);
            if (row.Table.Columns.Contains("worktel"))
                ProcessTel(cDBFuncs.ToString(row["worktel"]), tels);
            ProcessTel(cDBFuncs.ToString(row["mobile"]), tels);
            string value = cMisc.ListToString(tels, ';');
            if (cDBFuncs.ToString(row["xtels"]) != value)
                row["xtels"] = value;
        }

        public void CalcXTel(cPer per)
        {
            this.CalcXTel(per.Row);
        }

        public void CalcXTel(cAuxper auxper)
        {
            this.CalcXTel(auxper.Row);
        }

        public string GetCompanyAddress(long per_id)
        {
            return GetCompanyAddress(per_id, false);
        }

        /// <summary>
        /// Reuses the address template for a company. [Name] is removed and [Company] is renamed to
        /// [Name], so the company's name fills the slot a person's name would take. An empty
        /// AddressFormat falls back to cAdjustSQL.DEFAULT_ADDRESS_FORMAT. per_id is matched against
        /// company.id, and the result is tidied the same way as in GetPerAddress.
        /// </summary>
        public string GetCompanyAddress(long per_id, bool SingleLine)
        {
            string s_address = AddressFormat == "" ? cAdjustSQL.DEFAULT_ADDRESS_FORMAT : AddressFormat;
            s_address = s_address.Replace("[Name]\r\n", "");
            s_address = s_address.Replace("[Name]", "");
            s_address = s_address.Replace("[Company]", "[Name]");
            s_address = s_address.Trim(new char[] { ' ', '\r', '\n' });

            string retval = GetQuickDBString(
                "select " + AdjustSQLManager.GetSQLAddress(s_address, "company", false)
                + " from company where id=" + per_id.ToString());

            // Remove blank lines
            while (retval.Contains("<br><br>"))
                retval = retval.Replace("<br><br>", "<br>");

            retval = retval.Replace("<br>",
                SingleLine ? ", " : Environment.NewLine);

            retval = retval.Trim(new char[] { ' ', '\r', '\n', ',' });
            return retval;
        }

        /// <summary>
        /// Proposes the next patient code as one more than the highest existing code, within one
        /// clinic when clinic_id is given, but never below FirstPatCode. Example: FirstPatCode 1000
        /// with a highest code of 1042 gives 1043; with a highest code of 15 it gives 1000. Nothing
        /// is reserved, so two callers can receive the same number; ValidatePatientCode checks a
        /// code against the stored ones.
        /// </summary>
        public int GetNextPatientCode(
            long? clinic_id,
            int FirstPatCode)
        {
            string SQL;
            if (clinic_id != null)
                SQL = "select max(code) from per where clinic_id=" + clinic_id.ToString();
            else
                SQL = "select max(code) from per";
            DataTable tbl = GetCannedTable(SQL);
            int MaxPatNum = FirstPatCode;
            // An aggregate without group by returns one row even when no person matches, so this
            // test passes and the max column can then be null.
            if (tbl.Rows.Count > 0)
                MaxPatNum = Math.Max(
                    MaxPatNum,
                    cDBFuncs.ToInt(tbl.Rows[0][0]) + 1);
            return MaxPatNum;
        }

        /// <summary>
        /// Accepts a code when no person holds it, or when exactly one person holds it and that
        /// person is ignore_per_id. Example: editing person 77, who already holds code 500, returns
        /// true; a new record passed with ignore_per_id 0 gets false for the same code. Two or more
        /// holders always fail.
        /// </summary>
        public bool ValidatePatientCode(
            int code,
            long? clinic_id,
            long ignore_per_id)
        {
            string SQL;
            if (clinic_id != null)
                SQL = "select id from per where (clinic_id=" + clinic_id.ToString() + ")" +
                " and (code=" + code.ToString() + ")";
            else
                SQL = "select id from per where (code=" + code.ToString() + ")";

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count == 0)
                return true; // Patient code is unique

            if (tbl.Rows.Count > 1)
                return false; // Duplicate patient code

            // Check that the ID is the same as what we're editing
            return (cDBFuncs.ToLong(tbl.Rows[0][0]) == ignore_per_id);
        }
        #endregion

        #region 'Person

        /// <summary>
        /// Total invoiced minus the allocations linked to an invoice; both sums use coalesce, so an
        /// empty set counts as 0. Example: invoices totalling 300 with 120 allocated gives 180. A
        /// negative id returns 0 without a query. GetMultiQuery results are read by position, in
        /// the same order as the SQL array.
        /// </summary>
        public decimal GetPerInvOutstanding(long per_id)
        {
            if (per_id < 0)
                return 0;

            object[] OutST = GetMultiQuery(new string[] {
                "select coalesce(sum(inv.total),0) from inv where per_id=" + per_id.ToString(),
                "select coalesce(sum(alloc.amount),0) from alloc where (per_id=" + per_id.ToString() + ") and (inv_id is not null)" });

            decimal DiscSaleValue = cDBFuncs.ToDecimal(OutST[0]);
            decimal AmtAllocated = cDBFuncs.ToDecimal(OutST[1]);

            return DiscSaleValue - AmtAllocated;
        }

        /// <summary>
        /// Net balance: payments plus credits, minus invoices and refunds. Example: payments 200,
        /// credits 50, invoices 300 and refunds 0 give -50, meaning 50 is owed.
        /// </summary>
        public decimal GetPerAccBalance(long per_id)
        {
            if (per_id < 0)
                return 0;

            object[] Summary = GetMultiQuery(new string[] {
                "select coalesce(sum(pay.amount),0) from pay where per_id=" + per_id.ToString(),
                "select coalesce(sum(credit.total),0) from credit where per_id=" + per_id.ToString(),
                "select coalesce(sum(inv.total),0) from inv where per_id=" + per_id.ToString(),
                "select coalesce(sum(refund.amount),0) from refund where per_id=" + per_id.ToString() });

            decimal TotalPayments = cDBFuncs.ToDecimal(Summary[0]);
            decimal TotalCredits = cDBFuncs.ToDecimal(Summary[1]);

            decimal TotalInvoices = cDBFuncs.ToDecimal(Summary[2]);
            decimal TotalRefunds = cDBFuncs.ToDecimal(Summary[3]);

            return TotalPayments + TotalCredits - TotalInvoices - TotalRefunds;
        }

        /// <summary>
        /// Money not yet allocated: payments plus credits, minus allocations drawn from a payment
        /// or a credit. Allocation rows that record refunds also carry a pay_id or credit_id (as
        /// GetPayAmtRefunded queries them), so refunded amounts count as allocated here.
        /// </summary>
        public decimal GetPerUnallocatedFunds(long per_id)
        {
            if (per_id < 0)
                return 0;

            object[] Summary = GetMultiQuery(new string[] {
                "select coalesce(sum(pay.amount),0) from pay where per_id=" + per_id.ToString(),
                "select coalesce(sum(credit.total),0) from credit where per_id=" + per_id.ToString(),
                "select coalesce(sum(alloc.amount),0) from alloc where (per_id=" + per_id.ToString() + ") and (pay_id is not null or credit_id is not null)" });

            decimal TotalPayments = cDBFuncs.ToDecimal(Summary[0]);
            decimal TotalCredits = cDBFuncs.ToDecimal(Summary[1]);
            decimal TotalAllocated = cDBFuncs.ToDecimal(Summary[2]);

            return TotalPayments + TotalCredits - TotalAllocated;
        }

        /// <summary>
        /// The payment-only part of GetPerUnallocatedFunds; GetPerUnallocatedCredit below is the
        /// credit-only part.
        /// </summary>
        public decimal GetPerUnallocatedPay(long per_id)
        {
            if (per_id < 0)
                return 0;

            object[] Summary = GetMultiQuery(new string[] {
                "select coalesce(sum(pay.amount),0) from pay where per_id=" + per_id.ToString(),
                "select coalesce(sum(alloc.amount),0) from alloc where (per_id=" + per_id.ToString() + ") and (pay_id is not null)" });

            decimal TotalPayments = cDBFuncs.ToDecimal(Summary[0]);
            decimal TotalAllocated = cDBFuncs.ToDecimal(Summary[1]);

            return TotalPayments - TotalAllocated;
        }

        public decimal GetPerUnallocatedCredit(long per_id)
        {
            if (per_id < 0)
                return 0;

            object[] Summary = GetMultiQuery(new string[] {
                "select coalesce(sum(credit.total),0) from credit where per_id=" + per_id.ToString(),
                "select coalesce(sum(alloc.amount),0) from alloc where (per_id=" + per_id.ToString() + ") and (credit_id is not null)" });

            decimal TotalCredits = cDBFuncs.ToDecimal(Summary[0]);
            decimal TotalAllocated = cDBFuncs.ToDecimal(Summary[1]);

            return TotalCredits - TotalAllocated;
        }

        /// <summary>
        /// Returns the person's insurance and invoice-recipient links and the primary person of
        /// their company, each converted with cDBFuncs.ToLong. All three stay 0 for a negative id
        /// or an unknown person. The left join keeps the person's row when there is no linked
        /// company.
        /// </summary>
        public void GetAltInvRecipients(long per_id, out long insurance_per_id,
            out long invrecip_per_id, out long company_primary_per_id)
        {
            insurance_per_id = 0;
            invrecip_per_id = 0;
            company_primary_per_id = 0;

            if (per_id < 0)
                return;

            DataTable tbl = GetCannedTable("select insurance_per_id, invrecip_per_id, company.primary_per_id " +
                "from per left join company on (per.company_id=company.id) " +
                "where per.id=" + per_id.ToString());

            if (tbl.Rows.Count == 0)
                return;

            insurance_per_id = cDBFuncs.ToLong(tbl.Rows[0][0]);
            invrecip_per_id = cDBFuncs.ToLong(tbl.Rows[0][1]);
            company_primary_per_id = cDBFuncs.ToLong(tbl.Rows[0][2]);

            return;
        }

        /// <summary>
        /// This routine gets a list of strings of the form "field_xyz_per_id=ddd"
        /// where there is a link to the supplied per_id. The intended use is
        /// to remove links via the UI
        /// </summary>
        public List<string> GetPerLinkedPers(long per_id)
        {
            // Reads through the static DB instance, the cDB built most recently. An unknown id
            // gives a null row, which the list overload turns into an empty result.
            DataRow per_row = DB.GetDataRow(
                "select * from per where id=" + per_id);
            return GetPerLinkedPers(new DataRow[] { per_row });
        }

        /// <summary>
        /// This routine gets a list of strings of the form "field_xyz_per_id=ddd"
        /// where there is a link to the supplied per_id. The intended use is
        /// to remove links via the UI
        /// </summary>
        public List<string> GetPerLinkedPers(DataRow[] Rows)
        {
            // Copies the array into a new list, so the rows the list overload appends never touch
            // the caller's array.
            return GetPerLinkedPers(new List<DataRow>(Rows));
        }

        /// <summary>
        /// This routine gets a list of strings of the form "field_xyz_per_id=ddd"
        /// where there is a link to the supplied per_id. The intended use is
        /// to remove links via the UI
        /// </summary>
        public List<string> GetPerLinkedPers(List<DataRow> Rows)
        {
            List<string> array = new List<string>();
            // An empty list, or a null first row, means there is nothing to inspect.
            if (Rows.Count == 0 || Rows[0] == null)
                return array;

            DataRow master_row = Rows[0];

            // When only the per row is supplied, the patient custom row is loaded here; it is null
            // unless the per row's ispatient flag is set. The appends extend the caller's own
            // list, so a per row passed this way must carry id, ispatient and iscontact columns. A
            // list that already holds three or more rows is used as given, and only its first
            // three entries are inspected.
            if (Rows.Count == 1)
            {
                DataRow cp_row = null;
                if (cDBFuncs.ToBool(master_row["ispatient"]))
                    cp_row = DB.GetDataRow(
                    "select * from custom_patient_fields where per_id=" +
                    master_row["id"].ToString());
                Rows.Add(cp_row);
            }
            // Runs after the block above, and also when the caller supplied both the per row and
            // the patient row, in which case only the contact row is fetched; that row is null
            // unless iscontact is set.
            if (Rows.Count == 2)
            {
                DataRow cc_row = null;
                if (cDBFuncs.ToBool(master_row["iscontact"]))
                    cc_row = DB.GetDataRow(
                    "select * from custom_contact_fields where per_id=" +
                    master_row["id"].ToString());
                Rows.Add(cc_row);
            }

            // The index decides which table's schema is read: 0 is per, 1 is custom_patient_fields
            // and 2 is custom_contact_fields. Null slots are skipped.
            for (int row_idx = 0; row_idx <= 2; row_idx++)
            {
                if (Rows[row_idx] != null)
                {
                    string table_name = "";
                    switch (row_idx)
                    {
                        case 0: table_name = "per"; break;
                        case 1: table_name = "custom_patient_fields"; break;
                        case 2: table_name = "custom_contact_fields"; break;
                    }
                    DataTable schemas = GetTableSchema(table_name);
                    foreach (DataRow schema in schemas.Rows)
                    {
                        string name = schema["name"].ToString();
                        // Picks bigint columns whose names end in per_id and are longer than six
                        // characters. That excludes the bare per_id column, which in the custom
                        // tables is the link the rows were loaded by. Example: referrer_per_id
                        // holding 123 adds "referrer_per_id=123"; non-positive values are skipped
                        // by the > 0 test.
                        if (schema["type"].ToString() == "System.Int64" && name.Length > 6)
                        {
                            string substr = name.Substring(name.Length - 6);
                            if (substr == "per_id")
                            {
                                long link_id = cDBFuncs.ToLong(Rows[row_idx][name]);
                                if (link_id > 0)
                                {
                                    array.Add(name + "=" + link_id);
                                }
                            }
                        }
                    }
                }
            }
            return array;
        }
        #endregion

        #region 'Per Appointment

        /// <summary>
        /// This function gets the appointment start time for the patient's
        /// most recent appointment prior to today. If no such appointment
        /// exists, returns null.
        /// </summary>
        public DateTime? GetPerLastAppStart(long per_id)
        {
            if (per_id < 0)
                return null;

            // The cutoff is the current time rather than midnight, so an appointment earlier today
            // also counts as the last one. An appointment with no status row passes the cancelled
            // test, because the left join yields null there. Only column 0 is read from the
            // result.
            string SQL =
                "select start, per_id,\r\n" +
                "                     appstatus.name as status\r\n" +
                "                     from app\r\n" +
                "                     left join appstatus on (app.appstatus_id=appstatus.id)\r\n" +
                "                     where (per_id=" + per_id + ") and (start < " + cDBFuncs.GetSQLTimeStamp(DateTime.Now) + ") and (appstatus.cancelled is null or appstatus.cancelled=false)\r\n" +
                "                     order by start desc\r\n" +
                "                     top 1";

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count > 0)
            {
                return cDBFuncs.ToDateTime(tbl.Rows[0][0]);
            }
            else
                return null;
        }

        /// <summary>
        /// Same query as GetPerLastAppStart but returns app.id, or 0 when there is no such
        /// appointment or the id is negative.
        /// </summary>
        public long GetPerLastAppID(long per_id)
        {
            if (per_id < 0)
                return 0;

            string SQL =
                "select app.id, start, per_id,\r\n" +
                "                     appstatus.name as status\r\n" +
                "                     from app\r\n" +
                "                     left join appstatus on (app.appstatus_id=appstatus.id)\r\n" +
                "                     where (per_id=" + per_id + ") and (start < " + cDBFuncs.GetSQLTimeStamp(DateTime.Now) + ") and (appstatus.cancelled is null or appstatus.cancelled=false)\r\n" +
                "                     order by start desc\r\n" +
                "                     top 1";

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count > 0)
            {
                return cDBFuncs.ToLong(tbl.Rows[0][0]);
            }
            return 0;
        }
        /// <summary>
        /// This function gets the appointment start time for the patient's
        /// most recent *cancelled* appointment prior to today. If no such appointment
        /// exists, returns null.
        /// </summary>
        public DateTime? GetPerLastCancelledAppStart(long per_id)
        {
            if (per_id < 0)
                return null;

            // Only statuses explicitly flagged cancelled qualify here, so an appointment without a
            // status never counts as cancelled. GetPerLastCancelledAppID uses the same filter.
            string SQL =
                "select start, per_id,\r\n" +
                "                     appstatus.name as status\r\n" +
                "                     from app\r\n" +
                "                     left join appstatus on (app.appstatus_id=appstatus.id)\r\n" +
                "                     where (per_id=" + per_id + ") and (start < " + cDBFuncs.GetSQLTimeStamp(DateTime.Now) + ") and (appstatus.cancelled=true)\r\n" +
                "                     order by start desc\r\n" +
                "                     top 1";

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count > 0)
            {
                return cDBFuncs.ToDateTime(tbl.Rows[0][0]);
            }
            else
                return null;
        }

        public long GetPerLastCancelledAppID(long per_id)
        {
            if (per_id < 0)
                return 0;

            string SQL =
                "select app.id, start, per_id,\r\n" +
                "                     appstatus.name as status\r\n" +
                "                     from app\r\n" +
                "                     left join appstatus on (app.appstatus_id=appstatus.id)\r\n" +
                "                     where (per_id=" + per_id + ") and (start < " + cDBFuncs.GetSQLTimeStamp(DateTime.Now) + ") and (appstatus.cancelled=true)\r\n" +
                "                     order by start desc\r\n" +
                "                     top 1";

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count > 0)
            {
                return cDBFuncs.ToLong(tbl.Rows[0][0]);
            }
            return 0;
        }

        public int GetPerAppCount(long per_id)
        {
            if (per_id < 0)
                return 0;

            // Counts every non-cancelled appointment, past and future. count without group by
            // always returns one row.
            string SQL =
                "select count(app.id) as appcount\r\n" +
                "                    from app\r\n" +
                "                    left join appstatus on (appstatus.id=app.appstatus_id)\r\n" +
                "                    where (app.per_id=" + per_id + ") and (appstatus.cancelled is null or appstatus.cancelled=false)";

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count > 0)
            {
                return cDBFuncs.ToInt(tbl.Rows[0][0]);
            }
            return 0;
        }

        public int GetPerFlagCount(long per_id)
        {
            int Alerts;
            return GetPerFlagCount(per_id, out Alerts);
        }

        /// <summary>
        /// Returns how many flags are linked to the person, and reports through Alerts how many of
        /// them have alert set; both are 0 when none are linked. Each matching link row counts, so
        /// a flag linked twice to the same person is counted twice.
        /// </summary>
        public int GetPerFlagCount(long per_id, out int Alerts)
        {
            Alerts = 0;
            if (per_id < 0)
                return 0;

            string SQL =
                "select flag.id, alert from flag inner join link on (flag.id=link.flag_id) where link.ref_per_id=" + per_id;

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count == 0)
                return 0;

            DataRow[] Rows = tbl.Select("alert=true");
            Alerts = Rows.Length;

            return tbl.Rows.Count;
        }

        public int GetPerCancelledAppCount(long per_id)
        {
            if (per_id < 0)
                return 0;

            string SQL =
                    "select count(app.id) as appcount\r\n" +
                    "                    from app\r\n" +
                    "                    left join appstatus on (appstatus.id=app.appstatus_id)\r\n" +
                    "                    where (app.per_id=" + per_id + ") and (appstatus.cancelled=true)";

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count > 0)
            {
                return cDBFuncs.ToInt(tbl.Rows[0][0]);
            }
            return 0;
        }

        public long GetPerNextAppID(long per_id)
        {
            if (per_id < 0)
                return 0;

            // Earliest non-cancelled appointment starting now or later, including one starting at
            // this instant. GetPerNextAppStart uses the same filter and ordering.
            string SQL =
                    "select app.id, start, per_id,\r\n" +
                    "                     appstatus.name as status\r\n" +
                    "                     from app\r\n" +
                    "                     left join appstatus on (app.appstatus_id=appstatus.id)\r\n" +
                    "                     where (per_id=" + per_id + ") and (start >= " + cDBFuncs.GetSQLTimeStamp(DateTime.Now) + ") and (appstatus.cancelled is null or appstatus.cancelled=false)\r\n" +
                    "                     order by start\r\n" +
                    "                     top 1";

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count > 0)
            {
                return cDBFuncs.ToLong(tbl.Rows[0][0]);
            }
            return 0;
        }

        public DateTime? GetPerNextAppStart(long per_id)
        {
            if (per_id < 0)
                return null;

            string SQL =
                    "select start, per_id,\r\n" +
                    "                     appstatus.name as status\r\n" +
                    "                     from app\r\n" +
                    "                     left join appstatus on (app.appstatus_id=appstatus.id)\r\n" +
                    "                     where (per_id=" + per_id + ") and (start >= " + cDBFuncs.GetSQLTimeStamp(DateTime.Now) + ") and (appstatus.cancelled is null or appstatus.cancelled=false)\r\n" +
                    "                     order by start\r\n" +
                    "                     top 1";

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count > 0)
            {
                return cDBFuncs.ToDateTime(tbl.Rows[0][0]);
            }
            else
                return null;
        }
        #endregion

        #region 'Invoice

        /// <summary>
        /// Same scheme as GetNextPatientCode, applied to invoice numbers: the greater of
        /// FirstFinanceNum and the highest number plus one.
        /// </summary>
        public int GetNextInvoiceNum(
            long? clinic_id,
            int FirstFinanceNum)
        {
            string SQL;
            if (clinic_id != null)
                SQL = "select max(invoicenum) from inv where clinic_id=" + clinic_id.ToString();
            else
                SQL = "select max(invoicenum) from inv";
            DataTable tbl = GetCannedTable(SQL);
            int MaxInvNum = FirstFinanceNum;
            if (tbl.Rows.Count > 0)
                MaxInvNum = Math.Max(
                    MaxInvNum,
                    cDBFuncs.ToInt(tbl.Rows[0][0]) + 1);
            return MaxInvNum;
        }

        /// <summary>
        /// Same acceptance rule as ValidatePatientCode: unused, or held only by ignore_inv_id.
        /// </summary>
        public bool ValidateInvoiceNum(
            int invnum,
            long? clinic_id,
            long ignore_inv_id)
        {
            string SQL;
            if (clinic_id != null)
                SQL = "select id from inv where (clinic_id=" + clinic_id.ToString() + ")" +
                " and (invoicenum=" + invnum.ToString() + ")";
            else
                SQL = "select id from inv where (invoicenum=" + invnum.ToString() + ")";

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count == 0)
                return true; // Invoice number is unique

            if (tbl.Rows.Count > 1)
                return false; // Duplicate invoice

            // Check that the ID is the same as what we're editing
            return (cDBFuncs.ToLong(tbl.Rows[0][0]) == ignore_inv_id);
        }

        /// <summary>
        /// Sums every allocation against the invoice, whatever its source. The group by returns no
        /// row when there are none, which gives 0.
        /// </summary>
        public decimal GetInvAmtAllocated(long inv_id)
        {
            if (inv_id < 0)
                return 0;

            DataTable inv = GetCannedTable(
                "select inv_id, sum(amount) as amt from alloc where inv_id=" + inv_id.ToString() +
                " group by inv_id");

            if (inv.Rows.Count == 0)
                return 0;

            return cDBFuncs.ToDecimal(inv.Rows[0][1]);
        }

        /// <summary>
        /// Invoice total minus the amount from view_invamtalloc. An invoice with no matching view
        /// row produces no rows and therefore 0, the same result as a fully paid invoice.
        /// </summary>
        public decimal GetInvAmtOutstanding(long inv_id)
        {
            if (inv_id < 0)
                return 0;

            DataTable tbl = GetCannedTable(
                "select inv.id, (inv.total - view_invamtalloc.amtalloc) as outstanding " +
                "from inv inner join view_invamtalloc on (inv.id=view_invamtalloc.inv_id) " +
                "where inv.id=" + inv_id.ToString());

            if (tbl.Rows.Count == 0)
                return 0;

            return cDBFuncs.ToDecimal(tbl.Rows[0][1]);
        }

        public double GetPerDiscount(long per_id)
        {
            return
                cDBFuncs.ToDouble(GetQuickDBValue(
                "select discpercent from per where id=" + per_id.ToString()));
        }

        /// <summary>
        /// Staff_ID is -1 and InsuranceRef is empty when the person does not exist; otherwise both
        /// come from the row through the cDBFuncs conversions.
        /// </summary>
        public void GetInvPatientInfo(long per_id, out long Staff_ID,
            out string InsuranceRef)
        {
            Staff_ID = -1;
            InsuranceRef = "";
            DataTable tbl = GetCannedTable(
                "select practitioner_staff_id, insuranceref from per where id=" +
                per_id.ToString());

            if (tbl.Rows.Count == 0)
                return;

            Staff_ID = cDBFuncs.ToLong(tbl.Rows[0][0]);
            InsuranceRef = cDBFuncs.ToString(tbl.Rows[0][1]);
        }

        /// <summary>
        /// Only an id of exactly 0 is answered without a query. Otherwise the result is null for a
        /// missing invoice or a null staff_id.
        /// </summary>
        public long? GetInvStaff(long inv_id)
        {
            if (inv_id == 0)
                return null;

            DataTable tbl = GetCannedTable(
                "select staff_id from inv where id=" + inv_id.ToString());

            if (tbl.Rows.Count == 0)
                return null;

            if (tbl.Rows[0][0] is DBNull)
                return null;

            return (long)tbl.Rows[0][0];
        }

        public DataTable GetInvPayments(long inv_id)
        {
            return GetInvPayments("alloc.inv_id=" + inv_id.ToString());
        }

        /// <summary>
        /// Lists payments allocated under an allocation filter. wheresql is inserted inside
        /// parentheses and may refer to alloc, pay, per and paymethod. The columns are id,
        /// datetime, description (for example "Payment #42"), appliedamt, fullamt, paymentmethod
        /// and a name column built by GetSQLFullname from NameFormat. GetInvCredits returns the
        /// same columns, with "Credit Note" as the method.
        /// </summary>
        public DataTable GetInvPayments(string wheresql)
        {
            return GetCannedTable("select alloc.pay_id as id, pay.datetime, ('Payment #' || cast(pay.paynum as varchar(15))) as description, " +
                "alloc.amount as appliedamt, pay.amount as fullamt, paymethod.name as paymentmethod, " +
                AdjustSQLManager.GetSQLFullname(NameFormat, "per", "recipient") + " " +
                "from alloc inner join pay on (alloc.pay_id=pay.id) " +
                "inner join per on (alloc.per_id=per.id) " +
                "left join paymethod on (pay.paymethod_id=paymethod.id) where (" + wheresql + ")");
        }

        public DataTable GetInvCredits(long inv_id)
        {
            return GetInvCredits("alloc.inv_id=" + inv_id.ToString());
        }

        public DataTable GetInvCredits(string wheresql)
        {
            return GetCannedTable("select alloc.credit_id as id, credit.datetime, ('Credit #' || cast(credit.creditnum as varchar(15))) as description, " +
                "alloc.amount as appliedamt, credit.total as fullamt, 'Credit Note' as paymentmethod, " +
                AdjustSQLManager.GetSQLFullname(NameFormat, "per", "recipient") + " " +
                "from alloc inner join credit on (alloc.credit_id=credit.id) " +
                "inner join per on (alloc.per_id=per.id) where (" + wheresql + ")");
        }

        /// <summary>
        /// Attempts to distribute the payment specified to outstanding
        /// invoices for the given patient. The amount allocated is limited by 
        /// The amount provided.
        /// </summary>
        /// <returns>The full amount allocated.</returns>
        public decimal DistributePayToOutstandingInv(long pay_id, long per_id,
            decimal pay_amt_left)
        {
            if (pay_amt_left <= 0)
                return 0;

            // Selects the person's invoices still short of their total, oldest first, so the
            // payment settles the earliest debts first. Each pass allocates the smaller of the
            // invoice's remaining balance and what is left of the payment. Example: 150 against
            // invoices owing 100 and 80 gives allocations of 100 and 50 and returns 150.
            // pay_amt_left is used as given and is not checked against the payment's own
            // unallocated amount.
            DataTable invtbl = GetCannedTable("select inv.id, inv.total, sum(alloc.amount) as alloc from inv " +
                "left join alloc on (alloc.inv_id=inv.id) where (inv.per_id=" + per_id.ToString() + ") group by " +
                "inv.id, inv.total having (coalesce(sum(alloc.amount), 0) < inv.total) order by inv.datetime");

            if (invtbl.Rows.Count == 0)
                return 0;

            string SQL = "";
            decimal amt_alloc = 0;

            foreach (DataRow row in invtbl.Rows)
            {
                // Stops once the payment is used up; the Min above can bring the remainder to
                // exactly 0.
                if (pay_amt_left == 0)
                    break;

                decimal alloc =
                    Math.Min((decimal)row["total"] - cDBFuncs.ToDecimal(row["alloc"]),
                    pay_amt_left);

                // alloc will never be 0, because of our select statement above:
                // "... having (coalesce(sum(alloc.amount), 0) < inv.total)"

                SQL += "insert into alloc (id, pay_id, inv_id, per_id, allocdatetime, amount) values (";
                // Each allocation row gets its own newly generated id.
                SQL += GenerateID().ToString() + ",";
                SQL += pay_id.ToString() + ",";
                SQL += row[0].ToString() + ",";
                SQL += per_id.ToString() + ",";
                SQL += cDBFuncs.GetSQLTimeStamp(DateTime.Now) + ",";
                SQL += cDBFuncs.GetSQLDecimal(alloc) + ");";
                pay_amt_left -= alloc;
                amt_alloc += alloc;
            }

            // All inserts run in one ExecSQL call. The loop always produces at least one insert,
            // because it only starts with a positive amount and at least one invoice row.
            ExecSQL(SQL);

            return amt_alloc;
        }

        /// <summary>
        /// Attempts to allocate unallocated payments from the patient to the invoice
        /// specified.
        /// </summary>
        /// <returns>The full amount allocated.</returns>
        public decimal DistributeUnallocPayToInv(long inv_id, long per_id,
            decimal inv_amt_outstanding)
        {
            if (inv_amt_outstanding <= 0)
                return 0;

            // A payment with no allocations has a null sum, hence the explicit "is null" test
            // alongside the comparison. Payments are used oldest first. Example: an invoice owing
            // 200, with unallocated payments of 50 and 300, gives allocations of 50 and 150 and
            // returns 200. As above, all inserts run in one ExecSQL call after the loop.
            DataTable paytbl = GetCannedTable("select pay.id, pay.datetime, pay.amount, sum(alloc.amount) as allocated " +
                "from pay " +
                "left join alloc on (alloc.pay_id=pay.id) " +
                "where pay.per_id=" + per_id.ToString() + " " +
                "group by pay.id, pay.datetime, pay.amount having (sum(alloc.amount) < pay.amount) or (sum(alloc.amount) is null) " +
                "order by pay.datetime");

            if (paytbl.Rows.Count == 0)
                return 0;

            string SQL = "";
            decimal amt_alloc = 0;

            foreach (DataRow row in paytbl.Rows)
            {
                if (inv_amt_outstanding == 0)
                    break;

                decimal alloc =
                    Math.Min((decimal)row["amount"] - cDBFuncs.ToDecimal(row["allocated"]),
                    inv_amt_outstanding);

                // alloc will never be 0, because of our select statement above:
                // "... having (sum(alloc.amount) < pay.amount) or (sum(alloc.amount) is null)"

                SQL += "insert into alloc (id, pay_id, inv_id, per_id, allocdatetime, amount) values (";
                SQL += GenerateID().ToString() + ",";
                SQL += row[0].ToString() + ",";
                SQL += inv_id.ToString() + ",";
                SQL += per_id.ToString() + ",";
                SQL += cDBFuncs.GetSQLTimeStamp(DateTime.Now) + ",";
                SQL += cDBFuncs.GetSQLDecimal(alloc) + ");";
                inv_amt_outstanding -= alloc;
                amt_alloc += alloc;
            }

            ExecSQL(SQL);

            return amt_alloc;
        }

        /// <summary>
        /// Attempts to allocate unallocated credits from the patient to the invoice
        /// specified.
        /// </summary>
        /// <returns>The full amount allocated.</returns>
        public decimal DistributeUnallocCreditToInv(long inv_id, long per_id,
            decimal inv_amt_outstanding)
        {
            if (inv_amt_outstanding <= 0)
                return 0;

            // Same procedure with credit notes, oldest first; each allocation row records
            // credit_id where the payment version records pay_id.
            DataTable csrtbl = GetCannedTable("select credit.id, credit.datetime, credit.total, sum(alloc.amount) as allocated " +
                "from credit " +
                "left join alloc on (alloc.credit_id=credit.id) " +
                "where credit.per_id=" + per_id.ToString() + " " +
                "group by credit.id, credit.datetime, credit.total having (sum(alloc.amount) < credit.total) or (sum(alloc.amount) is null) " +
                "order by credit.datetime");

            if (csrtbl.Rows.Count == 0)
                return 0;

            string SQL = "";
            decimal amt_alloc = 0;

            foreach (DataRow row in csrtbl.Rows)
            {
                if (inv_amt_outstanding == 0)
                    break;

                decimal alloc =
                    Math.Min((decimal)row["total"] - cDBFuncs.ToDecimal(row["allocated"]),
                    inv_amt_outstanding);

                // alloc will never be 0, because of our select statement above:
                // "... having (sum(alloc.amount) < credit.total) or (sum(alloc.amount) is null)"

                SQL += "insert into alloc (id, credit_id, inv_id, per_id, allocdatetime, amount) values (";
                SQL += GenerateID().ToString() + ",";
                SQL += row[0].ToString() + ",";
                SQL += inv_id.ToString() + ",";
                SQL += per_id.ToString() + ",";
                SQL += cDBFuncs.GetSQLTimeStamp(DateTime.Now) + ",";
                SQL += cDBFuncs.GetSQLDecimal(alloc) + ");";
                inv_amt_outstanding -= alloc;
                amt_alloc += alloc;
            }

            ExecSQL(SQL);

            return amt_alloc;
        }

        /// <summary>
        /// Finds the item coded -SPLIT-, or creates it with that text as both code and description,
        /// and returns its id. A lookup result of 0 or less counts as missing.
        /// </summary>
        public long Get_SPLIT_Item()
        {
            long item_id = GetQuickDBLongValue(
                "select id from item where itemcode='-SPLIT-'");
            if (item_id > 0)
                return item_id;

            cItem newitem = new cItem();
            newitem.id = GenerateID();
            newitem.itemcode = newitem.description = "-SPLIT-";
            newitem.Save();

            return newitem.id;
        }

        #endregion

        #region 'Credit

        /// <summary>
        /// Same numbering scheme as GetNextInvoiceNum, applied to credit notes; ValidateCreditNum
        /// uses the same acceptance rule as ValidateInvoiceNum.
        /// </summary>
        public int GetNextCreditNum(
            long? clinic_id,
            int FirstFinanceNum)
        {
            string SQL;
            if (clinic_id != null)
                SQL = "select max(creditnum) from credit where clinic_id=" + clinic_id.ToString();
            else
                SQL = "select max(creditnum) from credit";
            DataTable tbl = GetCannedTable(SQL);
            int MaxInvNum = FirstFinanceNum;
            if (tbl.Rows.Count > 0)
                MaxInvNum = Math.Max(
                    MaxInvNum,
                    cDBFuncs.ToInt(tbl.Rows[0][0]) + 1);
            return MaxInvNum;
        }

        public bool ValidateCreditNum(
            int creditnum,
            long? clinic_id,
            long ignore_credit_id)
        {
            string SQL;
            if (clinic_id != null)
                SQL = "select id from credit where (clinic_id=" + clinic_id.ToString() + ")" +
                " and (creditnum=" + creditnum.ToString() + ")";
            else
                SQL = "select id from credit where (creditnum=" + creditnum.ToString() + ")";

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count == 0)
                return true; // Credit number is unique

            if (tbl.Rows.Count > 1)
                return false; // Duplicate credit

            // Check that the ID is the same as what we're editing
            return (cDBFuncs.ToLong(tbl.Rows[0][0]) == ignore_credit_id);
        }

        /// <summary>
        /// Sums this credit's allocations that record a refund. An aggregate without group by
        /// returns one row, holding null when nothing matches, and cDBFuncs.ToDecimal converts that
        /// value. The two methods below follow the same pattern for invoice allocations and for all
        /// allocations.
        /// </summary>
        public decimal GetCreditAmtRefunded(long credit_id)
        {
            if (credit_id < 0)
                return 0;

            DataTable tbl = GetCannedTable(
                "select sum(amount) from alloc where credit_id=" + credit_id.ToString() +
                " and refund_id is not null;");

            if (tbl.Rows.Count == 0)
                return 0;

            return cDBFuncs.ToDecimal(tbl.Rows[0][0]);
        }

        public decimal GetCreditAmtAllocToInv(long credit_id)
        {
            if (credit_id < 0)
                return 0;
            
            DataTable tbl = GetCannedTable(
                "select sum(amount) from alloc where credit_id=" + credit_id.ToString() +
                " and inv_id is not null;");
            
            if (tbl.Rows.Count == 0)
                return 0;
            
            return cDBFuncs.ToDecimal(tbl.Rows[0][0]);
        }

        public decimal GetCreditAmtTotalAllocated(long credit_id)
        {
            if (credit_id < 0)
                return 0;

            DataTable tbl = GetCannedTable(
                "select sum(amount) from alloc where credit_id=" + credit_id.ToString());

            if (tbl.Rows.Count == 0)
                return 0;

            return cDBFuncs.ToDecimal(tbl.Rows[0][0]);
        }

        /// <summary>
        /// Merges the credit's invoice allocations and refund allocations into one list ordered by
        /// date. A refund's description adds its method in brackets, for example "Refund #7
        /// [Cash]", and empty brackets when it has no method. union, unlike union all, drops rows
        /// that are identical in every column.
        /// </summary>
        public DataTable GetCreditAllocations(long credit_id)
        {
            return GetCannedTable(
                "select alloc.inv_id as id, inv.datetime, ('Invoice #' || cast(inv.invoicenum as varchar(15))) as description, " +
                "alloc.amount as appliedamt, inv.total as fullamt from alloc inner join inv on (alloc.inv_id=inv.id) " +
                "where (alloc.credit_id=" + credit_id.ToString() + ") " +
                "union " +
                "select alloc.refund_id as id, refund.datetime, ('Refund #' || cast(refund.refundnum as varchar(15)) || " +
                "' [' || coalesce(paymethod.name,'') || ']') as description, " +
                "alloc.amount as appliedamt, refund.amount as fullamt " +
                "from alloc inner join refund on (alloc.refund_id=refund.id) " +
                "left join paymethod on (refund.paymethod_id=paymethod.id) " +
                "where (alloc.credit_id=" + credit_id.ToString() + ") " +
                "order by datetime;");
        }
        #endregion

        #region 'Payment

        /// <summary>
        /// Same numbering scheme as GetNextInvoiceNum, applied to payments. The methods below read
        /// refund allocations and total allocations for one payment.
        /// </summary>
        public int GetNextPayNum(
            long? clinic_id,
            int FirstFinanceNum)
        {
            string SQL;
            if (clinic_id != null)
                SQL = "select max(paynum) from pay where clinic_id=" + clinic_id.ToString();
            else
                SQL = "select max(paynum) from pay";
            DataTable tbl = GetCannedTable(SQL);
            int MaxInvNum = FirstFinanceNum;
            if (tbl.Rows.Count > 0)
                MaxInvNum = Math.Max(
                    MaxInvNum,
                    cDBFuncs.ToInt(tbl.Rows[0][0]) + 1);
            return MaxInvNum;
        }

        public bool ValidatePayNum(
            int paynum,
            long? clinic_id,
            long ignore_pay_id)
        {
            string SQL;
            if (clinic_id != null)
                SQL = "select id from pay where (clinic_id=" + clinic_id.ToString() + ")" +
                " and (paynum=" + paynum.ToString() + ")";
            else
                SQL = "select id from pay where (paynum=" + paynum.ToString() + ")";

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count == 0)
                return true; // Payment number is unique

            if (tbl.Rows.Count > 1)
                return false; // Duplicate payment

            // Check that the ID is the same as what we're editing
            return (cDBFuncs.ToLong(tbl.Rows[0][0]) == ignore_pay_id);
        }

        public decimal GetPayAmtRefunded(long pay_id)
        {
            if (pay_id < 0)
                return 0;

            DataTable tbl = GetCannedTable(
                "select sum(amount) from alloc where pay_id=" + pay_id.ToString() +
                " and refund_id is not null;");

            if (tbl.Rows.Count == 0)
                return 0;

            return cDBFuncs.ToDecimal(tbl.Rows[0][0]);
        }

        public decimal GetPayAmtTotalAllocated(long pay_id)
        {
            if (pay_id < 0)
                return 0;

            DataTable tbl = GetCannedTable(
                "select sum(amount) from alloc where pay_id=" + pay_id.ToString());

            if (tbl.Rows.Count == 0)
                return 0;

            return cDBFuncs.ToDecimal(tbl.Rows[0][0]);
        }

        public DataTable GetPayRefunds(long pay_id)
        {
            return GetCannedTable(
                "select alloc.refund_id as id, refund.datetime, ('Refund #' || cast(refund.refundnum as varchar(15)) || " +
                "' [' || coalesce(paymethod.name,'') || ']') as description, " +
                "alloc.amount as appliedamt, refund.amount as fullamt " +
                "from alloc inner join refund on (alloc.refund_id=refund.id) " +
                "left join paymethod on (refund.paymethod_id=paymethod.id) " +
                "where (alloc.pay_id=" + pay_id.ToString() + ") " +
                "order by datetime;");

        }
        #endregion

        #region 'Refund

        /// <summary>
        /// Same numbering scheme and acceptance rule as for invoices, applied to refunds.
        /// </summary>
        public int GetNextRefundNum(
            long? clinic_id,
            int FirstFinanceNum)
        {
            string SQL;
            if (clinic_id != null)
                SQL = "select max(refundnum) from refund where clinic_id=" + clinic_id.ToString();
            else
                SQL = "select max(refundnum) from refund";
            DataTable tbl = GetCannedTable(SQL);
            int MaxInvNum = FirstFinanceNum;
            if (tbl.Rows.Count > 0)
                MaxInvNum = Math.Max(
                    MaxInvNum,
                    cDBFuncs.ToInt(tbl.Rows[0][0]) + 1);
            return MaxInvNum;
        }

        public bool ValidateRefundNum(
            int refundnum,
            long? clinic_id,
            long ignore_refund_id)
        {
            string SQL;
            if (clinic_id != null)
                SQL = "select id from refund where (clinic_id=" + clinic_id.ToString() + ")" +
                " and (refundnum=" + refundnum.ToString() + ")";
            else
                SQL = "select id from refund where (refundnum=" + refundnum.ToString() + ")";

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count == 0)
                return true; // Refund number is unique

            if (tbl.Rows.Count > 1)
                return false; // Duplicate refund

            // Check that the ID is the same as what we're editing
            return (cDBFuncs.ToLong(tbl.Rows[0][0]) == ignore_refund_id);
        }
        #endregion

        #region 'Purchase Order

        /// <summary>
        /// Same numbering scheme and acceptance rule as for invoices, applied to purchase orders.
        /// </summary>
        public int GetNextPONum(
            long? clinic_id,
            int FirstFinanceNum)
        {
            string SQL;
            if (clinic_id != null)
                SQL = "select max(ponum) from po where clinic_id=" + clinic_id.ToString();
            else
                SQL = "select max(ponum) from po";
            DataTable tbl = GetCannedTable(SQL);
            int MaxInvNum = FirstFinanceNum;
            if (tbl.Rows.Count > 0)
                MaxInvNum = Math.Max(
                    MaxInvNum,
                    cDBFuncs.ToInt(tbl.Rows[0][0]) + 1);
            return MaxInvNum;
        }

        public bool ValidatePONum(
            int ponum,
            long? clinic_id,
            long ignore_po_id)
        {
            string SQL;
            if (clinic_id != null)
                SQL = "select id from po where (clinic_id=" + clinic_id.ToString() + ")" +
                " and (ponum=" + ponum.ToString() + ")";
            else
                SQL = "select id from po where (ponum=" + ponum.ToString() + ")";

            DataTable tbl = GetCannedTable(SQL);

            if (tbl.Rows.Count == 0)
                return true; // Purchase order number is unique

            if (tbl.Rows.Count > 1)
                return false; // Duplicate purchase order

            // Check that the ID is the same as what we're editing
            return (cDBFuncs.ToLong(tbl.Rows[0][0]) == ignore_po_id);
        }
        #endregion

        #region 'Report

        /// <summary>
        /// Returns an empty string when the report does not exist.
        /// </summary>
        public string GetReportName(long report_id)
        {
            DataTable tbl = GetCannedTable(
                "select id, name from report where id=" + report_id.ToString());
            if (tbl.Rows.Count == 0)
                return "";
            return tbl.Rows[0][1].ToString();
        }
        #endregion

        #region 'Application

        /// <summary>
        /// Distinct staff ids from logon, in first-seen order; several logon rows for the same
        /// staff member appear only once.
        /// </summary>
        public List<long> GetLoggedOnStaff() {
            List<long> Retval = new List<long>();
            DataTable tbl = GetCannedTable("select id, staff_id from logon");
            foreach (DataRow row in tbl.Rows) {
                long id = cDBFuncs.ToLong(row[1]);
                if (!Retval.Contains(id))
                    Retval.Add(id);
            }
            return Retval;
        }

        public long GetActiveClinicID()
        {
            return ACTIVE_CLINIC_ID;
        }
        #endregion

        #region 'Abstract Methods

        public abstract void TestConnection();

        /// <summary>
        /// Called by ExecSQL(string), TryExecSQL, the column helpers and the payment distribution
        /// methods.
        /// </summary>
        public abstract int ExecSQL(string SQL, bool CanAdjustSQL);

        public abstract void ExecSQLFile(string SQLFile, bool CanAdjustSQL, bool ThrowExceptions,
            List<string> Errors);

        public abstract DbConnection GetConnectionObject();

        public abstract DbDataAdapter GetDataAdapter(string SQL,
            bool CanAdjustSQL);

        /// <summary>
        /// Callers index the returned array by position in SQLs and read one value per query. The
        /// balance methods wrap their sums in coalesce so those values are never null.
        /// </summary>
        public abstract object[] GetMultiQuery(string[] SQLs);
        
        public abstract DbParameter GetParameter(string ParameterName, object Value);

        public abstract string GetSQLParameter(string ParameterName);

        /// <summary>
        /// Every read helper in this class reaches this method through GetCannedTable, GetDataRow
        /// or GetRowCount.
        /// </summary>
        public abstract void FillTable(DataTable Table, string SQL,
            bool CanAdjustSQL);

        public abstract void FillTableStruct(DataTable Table, string SQL);

        public abstract bool IsDBException(Exception E);

        public abstract bool IsDuplicateRecordException(Exception E);

        public abstract string HandleDBException(Exception E);

        /// <summary>
        /// Callers read a name column and a type column from the result; GetPerLinkedPers compares
        /// the type with "System.Int64".
        /// </summary>
        public abstract DataTable GetTableSchema(string TableName);

        public abstract DataTable GetIndexSchema(string TableName);

        public abstract DataTable GetConstraintSchema(string TableName);

        public abstract void CreateFormTable(string TableName);

        public abstract void CreateFormDesignTable(string TableName);

        public abstract void RenameTable(string OldTableName, string NewTableName);

        public abstract void CopyFormTable(string SrcTable, string NewTableName);

        public abstract void BackupTable(string SrcTableName, string BackupTableName,
            string SrcFilter = "");

        public abstract void RenameColumn(string TableName, string OldColumnName,
            string NewColumnName);

        public abstract string GetViewDefinition(string ViewName);

        public abstract void CreateView(string ViewName, string SQLDefinition);

        public abstract void DropAllViews();

        public abstract string GetSQLDOWSet(cDateTime.eDaysOfWeek DOWs);

        #region 'User Cache

        /// <summary>
        /// Builds and caches a comma-separated, fully quoted column list for a table, leaving out
        /// key, link and audit columns. Example: a table custom_x with columns id, per_id, notes
        /// and score gives "custom_x"."notes", "custom_x"."score". The first call for a table reads
        /// the schema; later calls return the cached text, even if the table has changed, until
        /// CleanUp clears the cache. A table with only excluded columns caches an empty string.
        /// </summary>
        protected string GetCustomFields(string tbl_name)
        {
            if (CachedCustomFields.ContainsKey(tbl_name))
                return CachedCustomFields[tbl_name];

            string SQL = "";

            DataTable tblschema = GetTableSchema(tbl_name);

            foreach (DataRow row in tblschema.Rows)
            {
                string colname = row["name"].ToString();

                switch (colname)
                {
                    case "id":
                    case "per_id":
                    case "cas_id":
                    case "sess_id":
                    case "app_id":
                    case "createdon":
                    case "updatedon":
                    case "createdby_staff_id":
                    case "updatedby_staff_id":
                        break;
                    default:
                        SQL += "\"" + tbl_name + "\".\"" + colname + "\", ";
                        break;
                }
            }
            // Removes the trailing ", " left after the last column.
            SQL = SQL.Trim(new char[] { ',', ' ' });

            CachedCustomFields.Add(tbl_name, SQL);

            return SQL;
        }
        #endregion

        #region 'Email

        /// <summary>
        /// Returns the folder with this name for the staff member, or the shared folder when
        /// staff_id is null; that case is matched with "is null", because "= null" never matches in
        /// SQL. When no folder exists, it creates and saves one and returns the new id.
        /// </summary>
        public long GetMailbox(long? staff_id, string MailBoxName)
        {
            DataTable tbl = GetCannedTable(
                "select id from emailfolder where staff_id" +
                (staff_id == null ? " is null" : "=" + staff_id.ToString()) + " and name=" + cDBFuncs.GetSQLString(MailBoxName));

            if (tbl.Rows.Count == 0)
            {
                // Add the mailbox
                cEmailfolder cef = new cEmailfolder();
                cef.id = GenerateID();
                cef.name = MailBoxName;
                cef.staff_id = staff_id;
                cef.Save();
                return cef.id;
            }
            else
            {
                return cDBFuncs.ToLong(tbl.Rows[0][0]);
            }
        }

        /// <summary>
        /// Returns null both when the folder is missing and when it has no staff owner.
        /// </summary>
        public long? GetStaffIDFromEmailFolder(long emailfolder_id)
        {
            return GetQuickDBLongNValue(
                "select staff_id from emailfolder where id=" + emailfolder_id.ToString());
        }

        /// <summary>
        /// Starts from the folders the staff member owns. Through cDBFuncs.SQLMergeWhere it can add
        /// shared folders (staff_id null), and folders that are public or granted to the member,
        /// either directly or through a team listed in teamstaff.
        /// </summary>
        public List<long> GetStaffEmailFolders(long staff_id,
            bool IncludeGlobal,
            bool IncludeGranted)
        {
            string SQL = "select id from emailfolder where (staff_id=" + staff_id.ToString() + ")";
            if (IncludeGlobal) {
                SQL = cDBFuncs.SQLMergeWhere(SQL,
                    "(staff_id is null)", false);
            }
            if (IncludeGranted) {
                SQL = cDBFuncs.SQLMergeWhere(SQL,
                    "(ispublic=true) or " +
                    "(emailfolder.id in (select emailfolder_id from emailfolderacc where staff_id=" + staff_id.ToString() + ")) or " +
                    "(emailfolder.id in (select emailfolder_id from emailfolderacc where team_id in " +
                    "(select team_id from teamstaff where staff_id=" + staff_id.ToString() + ")))", false);
            }

            return GetIDList(SQL);
        }
        #endregion

        #region 'Contact

        public System.Data.DataTable GetPersFromTel(string Telephone, bool IncludePortrait)
        {
            // Finds people and auxiliary contacts whose xtels holds Telephone as a whole entry.
            // The four tests match it as the only entry, the first, the last or a middle one, so
            // 1234 does not match 51234. Matching is on exact text, so Telephone must be in the
            // same form CalcXTel stores. Main records come first (isaux false), then auxiliary
            // ones, each sorted by name. Auxiliary rows report the master person's id, and a blank
            // company falls back to the master's company. Deleted main records are excluded;
            // auxiliary rows are not filtered on deleted.
            string SQL =
                "select per.id as per_id, cast(null as bigint) as auxper_id, per.company, @name:per as name, per.ispatient, " +
                             (IncludePortrait ? "per.portrait, " : "") + "(false) as isaux " +
                             "from per where \r\n" +
                             "                     ( (per.xtels = " + cDBFuncs.GetSQLString(Telephone) + ") or\r\n" +
                             "                       (per.xtels like " + cDBFuncs.GetSQLString(Telephone + ";%") + ") or\r\n" +
                             "                       (per.xtels like " + cDBFuncs.GetSQLString("%;" + Telephone) + ") or\r\n" +
                             "                       (per.xtels like " + cDBFuncs.GetSQLString("%;" + Telephone + ";%") + ") ) and (deleted=false or deleted is null)\r\n" +
                             "                     union all\r\n" +
                             "                     select auxper.master_per_id as per_id, auxper.id as auxper_id, (case when auxper.company is null or auxper.company='' then per.company else auxper.company end) as company, \r\n" +
                             "                            @name:auxper as name, (false) as ispatient, " + (IncludePortrait ? "per.portrait, " : "") + "(true) as isaux from auxper join per on (auxper.master_per_id=per.id) where \r\n" +
                             "                     ( (auxper.xtels = " + cDBFuncs.GetSQLString(Telephone) + ") or\r\n" +
                             "                       (auxper.xtels like " + cDBFuncs.GetSQLString(Telephone + ";%") + ") or\r\n" +
                             "                       (auxper.xtels like " + cDBFuncs.GetSQLString("%;" + Telephone) + ") or\r\n" +
                             "                       (auxper.xtels like " + cDBFuncs.GetSQLString("%;" + Telephone + ";%") + ") )\r\n" +
                             "                     order by isaux, name";
            return GetCannedTable(SQL);
     
        }
        #endregion

        #region 'Providers

        /// <summary>
        /// Loads every provider row for the insurer that is a global default, belongs to the staff
        /// member or belongs to the clinic. It then picks staff, then clinic, then global when
        /// PreferStaff is true, and the reverse order otherwise. Example: with rows for staff 5
        /// ("S"), clinic 2 ("C") and a global row ("G"), PreferStaff true gives "S" and false gives
        /// "G". A row set for both a staff member and a clinic is found by either test. Returns an
        /// empty string when nothing matches.
        /// </summary>
        public string HC_GetProviderNum(string insurer, long staff_id, long clinic_id,
            bool PreferStaff)
        {
            System.Data.DataTable tbl = GetCannedTable(
                "select * from hc_provider where " +
                "(insurer=" + cDBFuncs.GetSQLString(insurer) + ") and " +
                "( (staff_id is null and clinic_id is null) or " +
                "  (staff_id=" + staff_id + ") or " +
                "  (clinic_id=" + clinic_id + ") " +
                ")"
                );

            if (PreferStaff) {
                //Staff > Clinic > Global Default
                System.Data.DataRow[] Rows = tbl.Select("staff_id=" + staff_id);
                if (Rows.Length > 0)
                    return cDBFuncs.ToString(Rows[0]["providernum"]);

                Rows = tbl.Select("clinic_id=" + clinic_id);
                if (Rows.Length > 0)
                    return cDBFuncs.ToString(Rows[0]["providernum"]);

                Rows = tbl.Select("staff_id is null and clinic_id is null");
                if (Rows.Length > 0)
                    return cDBFuncs.ToString(Rows[0]["providernum"]);
            } else {
                //Global Default > Clinic > Staff
                System.Data.DataRow[] Rows = tbl.Select("staff_id is null and clinic_id is null");
                if (Rows.Length > 0)
                    return cDBFuncs.ToString(Rows[0]["providernum"]);
                Rows = tbl.Select("clinic_id=" + clinic_id);
                if (Rows.Length > 0)
                    return cDBFuncs.ToString(Rows[0]["providernum"]);
                Rows = tbl.Select("staff_id=" + staff_id);
                if (Rows.Length > 0)
                    return cDBFuncs.ToString(Rows[0]["providernum"]);
            }
            return "";
        }
        #endregion

        #endregion
    }
}
