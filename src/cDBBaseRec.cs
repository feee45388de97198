using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Xml;
using System.Windows.Forms;
using PSLib;

namespace ObvaNex
{
    /// <summary>
    /// Record wrapper over a one-table DataTable. Row 0 holds the live values, row 1 a snapshot
    /// taken at the last load, save or reset, and row 2 the snapshot that was current before the
    /// last save. Backup keeps these three rows in place, so any code that adds or removes rows
    /// must call Backup again afterwards.
    /// </summary>
    public class cDBBaseRec
    {
        #region Fields (9)

        public string TableName
        {
            get
            {
                return m_tableName;
            }
        }

        /// <summary>
        /// This returns only the live row (index 0). It returns null when the table is empty, but
        /// members that index Row directly will then throw.
        /// </summary>
        public DataRow Row

        {
            get

            {
                if (m_table.Rows.Count <= 0)

                    return null;

                return m_table.Rows[0];
            }

        }

        public object Tag
        {
            get
            {
                return m_tag;
            }
            set
            {
                m_tag = value;
            }
        }

        public bool IsDeleted
        {
            get
            {
                return m_isDeleted;
            }
        }

        private DataTable m_table;
        private object m_tag;
        private bool m_isDeleted;
        private DataTable m_schemaTable;
        /// <summary>
        /// This cache is keyed by table name and shared by every instance. It is not locked, so
        /// concurrent first use can race. GetReqFields absorbs a duplicate add by catching the
        /// exception.
        /// </summary>
        static private Dictionary<string, List<string>> m_reqFields = new Dictionary<string, List<string>>();
        #endregion Fields

        #region Constructors (2)

        /// <summary>
        /// An id of -1 finds no row, so the constructor falls through to New() and the result is a
        /// blank record with defaults.
        /// </summary>
        public cDBBaseRec()
            : this(-1, "")
        {
        }
        private string m_tableName = "";        

        public cDBBaseRec(long src_id)
            : this(src_id, "")
        {
        }

        public cDBBaseRec(long src_id, string TableNameOverride)
        {
            // The table name has to be worked out before GetAdapter runs, because the adapter
            // cache is keyed by it.
            this.CalcTableName(TableNameOverride);
            DbDataAdapter adap = cDBBaseRecHelper.GetAdapter(m_tableName, src_id);
            m_table = new DataTable();
            m_table.TableName = m_tableName;
            cDB.DB.FillTableFromAdap(m_table, adap);
            if (m_table.Rows.Count == 0)
            {
                // Only -1 means "create new". Any other id with no matching row throws instead of
                // silently producing a blank record.
                if (src_id == -1)
                {
                    New();
                    return;
                }
                
                throw new MyDBException("cDBBaseRec(long) failed : " + m_tableName + " record not found : " + src_id.ToString());
            }

            Backup();
        }
        public cDBBaseRec(DataRow aRow)
            : this(aRow, "")
        {
        }

        public cDBBaseRec(DataRow aRow, string TableNameOverride)
        {
            this.CalcTableName(TableNameOverride);

            // Clone copies only the schema, and ImportRow then adds a copy of the source row. The
            // caller's table is never altered.
            m_table = aRow.Table.Clone();
            m_table.TableName = m_tableName;
            m_table.ImportRow(aRow);
            // ImportRow keeps the source RowState. AcceptChanges resets it to Unchanged so that a
            // later Save updates the row instead of inserting it.
            Row.AcceptChanges();
            Backup();
        }
        #endregion Constructors
        #region Methods (45)

        // Public Methods (44) 

        private void CalcTableName(string TableNameOverride)
        {
            // Without an override, the leading type-name character is dropped and the rest is
            // lowercased. For example, cAbbr gives the table name "abbr".
            if (TableNameOverride == "")
            {
                m_tableName = this.GetType().Name;
                m_tableName = m_tableName.Remove(0, 1).ToLower();
            }
            else
            {
                m_tableName = TableNameOverride;
            }
        }

