/*
 * Compares two database schemas and writes their differences as text lines into a list the caller
 * supplies. The object whose BuildDifferenceList is called is the template, and the other database
 * is labelled "This DB". cDatabase holds cTable objects, and each cTable holds cField, cIndex and
 * cConstraint objects that its Build methods fill from schema DataTables; those methods must run
 * before any comparison. The database pass reports missing and extra tables and passes each
 * matched pair to cTable.BuildDifferenceList, which adds that table's differences to the same
 * list. Lookups by name use exact, case-sensitive string equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DBCompare
{
    // a database is made up of tables
    public class cDatabase
    {
        /// <summary>
        /// Tables are kept in the order they were added; FindTable returns the first one with a
        /// given name, so a duplicate name hides later entries.
        /// </summary>
        public List<cTable> Tables = new List<cTable>();

        public void AddTable(cTable tbl)
        {
            Tables.Add(tbl);
        }

        /// <summary>
        /// Linear search; returns null when no table has that name, and callers treat null as
        /// "missing".
        /// </summary>
        public cTable FindTable(String Name)
        {
            foreach (cTable tbl in Tables)
            {
                if (tbl.Name == Name)
                    return tbl;
            }
            return null;
        }

        /// <summary>
        /// The list is cleared first, so afterwards it holds only this call's result. Tables are
        /// reported in template order, followed by the extra tables in db2. When
        /// IgnoreFieldSizeDifferences is true, field sizes are left out of every field comparison.
        /// </summary>
        public void BuildDifferenceList(cDatabase db2, List<String> diff, bool IgnoreFieldSizeDifferences)
        {
            diff.Clear();

            // check tables in this database
            foreach (cTable tbl1 in Tables)
            {
                cTable tbl2 = db2.FindTable(tbl1.Name);
                // A missing table gets a blank line, its "[name]" header and one message; its
                // fields are not listed one by one.
                if (tbl2 == null)
                {
                    diff.Add("");
                    diff.Add("[" + tbl1.Name + "]");
                    diff.Add(" - TABLE IS MISSING!");
                } else
                {
                    // compare fields
                    tbl1.BuildDifferenceList(tbl2, diff, IgnoreFieldSizeDifferences);
                }
            }

            // check for superfluous tables in the other database
            foreach (cTable tbl2 in db2.Tables)
            {
                // Tables in db2 whose names start with "form_" are never reported as superfluous.
                // These lines are written without a "[name]" header or a blank line before them.
                if (FindTable(tbl2.Name) == null && !tbl2.Name.StartsWith("form_"))
                {
                    diff.Add(" - SUPERFLUOUS TABLE: " + tbl2.Name);
                    diff.Add("      Template: <MISSING>");
                    diff.Add("      This DB : " + tbl2.Name);
                }
            }
        }
    }

    // a table is made up of fields
    public class cTable
    {
        /// <summary>
        /// Owning database, set once by the constructor and exposed read-only through Parent.
        /// </summary>
        private cDatabase m_Database;
        public String Name { get; set; }
        public cDatabase Parent { get { return m_Database; } }
        public List<cField> Fields = new List<cField>();
        public List<cIndex> Indexes = new List<cIndex>();
        public List<cConstraint> Constraints = new List<cConstraint>();
 
        public cTable(cDatabase aDatabase)
        {
            m_Database = aDatabase;
        }

        /// <summary>
        /// Each schema row becomes one cField, so the DataTable must have "name", "type", "size"
        /// and "nullable" columns. Rows are appended, so a second call adds the fields again.
        /// </summary>
        public void BuildFields(DataTable tblFieldSchema)
        {
            foreach (DataRow dr in tblFieldSchema.Rows)
            {
                cField fld = new cField(this);
                fld.Name = dr["name"].ToString();
                fld.DataType = dr["type"].ToString();
                fld.Size = PSLib.cDBFuncs.ToInt(dr["size"]);
                fld.IsNullable = PSLib.cDBFuncs.ToBool(dr["nullable"]);
                Fields.Add(fld);
            }
        }

        public void BuildIndexes(DataTable tblIndexSchema)
        {
            foreach (DataRow dr in tblIndexSchema.Rows)
            {
                if (!PSLib.cDBFuncs.ToBool(dr["isprimary"]))
                {
                    // primary key indexes are created as part of the primary key constraint
                    cIndex idx = new cIndex(this);
                    idx.Name = dr["name"].ToString();
                    idx.Unique = PSLib.cDBFuncs.ToBool(dr["isunique"]);
                    Indexes.Add(idx);
                }
            }
        }

        /// <summary>
        /// Each row becomes one cConstraint; the integer in "deleteaction" is cast straight to
        /// eConstraintAction, so the column must hold that enum's numeric values.
        /// </summary>
        public void BuildConstraints(DataTable tblConstraintSchema)
        {
            foreach (DataRow dr in tblConstraintSchema.Rows)
            {
                cConstraint fk = new cConstraint(this);
                fk.Name = dr["name"].ToString();
                fk.ptable = dr["ptable"].ToString();
                fk.pfield = dr["pfield"].ToString();
                fk.ftable = dr["ftable"].ToString();
                fk.ffield = dr["ffield"].ToString();
                fk.DeleteAction = (ObvaNex.eConstraintAction)PSLib.cDBFuncs.ToInt(dr["deleteaction"]);
                Constraints.Add(fk);
            }
        }

        public cField FindField(String Name)
        {
            foreach (cField fld in Fields)
            {
                if (fld.Name == Name)
                    return fld;
            }
            return null;
        }

        public cIndex FindIndex(String Name)
        {
            foreach (cIndex idx in Indexes)
            {
                if (idx.Name == Name)
                    return idx;
            }
            return null;
        }

        public cConstraint FindConstraint(String Name)
        {
            foreach (cConstraint consts in Constraints)
            {
                if (consts.Name == Name)
                    return consts;
            }
            return null;
        }

		/// <summary>
		/// Pairs constraints by content instead of by name. CompareTo ignores Name, so this returns
		/// the first constraint with the same ptable, pfield, ftable, ffield and delete action, or
		/// null if there is none.
		/// </summary>
		public cConstraint FindMatchingConstraint(cConstraint aConstraint)
		{
			foreach (cConstraint consts in Constraints)
			{
				if (consts.CompareTo(aConstraint))
					return consts;
			}
			return null;
		}

        /// <summary>
        /// Appends this table's differences against tbl2 to diff, which may already hold lines for
        /// other tables. The blank line and "[name]" header are added only before the first
        /// reported item, found by searching diff for the header text, so a table without
        /// differences writes nothing.
        /// </summary>
        public void BuildDifferenceList(cTable tbl2, List<String> diff, bool IgnoreFieldSizeDifferences)
        {
            // loop through fields of table
            foreach (cField fld in Fields)
            {
                // A field found by name is reported only when CompareTo fails; since the names
                // already match, this depends on type, nullability and, unless ignored, size.
                cField fld2 = tbl2.FindField(fld.Name);
                if (fld2 == null)
                {
                    // field missing from other table
                    if (!diff.Contains("[" + this.Name + "]"))
                    {
                        diff.Add("");
                        diff.Add("[" + this.Name + "]");
                    }
                    diff.Add(" - FIELD MISSING: " + this.Name + "." + fld.Name);
                    diff.Add("      Template: " + fld.ToString());
                    diff.Add("      This DB : <MISSING>");
                }
                else
                {
                    // field found - compare their properties
                    if (!fld.CompareTo(fld2, IgnoreFieldSizeDifferences))
                    {
                        if (!diff.Contains("[" + this.Name + "]"))
                        {
                            diff.Add("");
                            diff.Add("[" + this.Name + "]");
                        }
                        diff.Add(" - FIELD DIFFERENT: " + this.Name + "." + fld.Name);
                        diff.Add("      Template: " + fld.ToString());
                        diff.Add("      This DB : " + fld2.ToString());
                    }
                }
            }

            // loop through superfluous fields in other database
            foreach (cField fld2 in tbl2.Fields)
            {
                // Fields that exist only in tbl2 are reported as superfluous, with the template
                // side shown as <MISSING>.
                if (this.FindField(fld2.Name) == null)
                {
                    if (!diff.Contains("[" + this.Name + "]"))
                    {
                        diff.Add("");
                        diff.Add("[" + this.Name + "]");
                    }
                    diff.Add(" - SUPERFLUOUS FIELD: " + this.Name + "." + fld2.Name);
                    diff.Add("      Template: <MISSING>");
                    diff.Add("      This DB : " + fld2.ToString());
                }
            }

            // loop through indexes
            foreach (cIndex idx in Indexes)
            {
                // Indexes are paired by name, so CompareTo in effect checks only the Unique flag.
                // A missing index prints just the template line.
                cIndex idx2 = tbl2.FindIndex(idx.Name);
                if (idx2 == null)
                {
                    // index missing from other table
                    if (!diff.Contains("[" + this.Name + "]"))
                    {
                        diff.Add("");
                        diff.Add("[" + this.Name + "]");
                    }
                    diff.Add(" - INDEX MISSING: " + idx.Name);
                    diff.Add("      Template: " + idx.ToString());
                }
                else
                {
                    // index found - compare their properties
                    if (!idx.CompareTo(idx2))
                    {
                        if (!diff.Contains("[" + this.Name + "]"))
                        {
                            diff.Add("");
                            diff.Add("[" + this.Name + "]");
                        }
                        diff.Add(" - INDEX DIFFERENT: " + idx.Name);
                        diff.Add("      Template: " + idx.ToString());
                        diff.Add("      This DB : " + idx2.ToString());
                    }
                }
            }

            // loop through constraints
            foreach (cConstraint fk in Constraints)
            {
                // The constraint is looked up by name first, and if that fails, any constraint in
                // tbl2 with the same content counts as found. Example: template FK_A and another
                // DB's FK_B with identical table, field and delete-action values:
                // FindConstraint("FK_A") returns null, FindMatchingConstraint returns FK_B,
                // CompareTo is then true, and nothing is reported even though the names differ.
                cConstraint fk2 = tbl2.FindConstraint(fk.Name);
				if (fk2 == null)
				{
					fk2 = tbl2.FindMatchingConstraint(fk);  // maybe it just has a different name
				}
                if (fk2 == null)
                {
                    // constraint missing from other table
                    if (!diff.Contains("[" + this.Name + "]"))
                    {
                        diff.Add("");
                        diff.Add("[" + this.Name + "]");
                    }
                    diff.Add(" - CONSTRAINT MISSING: " + this.Name + "." + fk.Name);
                    diff.Add("      Template: " + fk.ToString());
                }
                else
                {
                    // constraint found - compare their properties
                    if (!fk.CompareTo(fk2))
                    {
                        if (!diff.Contains("[" + this.Name + "]"))
                        {
                            diff.Add("");
                            diff.Add("[" + this.Name + "]");
                        }
                        diff.Add(" - CONSTRAINT DIFFERENT: " + this.Name + "." + fk.Name);
                        diff.Add("      Template: " + fk.ToString());
                        diff.Add("      This DB : " + fk2.ToString());
                    }
                }
            }
        }
    }

    // a field is part of a table
    public class cField
    {
        private cTable m_Table;
        public String Name { get; set; }
        public String DataType { get; set; }
        public int Size { get; set; }
        public bool IsNullable { get; set; }
        public cTable Parent { get { return m_Table; } }

        public cField(cTable aTable)
        {
            m_Table = aTable;
        }

        /// <summary>
        /// True only when every listed property is equal; with IgnoreFieldSizeDifferences set,
        /// sizes 50 and 100 compare equal. DataType is compared as a case-sensitive string.
        /// </summary>
        public Boolean CompareTo(cField aField, bool IgnoreFieldSizeDifferences)
        {
            return (Name == aField.Name &&
                    DataType == aField.DataType &&
                    (IgnoreFieldSizeDifferences || Size == aField.Size) &&
                    IsNullable == aField.IsNullable);
        }

        /// <summary>
        /// Text used on the Template and This DB lines, for example "code | varchar | 20 | not
        /// null".
        /// </summary>
        public override String ToString()
        {
            return Name + " | " + DataType + " | " + Size.ToString() + " | " + (IsNullable ? "nullable" : "not null");
        }
    }

    // an index is part of a table
    public class cIndex
    {
        private cTable m_Table;
        public String Name { get; set; }
        public bool Unique { get; set; }
        public cTable Parent { get { return m_Table; } }

        public cIndex(cTable aTable)
        {
            m_Table = aTable;
        }

        /// <summary>
        /// Compares Name and Unique only; Parent is not considered.
        /// </summary>
        public Boolean CompareTo(cIndex aIndex)
        {
            return (Name == aIndex.Name && Unique == aIndex.Unique);
        }

        /// <summary>
        /// A non-unique index prints as its name followed by " | " and nothing after it.
        /// </summary>
        public override String ToString()
        {
            return Name + " | " + (Unique ? "unique" : "");
       }
    }

    // a constraint is part of a table
    public class cConstraint
    {
        private cTable m_Table;
        public String Name { get; set; }
        public String ptable { get; set; }
        public String pfield { get; set; }
        public String ftable { get; set; }
        public String ffield { get; set; }
        public ObvaNex.eConstraintAction DeleteAction { get; set; }
        public cTable Parent { get { return m_Table; } }

        public cConstraint(cTable aTable)
        {
            m_Table = aTable;
        }

        /// <summary>
        /// Name is not compared, which lets FindMatchingConstraint pair constraints whose names
        /// differ; every other property must match exactly.
        /// </summary>
        public Boolean CompareTo(cConstraint aConstraint)
        {
            return
                ptable == aConstraint.ptable &&
                pfield == aConstraint.pfield &&
                ftable == aConstraint.ftable &&
                ffield == aConstraint.ffield &&
                DeleteAction == aConstraint.DeleteAction;
        }

        /// <summary>
        /// The delete action appears by its enum member name.
        /// </summary>
        public override String ToString()
        {
            return Name + " | " + ptable + "." + pfield + " -> " + ftable + "." + ffield + " | " + DeleteAction.ToString();
        }
    }
}
