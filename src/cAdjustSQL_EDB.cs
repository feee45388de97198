/*
 * Rewrites each SQL statement passed to AdjustSQL for the EDB database, after the base class
 * adjustment, through a fixed chain of text substitutions. The chain first flattens the statement
 * to one line and swaps types, pattern matching and trim syntax outside quoted text. It then
 * expands selects from view_ tables into the view's own SQL, rewrites top into range, and adds a
 * generated id and audit columns to inserts and updates. Deletes are handed to cDB_RefInt, and a
 * last pass tags bare date and time literals with their type keyword.
 */
using System;
using System.Collections.Generic;

namespace ObvaNex
{
    public class cAdjustSQL_EDB : cAdjustSQL
    {
        public delegate string del_GetViewSQLSource( string viewname );
        /// <summary>
        /// Supplies the source SQL of a named view. AdjustSQL_FROMView calls it without a null
        /// check, so it must be assigned before any select from a view_ table is adjusted.
        /// </summary>
        public del_GetViewSQLSource GetViewSQLSource;

        private bool m_suppressRecordStamping = false;

        /// <summary>
        /// When true, inserts still get a generated id but no created or updated columns, and
        /// updates get no columns added at all.
        /// </summary>
        public bool SuppressRecordStamping
        {
            get { return m_suppressRecordStamping; }
            set { m_suppressRecordStamping = value;  }
        }

        public override string AdjustSQL(string sql)
        {
            sql = base.AdjustSQL(sql);
            
            sql = sql.Replace( "E'\\n'", "#10" );
            // Line breaks are dropped or turned into spaces before the substitutions, so patterns
            // such as " text," and the view name delimiters match on a single line.
            sql = sql.Replace("\r", "");
            sql = sql.Replace("\n", " ");
            sql = PSLib.cString.StrReplaceNonQuoted(sql, " text,", " clob,", '\'', true);
            sql = PSLib.cString.StrReplaceNonQuoted(sql, " text;", " clob;", '\'', true);

            sql = PSLib.cString.StrReplaceNonQuoted(sql, "bytea", "blob", '\'', true); 
            // ilike is folded into like first, so the next step gives both forms the same UNI_CI
            // collation.
            sql = PSLib.cString.StrReplaceNonQuoted(sql, " ilike ", " like ", '\'', true);
            sql = PSLib.cString.StrReplaceNonQuoted(sql, " like ", " COLLATE UNI_CI like ", '\'', true );
            // rtrim becomes trim, and every trim is then given the explicit both-sides space form.
            // A call already written as trim(both ' ' from x) comes out as trim(both ' ' from both
            // ' ' from x), and the last step collapses it back.
            sql = PSLib.cString.StrReplaceNonQuoted(sql, "rtrim(", "trim(", '\'', true); 
            sql = PSLib.cString.StrReplaceNonQuoted(sql, "rtrim (", "trim (", '\'', true);
            sql = PSLib.cString.StrReplaceNonQuoted(sql, "trim(", "trim(both ' ' from ", '\'', true);
            sql = PSLib.cString.StrReplaceNonQuoted(sql, "trim (", "trim(both ' ' from ", '\'', true);
            sql = PSLib.cString.StrReplaceNonQuoted(sql, "trim(both ' ' from both ' ' from ", "trim(both ' ' from ", '\'', true);                        
            
            // View expansion looks for "top 0" and adds its own, so top is rewritten after it.
            sql = AdjustSQL_FROMView(sql);
            sql = AdjustSQL_TOP(sql);
            sql = AdjustSQL_Insert(sql);
            sql = AdjustSQL_Update(sql);
            sql = AdjustSQL_Delete(sql);
            
            // Runs last, so any literal added by the insert and update stamping is scanned too.
            sql = InsertEDB_TIMESTAMP(sql);

            return sql;
        }