        private static List<string> GetReqFields(string TableName)
        {
            if (m_reqFields.ContainsKey(TableName))
            {
                return m_reqFields[TableName];
            }
            List<string> cols = new List<string>();

            // Required fields are the non-nullable schema columns. The list is built once per
            // table and then served from the cache.
            DataRow[] rows = cDB.DB.GetTableSchema(TableName).Select("nullable=false");
            foreach (DataRow row in rows)
            {
                cols.Add(row["name"].ToString());
            }
            try
            {
                m_reqFields.Add(TableName, cols);
            }
            catch (ArgumentException) { }
            return cols;
        }

        /// <summary>
        /// Call this to set default field values on a new record.
        /// </summary>
        protected virtual void PopulateRowDefaults()
        {
            Check2StateBOOLsForCustomTables();
        }

        /// <summary>
        /// Backup the row (so we can do modified checking)
        /// </summary>
        private void Backup()
        {
            Backup(false);

        }
        /// <summary>
        /// With BackupOldVersion set, the previous snapshot in row 1 is first moved into row 2, and
        /// only then does row 1 receive the live values. If the two copies were swapped, row 2
        /// would receive the live values instead of the previous snapshot.
        /// </summary>
        private void Backup(bool BackupOldVersion)
        {
            if (m_table.Rows.Count == 0)
            {
                throw new Exception("cDBBaseRec.Backup() failed : no rows in table!");
            }
            // The first call pads the table to exactly three rows, each filled from row 0, so
            // OldVersionRow and Restore can always index rows 1 and 2.
            while (m_table.Rows.Count < 3)
            {
                m_table.Rows.Add(m_table.NewRow());  // create another row (should only get to 3)
                _CopyRow(0, m_table.Rows.Count - 1); // backup the new one
            }
            if (BackupOldVersion) _CopyRow(1, 2);  // backup the current "old version" too
            _CopyRow(0, 1); // backup the new one as the current "old version"
        }

        /// <summary>
        /// Restore from the backup
        /// </summary>
        private void Restore()
        {
            if (m_table.Rows.Count < 2)
            {
                throw new Exception("cDBBaseRec.Restore() failed : m_table.Rows.Count is < 2");
            }

            _CopyRow(1, 0);
        }

        /// <summary>
        /// After copying, the target row is marked Unchanged so the backup rows are never picked up
        /// as pending changes.
        /// </summary>
        private void _CopyRow(int FromIdx, int ToIdx)
        {
            foreach (DataColumn col in m_table.Columns)
            {
                m_table.Rows[ToIdx][col] = m_table.Rows[FromIdx][col];
            }
            m_table.Rows[ToIdx].AcceptChanges();
        }

        /// <summary>
        /// Undo changes to the record since last Save or since Load
        /// </summary>
        public void Undo()
        {
            Restore();
        }


        /// <summary>
        /// Exposes the row that holds the old fields so we can see the old updatedon, updatedby, createdon, etc.
        /// </summary>
        public DataRow OldVersionRow
        {
            get
            {
                return m_table.Rows[2];
            }
        }

        /// <summary>
        /// Returns a DB object containing the old version of this object.
        /// </summary>
        public cDBBaseRec OldVersion
        {
            get
            {
                // This needs the runtime subclass to have a public (DataRow) constructor. The
                // resulting record's table name comes from that subclass's type name.
                return (cDBBaseRec)Activator.CreateInstance(this.GetType(), new object[] { m_table.Rows[2] });
            }
        }

        public bool Modified
        {
            get
            {
                // Compares the live row with the snapshot in row 1, using the same tolerant rules
                // as CompareFieldVals.
                foreach (DataColumn col in m_table.Columns)
                {
                    object curr = m_table.Rows[0][col];
                    object orig = m_table.Rows[1][col];
                    if (!CompareFieldVals(col, curr, orig))
                    {
                        return true;
                    }
                }
                return false;
            }
            set
            {
                if (value)
                {
                    // this is for situations WITHOUT user interaction -- such as automated costing, where we want to record *something* got
                    // modified but can't pass a full snapshot of the old version of the record
                    if (!this.Modified)
                    {
                        // This bumps the snapshot's updatedon by 1 ms so that Modified becomes
                        // true without touching any real field. IsOutOfDate and IsDBConflict
                        // accept a 1 ms offset for this reason. It throws if updatedon is null.
                        m_table.Rows[1]["updatedon"] = PSLib.cDBFuncs.ToDateTime(m_table.Rows[1]["updatedon"]).AddMilliseconds(1);
                    }
                }
                else
                {
                    Backup();
                }
            }
        }

        [Obsolete("Set Modified = false instead")]
        public void ClearModified()
        {
            Backup();
        }

        public List<string> GetModifiedFields()
        {
            List<string> lst = new List<string>();
            foreach (DataColumn col in this.m_table.Columns)
            {
                // Timestamp columns are left out so that stamping alone never shows up as a user
                // change.
                if (col.ColumnName == "updatedon" || col.ColumnName == "createdon")
                {
                    continue;
                }
                object curr = m_table.Rows[0][col];
                object orig = m_table.Rows[1][col];
                if (!CompareFieldVals(col, curr, orig))
                {
                    lst.Add(col.ColumnName);
                }
            }
            return lst;
        }

        private bool CompareFieldVals(DataColumn col, object obj1, object obj2)
        {
            if (object.Equals(obj1, obj2))
                return true;
            // For string columns, the values are compared after conversion with cDBFuncs.ToString.
            // Whether null and empty count as equal depends on that helper.
            if (col.DataType == typeof(string) && cDBFuncs.ToString(obj1) == cDBFuncs.ToString(obj2))
            {
                return true;
            }

            // if one of them is DBNull.Value and the other one isn't, then false 
            if ((col.AllowDBNull && obj1 == DBNull.Value && obj2 != DBNull.Value) ||
                (obj1 != DBNull.Value && obj2 == DBNull.Value))
                return false;
            // otherwise, for only the numeric comparisons, use a "blanket" 
            // value to represent DBNull.Value so that a blank number same match 

            // a zero number e.g. null == 0 
            if ((col.DataType == typeof(int) && cDBFuncs.ToInt(obj1) == cDBFuncs.ToInt(obj2)) ||
                (col.DataType == typeof(long) && cDBFuncs.ToLong(obj1) == cDBFuncs.ToLong(obj2)) ||
                (col.DataType == typeof(short) && cDBFuncs.ToShort(obj1) == cDBFuncs.ToShort(obj2)) ||
                (col.DataType == typeof(double) && cDBFuncs.ToDouble(obj1) == cDBFuncs.ToDouble(obj2)) ||
                 (col.DataType == typeof(float) && cDBFuncs.ToFloat(obj1) == cDBFuncs.ToFloat(obj2)) ||
                (col.DataType == typeof(decimal) && cDBFuncs.ToDecimal(obj1) == cDBFuncs.ToDecimal(obj2)))

                return true;
            // otherwise, the final and most definitive comparison 
            return false;
        }

        /// <summary>
        /// Loads a record from the database.
        /// </summary>
        /// <param name="load_id">The id of the record to load</param>
        public void Load(long load_id)
        {
            this.Load(load_id, false);
        }
        /// <summary>
        /// When the row is missing, the record is reset to New() before the throw. With
        /// SuppressException set, the caller gets a blank record instead of an exception.
        /// </summary>
        public void Load(long load_id, bool SuppressException)
        {
            m_isDeleted = false;
            // Clear() removes all three rows. The fill and the Backup call that follow rebuild the
            // live row and both snapshot rows.
            m_table.Clear();
            DbDataAdapter adap = cDBBaseRecHelper.GetAdapter(m_tableName, load_id);
            cDB.DB.FillTableFromAdap(m_table, adap);
            if (m_table.Rows.Count == 0)
            {
                New();
                if (!SuppressException)
                {
                    throw new MyDBException("cDBBaseRec.Load(long) failed : " + m_tableName + " record not found : " + load_id.ToString());
                }
            }
            else
            {
                Check2StateBOOLsForCustomTables();
            }

            Backup();
        }