        /// <summary>
        /// Each case-insensitive " top " and the digits after it become " range 0 to " plus those
        /// digits, so "select top 5 name" becomes "select range 0 to 5 name". The replacement holds
        /// no " top ", so the loop ends once every one is rewritten. With no digits the count is
        /// left empty.
        /// </summary>
        private string AdjustSQL_TOP(string SQL)
        {
            for (int ptr = SQL.IndexOf(" top ", StringComparison.CurrentCultureIgnoreCase) ; ptr >= 0; ptr = SQL.IndexOf(" top ", StringComparison.CurrentCultureIgnoreCase))
            {
                int t = ptr + 5;
                string NumTop = "";
                while (t < SQL.Length && Char.IsDigit(SQL[t])) NumTop += SQL[t++];
                SQL = SQL.Remove(ptr, 5 + NumTop.Length);
                SQL = SQL.Insert(ptr, " range 0 to " + NumTop);
            }
            return SQL;
        }

        private string ReplaceEscapeToken(string sql)
        {
            int start = 0;
            int ptr = sql.IndexOf("E'", start);
            while (ptr > 0)
            {
                start = ptr + 1;
                if (sql[ptr + 2] == '\n')  //embedded linefeed
                {
                    sql = sql.Remove(ptr, 4);
                    sql = sql.Insert(ptr, "#10");
                }
                ptr = sql.IndexOf("E'", start);
            }
            return sql;
        }

        public override void CleanUp()
        {

        }