        /// <summary>
        /// Returns the unique id of the record
        /// </summary>
        public long id
        {
            get
            {
                // A null id stands for an unsaved record and is reported as -1. Save relies on
                // this to decide when to generate an id.
                if (Row["id"] is DBNull)
                {
                    return -1;
                }
                return (long)Row["id"];
            }
            set
            {
                Row["id"] = value;
            }
        }

        public void LoadFromRow(DataRow SrcRow)
        {
            m_isDeleted = false;
            // This replaces m_table with a new clone. The table name is reused rather than
            // recalculated.
            m_table = SrcRow.Table.Clone();
            m_table.TableName = m_tableName;
            m_table.ImportRow(SrcRow);
            Row.AcceptChanges();
            Check2StateBOOLsForCustomTables();
            Backup();
        }

        /// <summary>
        /// Saves record to database.  Does not reload the record afterwards.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Saves record to database.  Optionally reload the record afterward.  Reloading is required if the object template is not in sync with the rows in the table.
        /// </summary>
        public void Save(bool ReloadAfterSave)
        {
            if (m_isDeleted)
            {
                throw new MyDBException("cDBBaseRec.Save() failed : cannot save record after .Delete() has been called : " + id.ToString());
            }
            // The new id is assigned before validation. If the required-field check then throws,
            // the id stays on the record.
            if (id == -1)
            {
                id = cDB.DB.GenerateID();
            }

            List<string> ReqFields = GetReqFields(m_tableName);
            foreach (DataColumn col in m_table.Columns)
            {
                // A required string that is empty or DBNull stops the save with a message the user
                // can read. Only string columns are checked this way.
                if (col.DataType == typeof(string) && Row[col].ToString() == string.Empty && ReqFields.Contains(col.ColumnName))
                {
                    throw new PSExc.FriendlyException("The field '" + col.ColumnName + "' is a required field, but no value has been entered." + Environment.NewLine + "Please enter a value for this field and try again.", "Required Field Is Empty");
                }

                // On PostgreSQL, NUL characters in strings are replaced with spaces before the
                // update is sent.
                if (cDB.DB is cDB_PGSQL && col.DataType == typeof(string) && Row[col] != System.DBNull.Value)
                {
                    StringBuilder builder = new StringBuilder(Row[col].ToString());
                    builder.Replace('\0', ' ');
                    Row[col] = builder.ToString();
                }
            }

            DbDataAdapter adap = cDBBaseRecHelper.GetAdapter(m_tableName, id);
            cDB.DB.UpdateAdapter(adap, new DataRow[] { Row });
            // The DataRow passed in is marked Unchanged right after the update is sent, so it is
            // not sent again by a later Save.
            Row.AcceptChanges();
            if (ReloadAfterSave)
            {
                using (DataTable tbl = new DataTable())
                {
                    cDB.DB.FillTableFromAdap(tbl, adap);
                    if (tbl.Rows.Count > 0)
                    {
                        // The reload copies the values stored in the database, for example
                        // defaults or trigger results, into the live row before the snapshot is
                        // taken.
                        cDBFuncs.CopyRow(tbl.Rows[0], Row);
                    }
                }
            }
            // Backup(true) keeps the snapshot from before the save in row 2, so OldVersion
            // reflects what the row held before this save.
            Backup(true);
        }

        /// <summary>
        /// Initializes a new record.
        /// </summary>
        public void New()
        {
            m_isDeleted = false;
            // Rows.Clear drops the snapshots too. Backup rebuilds them after the defaults are set,
            // so a new record starts out unmodified.
            m_table.Rows.Clear();
            DataRow row = m_table.NewRow();
            m_table.Rows.Add(row);
            PopulateRowDefaults();
            Backup();
        }

        public void SetForInsert() 
        {
            this.Row.AcceptChanges();
            // SetAdded requires the row to be Unchanged, which is why AcceptChanges is called
            // first. Setting the id to -1 makes Save generate a new id.
            this.Row.SetAdded();
            this.id = -1;
        }

        public void Check2StateBOOLsForCustomTables()
        {
            if (!m_tableName.StartsWith("custom_"))
            {
                return;
            }
            // Check for any two-state custom BOOL fields, and set any null ones to false.

            try
            {
                bool BackupRequired = false;
                // The design table is named after the record's table with "_design" appended. Any
                // failure here is swallowed, and the nulls are then left as they are.
                DataTable designtbl = cDB.DB.GetCannedTable("select * from " + m_tableName + "_design");
                foreach (DataColumn col in m_table.Columns)
                {
                    if (col.DataType == typeof(bool) && Row[col.ColumnName] is DBNull)
                    {
                        DataRow[] designrows = designtbl.Select("fieldname=" + cDBFuncs.GetSQLString(col.ColumnName));
                        if (designrows.Length == 1)
                        {
                            //custom design "Options" field is a Value field which is set to '1' for a two-state variable, hence the check for 1
                            //(other BOOL options purely called three-state checkbox but aren't flagged this way).
                            if (cDBFuncs.ToInt(designrows[0]["options"]) == 1) // two-state bool, must set default to false
                            {
                                Row[col.ColumnName] = false;
                                BackupRequired = true;
                            }
                        }
                    }
                }
                if (BackupRequired)
                {
                    // The snapshot is retaken so the defaults just filled in do not count as user
                    // edits.
                    Backup();
                }
            }
            catch (Exception) { }
        }

        public void FreeSchemaTable()
        {
            if (m_schemaTable != null)
            {
                m_schemaTable.Dispose();
                m_schemaTable = null;
            }
        }
        /// <summary>
        /// The schema is fetched once and cached until FreeSchemaTable is called. An unknown field,
        /// or a negative size, gives 0.
        /// </summary>
        public int GetFieldSize(string FieldName)
        {
            if (m_schemaTable == null)
            {
                m_schemaTable = cDB.DB.GetTableSchema(m_tableName);
            }
            DataRow[] rows = m_schemaTable.Select("name='" + FieldName + "'");
            if (rows.Length == 0)
            {
                return 0;
            }
            else
            {
                return Math.Max(cDBFuncs.ToInt(rows[0]["size"]), 0);
            }
        }
        /// <summary>
        /// If this object has a per_id linkage, returns it.  If not, returns null
        /// </summary>
        public long? RelatedPerID
        {
            get
            {
                // For a person record, the record's own id is the person id.
                if (this is cPer) return this.id;
                // An exact per_id column is preferred. Otherwise the first column whose name ends
                // in per_id is used.
                foreach (DataColumn col in m_table.Columns)
                {
                    if (col.ColumnName == "per_id")
                        return cDBFuncs.ToNullableLong(Row[col]);
                }
                foreach (DataColumn col in m_table.Columns)
                {
                    if (col.ColumnName.EndsWith("per_id"))
                        return cDBFuncs.ToNullableLong(Row[col]);
                }
                return null;
            }
        }

        /// <summary>
        /// Check if the record is out of date.  This should be called immediately after a dialog is opened, prior to saving anything.
        /// </summary>
        /// <param name="UpdatedOnDT">The updatedon DateTime from the DB, or null if a new record</param>
        /// <param name="updatedby_staff_id">The staff_id of the person who last updated the record.</param>
        public bool IsOutOfDate(out DateTime UpdatedOnDT, out long updatedby_staff_id)
        {
            UpdatedOnDT = new DateTime(1900, 1, 1);
            updatedby_staff_id = -1;
            // An unsaved record, or one with no updatedon value, is never reported as out of date.
            if ((id < 0) || (Row["updatedon"] is DBNull))
            {
                return false;
            }
            DateTime dt = (DateTime)Row["updatedon"];
            DataRow DBRow = cDB.DB.GetDataRow("select updatedon, updatedby_staff_id from " + m_tableName + " where id=" + id, true);
            if ((DBRow == null) || (DBRow["updatedon"] is DBNull)) return false; // Record doesn't exist in db yet, so can't be out of date.
            UpdatedOnDT = (DateTime)DBRow["updatedon"];
            updatedby_staff_id = cDBFuncs.ToLong(DBRow["updatedby_staff_id"]);
            // A value that is 1 ms behind counts as current, because setting Modified to true adds
            // 1 ms to the snapshot only.
            return ((UpdatedOnDT != dt) && (UpdatedOnDT != dt.AddMilliseconds(-1)));
        }