        /// <summary>
        /// Replaces a select from a view_ table with the view's own SQL, with the outer where
        /// clause merged into each union branch; the outer select list is not kept. A [ForceView]
        /// marker is stripped and skips the expansion.
        /// </summary>
        private string AdjustSQL_FROMView(string sql)
        {
            if (PSLib.cString.StrContainsNC(sql,"[ForceView]"))
            {
                sql = PSLib.cString.StrReplaceNC(sql, "[ForceView]", "");
                return sql;
            }

            if (sql.Trim().IndexOf("select", StringComparison.CurrentCultureIgnoreCase)<0 ||
                sql.IndexOf("from view_", StringComparison.CurrentCultureIgnoreCase) < 0)
                return sql;

            // The view name runs from after "from view_" to the next space, line break or
            // semicolon.
            string viewname = "view_" + PSLib.cString.StrGetBetween(sql, "from view_", new char[] { ' ', '\r', '\n', ';' });
            string viewSQL = GetViewSQLSource(viewname);
            viewSQL = viewSQL.Replace('\r', ' ');
            //forcibly separate any union in the view sql
            viewSQL = PSLib.cString.StrReplaceNC(viewSQL, "union", "union");
            bool set0 = false;
            // A case-sensitive "top 0" after the start marks a request for no rows. Each branch
            // then gets top 0 and, below, the always-false condition (0=1).
            if (sql.IndexOf("top 0") > 0) // we are asking for an empty set
            {
                //forcibly make the view sql look empty
                viewSQL = PSLib.cString.StrReplaceNC(viewSQL, "union", " top 0 union");
                viewSQL = viewSQL.Trim(new char[] { ';', ' ' });
                viewSQL += " top 0;";
                set0 = true;
            }
            string wherecl = PSLib.cDBFuncs.SQLExtractWhere(sql);
            // Pads operators and parentheses so that splitting on spaces gives separate tokens.
            // The fixes after it rejoin "<=", ">=" and "<>", which the padding splits apart.
            wherecl = wherecl.Replace("=", " = ");
            wherecl = wherecl.Replace("< =", "<=");
            wherecl = wherecl.Replace("> =", ">=");
            wherecl = wherecl.Replace("(", "( ");
            wherecl = wherecl.Replace(")", " )");
            wherecl = wherecl.Replace("<", " <");
            wherecl = wherecl.Replace(">", " >");
            wherecl = wherecl.Replace("< >", "<>");
            string[] unions = viewSQL.Split(new string[] { "union" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < unions.Length; i++)
            {
                string vsql = unions[i];
                string modifiedwherecl = wherecl;
                // Column names are remapped only when the where clause has no subquery. A token
                // counts as a column when it is longer than one character, starts with a letter or
                // double quote, and is not in, and, or, or is. For "name = 'x'", name is mapped
                // against this branch, while = and 'x' are kept as they are.
                if (!wherecl.Contains(" select "))
                {
                    string[] vals = wherecl.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    //need to use proper column if this is the select
                    modifiedwherecl = "";
                    foreach (string val in vals)
                    {
                        if (val.Length > 1 && 
                            (Char.IsLetter(val[0]) || 
                             val[0] == '"') &&
                             val != "in" && val != "and" && val != "or" && val != "is")
                            modifiedwherecl += PSLib.cDBFuncs.SQLGetProperColName(vsql, val) + " ";
                        else
                            modifiedwherecl += val + " ";
                    }
                }
                vsql = PSLib.cDBFuncs.SQLMergeWhere(vsql, modifiedwherecl);
                if (set0) vsql = PSLib.cDBFuncs.SQLMergeWhere(vsql, "(0=1)");
                // Branches are rejoined with " union " between them and none after the last.
                if (unions.Length > 1 && i < unions.Length - 1)
                    vsql += " union ";
                unions[i] = vsql;
            }
            sql = string.Concat( unions );
            return sql;
        }

        /// <summary>
        /// Only a statement whose trimmed text starts with insert is changed. It gets a freshly
        /// generated id, plus created and updated stamps from the current time and
        /// STR_USER_STAFF_ID unless stamping is suppressed.
        /// </summary>
        private string AdjustSQL_Insert(string sql)
        {
            if (sql.Trim().IndexOf("insert", StringComparison.CurrentCultureIgnoreCase) !=0)
                return sql;
            sql = PSLib.cDBFuncs.SQLModifyInsert(sql,"id",PSLib.cDBFuncs.GenerateID().ToString(),false);
            if (!m_suppressRecordStamping)
            {
                sql = PSLib.cDBFuncs.SQLModifyInsert(sql,"updatedon",PSLib.cDBFuncs.GetSQLTimeStamp(DateTime.Now),false);
                sql = PSLib.cDBFuncs.SQLModifyInsert(sql,"updatedby_staff_id",STR_USER_STAFF_ID,false);
                sql = PSLib.cDBFuncs.SQLModifyInsert(sql,"createdon",PSLib.cDBFuncs.GetSQLTimeStamp(DateTime.Now),false);
                sql = PSLib.cDBFuncs.SQLModifyInsert(sql,"createdby_staff_id",STR_USER_STAFF_ID,false);
            }
            return sql;
        }

        /// <summary>
        /// Only a statement starting with update is stamped, with the updated time and staff id,
        /// and only when stamping is not suppressed.
        /// </summary>
        private string AdjustSQL_Update(string sql)
        {
            if (sql.Trim().IndexOf("update", StringComparison.CurrentCultureIgnoreCase) != 0)
                return sql;
            if (!m_suppressRecordStamping)
            {
                sql = PSLib.cDBFuncs.SQLModifyUpdate(sql, "updatedon", PSLib.cDBFuncs.GetSQLTimeStamp(DateTime.Now), false);
                sql = PSLib.cDBFuncs.SQLModifyUpdate(sql, "updatedby_staff_id", STR_USER_STAFF_ID, false);
            }
            return sql;
        }

        /// <summary>
        /// A delete with no where clause is returned unchanged. Otherwise the table name is the
        /// text between from and where, and the statement is replaced by the statements cDB_RefInt
        /// returns, joined with no separator.
        /// </summary>
        private string AdjustSQL_Delete(string sql)
        {
            if (sql.Trim().IndexOf("delete", StringComparison.CurrentCultureIgnoreCase) != 0)
                return sql;

            string wherecl = PSLib.cDBFuncs.SQLExtractWhere(sql);
            if (wherecl == "")
                return sql;

            string tablename = PSLib.cString.StrGetBetween(sql, "from", "where").Trim(new char[] { ' ', ';' });
            // A where clause that starts with id= once spaces are removed takes the id path, with
            // the value read from the clause by StrGetValue.
            if (wherecl.Replace(" ", "").IndexOf("id=") == 0)
            {
                long id = PSLib.cDBFuncs.ToLong(PSLib.cString.StrGetValue(wherecl));
                sql = string.Concat(cDB_RefInt.RefInt.GetDeleteSQLWhereID(tablename, id).ToArray());
            }
            else
                sql = string.Concat(cDB_RefInt.RefInt.GetDeleteSQL(tablename, wherecl).ToArray());
            return sql;

        }

        /// <summary>
        /// Prefixes quoted date-time, date and time literals with TIMESTAMP, DATE or TIME, in three
        /// separate passes. For each match the scan steps back over non-word characters, then over
        /// the preceding word, and skips the literal if that text already ends with the keyword. In
        /// "d = '&lt;date&gt;'" the preceding word is d, so " DATE " goes in before the quote.
        /// </summary>
        public string InsertEDB_TIMESTAMP(string sql)
        {
            System.Text.RegularExpressions.Regex ts = new System.Text.RegularExpressions.Regex(@"'\d{4}-\d{1,2}-\d{1,2} \d{2}:\d{2}");
            System.Text.RegularExpressions.MatchCollection mc = ts.Matches(sql);
            List<int> insertptrs = new List<int>();
            foreach (System.Text.RegularExpressions.Match m in mc)
            {
                int start = m.Index - 1;
                while (start >= 0 && !Char.IsLetterOrDigit(sql[start])) start--; //search backwards to the end of the word
                while (start >= 0 && (Char.IsLetterOrDigit(sql[start]) || sql[start] == '_')) start--; //search backwards to the start of the word
                start++;
                if (!sql.Substring(start, m.Index - start).Trim().ToLower().TrimEnd().EndsWith("timestamp"))
                    insertptrs.Add(m.Index);
            }
            // Insertions run from the last match backwards so the indexes of earlier matches stay
            // valid.
            for (int i = insertptrs.Count - 1; i >= 0; i--)
                sql = sql.Insert(insertptrs[i]," TIMESTAMP ");

            // The date pattern needs the closing quote right after the day, so date-time literals
            // handled in the first pass do not match here.
            ts = new System.Text.RegularExpressions.Regex(@"'\d{4}-\d{1,2}-\d{1,2}'");
            mc = ts.Matches(sql);
            insertptrs.Clear();
            foreach (System.Text.RegularExpressions.Match m in mc)
            {
                int start = m.Index - 1;
                while (start >= 0 && !Char.IsLetterOrDigit(sql[start])) start--; //search backwards to the end of the word
                while (start >= 0 && (Char.IsLetterOrDigit(sql[start]) || sql[start] == '_')) start--; //search backwards to the start of the word
                start++;
                if (!sql.Substring(start, m.Index - start).Trim().ToLower().TrimEnd().EndsWith("date"))
                    insertptrs.Add(m.Index);
            }
            for (int i = insertptrs.Count - 1; i >= 0; i--)
                sql = sql.Insert(insertptrs[i], " DATE ");

            ts = new System.Text.RegularExpressions.Regex(@"'\d{2}:\d{2}:\d{2}'");
            mc = ts.Matches(sql);
            insertptrs.Clear();
            foreach (System.Text.RegularExpressions.Match m in mc)
            {
                int start = m.Index - 1;
                while (start >= 0 && !Char.IsLetterOrDigit(sql[start])) start--; //search backwards to the end of the word
                while (start >= 0 && (Char.IsLetterOrDigit(sql[start]) || sql[start] == '_')) start--; //search backwards to the start of the word
                start++;
                if (!sql.Substring(start, m.Index - start).Trim().ToLower().TrimEnd().EndsWith("time"))
                    insertptrs.Add(m.Index);
            }
            for (int i = insertptrs.Count - 1; i >= 0; i--)
                sql = sql.Insert(insertptrs[i], " TIME ");

            return sql;
        }
    }

}