        /// <summary>
        /// Call this just after counting changes in the dialog.  Reloads the cDBBaseRec, and checks whether modified data has been updated (if so, this will cause
        /// the update to be OVERWRITTEN - don't do it unless that's what you want!).  Returns true if there's a conflict - ie the updated data has modified fields that have been
        /// modified in the dialog too.
        /// </summary>
        public bool IsDBConflict(out DateTime UpdatedOnDT, out long updatedby_staff_id)
        {
            UpdatedOnDT = new DateTime(1900, 1, 1);
            updatedby_staff_id = -1;
            if ((id < 0) || (Row["updatedon"] is DBNull))
            {
                return false;
            }
            DateTime dt = (DateTime)Row["updatedon"];
            DataRow DBRow = cDB.DB.GetDataRow("select * from " + m_tableName + " where id=" + id, true);
            if ((DBRow == null) || (DBRow["updatedon"] is DBNull))
            {
                return false;
            }
            UpdatedOnDT = (DateTime)DBRow["updatedon"];
            updatedby_staff_id = cDBFuncs.ToLong(DBRow["updatedby_staff_id"]);
            if ((UpdatedOnDT == dt) || (UpdatedOnDT == dt.AddMilliseconds(-1)))
            {
                return false;
            }
            // Fields the user changed are conflicts only where the database value differs from the
            // snapshot. For example, the user and another session setting the same value is not a
            // conflict.
            List<string> modfields = GetModifiedFields();

            foreach (DataColumn col in m_table.Columns)
            {
                if (modfields.Contains(col.ColumnName))
                {
                    object aRowVal = m_table.Rows[1][col];
                    object DBVal = DBRow[col.ColumnName];
                    if (CompareFieldVals(col, aRowVal, DBVal)) continue; // Just in case there is no change in this case, ie no conflict!
                    return true;
                }
                else if (col.ColumnName != "updatedon")
                {
                    // Fields the user has not changed are overwritten with the database values.
                    // This mutates row 0 during the scan, and updatedon is left as it was.
                    m_table.Rows[0][col] = DBRow[col.ColumnName];
                }
            }
            return false;
        }
        #endregion Methods

        #region Operations (19)

        public void Delete()
        {
            cDB.DB.ExecSQL("delete from " + m_tableName + " where id=" + id);
            // Once the flag is set, Save throws. Load, LoadFromRow and New clear it again.
            m_isDeleted = true;
        }

        /// <summary>
        /// Loads the row from an XML file, which must have been generated with a previous call to .SaveToXML(...)
        /// </summary>
        /// <param name="FileName">The name of the file that was previously saved</param>
        public void LoadFromXML(string FileName)
        {
            // This clears the snapshot rows as well. After ReadXml, Backup recreates them from the
            // row that was loaded.
            m_table.Rows.Clear();
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTD processing is prohibited and there is no resolver, so a file cannot pull in
            // external entities.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(FileName, settings))
            {
                m_table.ReadXml(reader);
            }
            Backup();
        }

        /// <summary>
        /// Saves the row to an XML file, and clears out any modified state stored in the object
        /// </summary>
        /// <param name="FileName">The name of the file to save.</param>
        public void SaveToXML(string FileName)
        {
            // For some reason, having more than one row in m_table messes this up.  We have the backups in there.  Dunno, but let's remove all but the main row anyway.
            while (m_table.Rows.Count > 1)
            {
                // The file keeps only the live row. Backup then rebuilds the snapshots, which
                // resets the modified state.
                m_table.Rows.RemoveAt(1);
            }
            m_table.WriteXml(FileName, XmlWriteMode.WriteSchema);
            Backup();
        }

        public void UpdateStamps()
        {
            Row["updatedon"] = System.DateTime.Now;
            // This only stamps the row in memory. The values are stored at the next Save.
            Row["updatedby_staff_id"] = cDB.DB.LONG_USER_STAFF_ID;
        }
        public string UpdatedOn
        {
            get
            {
                if (Row["updatedon"] is System.DBNull || Row["updatedon"] == null)
                {
                    return "[New Record]";
                }
                System.DateTime UpdatedOnDate = System.Convert.ToDateTime(Row["updatedon"]);
                return UpdatedOnDate.ToShortDateString() + " " + UpdatedOnDate.ToShortTimeString();
            }
        }
        public string CreatedOn
        {
            get
            {
                if (Row["createdon"] is System.DBNull || Row["createdon"] == null)
                {
                    return "[New Record]";
                }
                System.DateTime UpdatedOnDate = System.Convert.ToDateTime(Row["createdon"]);
                return UpdatedOnDate.ToShortDateString() + " " + UpdatedOnDate.ToShortTimeString();
            }
        }

        public string UpdatedBy
        {
            get
            {
                return cDBBaseRecHelper.GetStaffName(Row["updatedby_staff_id"]);
            }
        }
        public string CreatedBy
        {
            get
            {
                return cDBBaseRecHelper.GetStaffName(Row["createdby_staff_id"]);
            }
        }

        #endregion Operations
    }

    public static class cDBBaseRecHelper
    {
        #region Fields (2)

        /// <summary>
        /// One adapter is cached per table, and its command text is rewritten for each id. Callers
        /// share that instance, so it is not safe to use from more than one thread.
        /// </summary>
        static private Dictionary<string, DbDataAdapter> m_adapCache = new Dictionary<string, DbDataAdapter>();
        static private Dictionary<long, string> m_staffNameCache = new Dictionary<long, string>();

        #endregion Fields

        #region Methods (5)

        // Public Methods (4) 

        public static void ClearCache()
        {
            foreach(string key in m_adapCache.Keys)
            {
                m_adapCache[key].Dispose();
            }
            m_adapCache.Clear();
            m_staffNameCache.Clear();
        }


        public static DbDataAdapter GetAdapter(string tblname, long id)
        {
            DbDataAdapter retval;
            if (m_adapCache.ContainsKey(tblname))
            {
                retval = m_adapCache[tblname];
                string newcmd = "select * from " + tblname + " where id=" + id;
                // The command builder schema is refreshed only when the text actually changes, so
                // the generated update commands match the new select.
                if (retval.SelectCommand.CommandText != newcmd)
                {
                    retval.SelectCommand.CommandText = newcmd;
                    DbCommandBuilder cmd = cDB.DB.GetAssociatedCommandBuilder(retval);
                    if (cmd != null)
                    {
                        cmd.RefreshSchema();
                    }
                }
            }
            else
            {
                retval = cDB.DB.GetDataAdapter("select * from " + tblname + " where id=" + id);
                m_adapCache.Add(tblname, retval);
            }
            return retval;
        }

        /// <summary>
        /// Names are cached by id. Ids at or below zero, and ids with no staff row, are not cached
        /// and give a placeholder.
        /// </summary>
        private static string GetStaffName(long staff_id)
        {
            if (staff_id <= 0)
            {
                return "<Unknown Staff>";
            }
            else
            {
                if (m_staffNameCache.ContainsKey(staff_id))
                {
                    return m_staffNameCache[staff_id];
                }
                else
                {
                    DataTable tbl = cDB.DB.GetCannedTable("select knownas from staff where id=" + staff_id);
                    if (tbl.Rows.Count == 0)
                    {
                        return "<Unknown Staff>";
                    }
                    else
                    {
                        m_staffNameCache.Add(staff_id, tbl.Rows[0][0].ToString());
                        return tbl.Rows[0][0].ToString();
                    }
                }
            }
        }
        internal static string GetStaffName(object staff_id)
        {
            // A null creator or updater id is shown as the system, which is distinct from an
            // unknown staff id.
            if (staff_id is DBNull || staff_id == null)
            {
                return "<System>";
            }
            return GetStaffName(Convert.ToInt64(staff_id));
        }

        #endregion Methods
    }
}
