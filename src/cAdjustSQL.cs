/*
 * Rewrites SQL text before it runs by expanding @-tokens into SQL expressions or literal values.
 * AdjustSQL applies the passes in a fixed order: name tokens, address tokens, date tokens, @FIELDS
 * custom-field lists, user and caller-defined variables, and finally @@ prompted variables. Each
 * @@ variable gets a default chosen from the comparison operator that comes before it. Each pass
 * finds a token, takes the whole token including its ':' part, builds the replacement, substitutes
 * it and searches again. Name and address formats and user details come from public fields; the
 * custom fields and active clinic ID come from delegates that must be set before AdjustSQL is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PSLib;

namespace ObvaNex
{
	public class cAdjustSQL
	{
		public cString.eNameFormat NameFormat = 0;
		public string AddressFormat = "";
		/// <summary>
		/// Bracketed words are read as columns of the aliased table, text between them is copied as
		/// literal text, and each line break becomes '&lt;br&gt;' in the generated SQL.
		/// </summary>
		public const string DEFAULT_ADDRESS_FORMAT = 
                "[Name]" + "\r\n" + 
                "[Company]" + "\r\n" + 
                "[Address1]" + "\r\n" + 
                "[Address2]" + "\r\n" + 
                "[Address3]" + "\r\n" + 
                "[TownCity]" + "\r\n" + 
                "[County]" + "\r\n" + 
                "[Postcode]" + "\r\n" + 
                "[Country]";
		public long LONG_USER_STAFF_ID;
		protected string STR_USER_STAFF_ID { get { return LONG_USER_STAFF_ID.ToString(); } }
		public string STR_USER_KNOWNAS = "";
		public string STR_USER_NAME = "";

		public delegate string del_GetCustomFieldsForTable(string tblname);
		public del_GetCustomFieldsForTable GetCustomFieldsForTable;

		public delegate long del_GetActiveClinicID();
		public del_GetActiveClinicID GetActiveClinicID;

        private Dictionary<string,string> m_SQLVariables = new Dictionary<string, string>();
        public Dictionary<string, string> SQLVariables { get { return m_SQLVariables; } }

        /// <summary>
        /// Does nothing here; it is virtual so a derived class can add its own cleanup.
        /// </summary>
        public virtual void CleanUp()
        {
            ; //NOP
        }

        public virtual string AdjustSQL(string sql)
        {
            sql = AdjustSQLForNames(sql, NameFormat);
            sql = AdjustSQLForAddresses(sql, AddressFormat);
            sql = AdjustSQLForFunctions(sql);
            sql = AdjustSQLForCustomATFields(sql);
            sql = AdjustSQLForSystemVariables(sql);
            sql = AdjustSQLForPromptedVars(sql);
            return sql;
        }

        private string ReplaceSQLVariable(string SQL, string VarName, string Value)
        {
            SQL = cString.StrReplaceNC(SQL, "'" + VarName + "'", Value);
            SQL = cString.StrReplaceNC(SQL, VarName, Value);
            return SQL;
        }

        private string AdjustSQLForCustomATFields(string sql)
        {
            if (GetCustomFieldsForTable == null)
                return sql;

            string varname = "@FIELDS";
            int a = cString.StrIndexOfNonQuoted(sql, varname);
            while (a > 0)
            {                                              
                int b = a;
                // The token runs up to the first space, quote, comma, ')', CR or LF, or to the end
                // of the text; in "select @FIELDS:client, x" the token is "@FIELDS:client".
                while (b < sql.Length && sql[b] != ' ' && sql[b] != '\'' && sql[b] != ',' && sql[b] != ')' && sql[b] != '\r' && sql[b] != '\n')
                    b++;
                string localvariable = sql.Substring(a, b - a);

                string TableName = cString.StrGetValue(localvariable, ':');
                // The delegate's text is inserted as is, and every copy of the same token, quoted
                // or bare, is replaced in one go.
                string FieldsList = GetCustomFieldsForTable(TableName);

                sql = cString.StrReplaceNC(sql, "'" + localvariable + "'", FieldsList);
                sql = cString.StrReplaceNC(sql, localvariable, FieldsList);

                a = cString.StrIndexOfNonQuoted(sql, varname);
            }

            return sql;
        }

        private string AdjustSQLForSystemVariables(string sql)
        {
            // The staff ID goes in unquoted, the two names go through cDBFuncs.GetSQLString, and
            // the clinic ID goes through cDBFuncs.ToString.
            sql = ReplaceSQLVariable(sql, "@CURRENT_USER_ID", STR_USER_STAFF_ID);
            sql = ReplaceSQLVariable(sql, "@CURRENT_USER_KNOWNAS", cDBFuncs.GetSQLString(STR_USER_KNOWNAS));
            sql = ReplaceSQLVariable(sql, "@CURRENT_USER_NAME", cDBFuncs.GetSQLString(STR_USER_NAME));
            sql = ReplaceSQLVariable(sql, "@ACTIVE_CLINIC_ID", cDBFuncs.ToString(GetActiveClinicID()));

            // Caller variables are applied after the built-in ones, so a key such as
            // "CURRENT_USER_ID" cannot override them: the built-in token is already gone by then.
            foreach (string key in m_SQLVariables.Keys)
                sql = ReplaceSQLVariable(sql, "@" + key, m_SQLVariables[key]);

            return sql;
        }

        private string AdjustSQLForAddresses(string sql, string AddressFormat = "")
        {
            // Address columns in output order; "company" is added at the front only after the
            // @ADDRESS_NOCOMPANY pass, so only @ADDRESS_NOPER includes it.
            List<string> fields = new List<string>(new string[] { "address1", "address2", "address3", "towncity", "county", "postcode", "country" });

            // The two suffixed tokens are expanded before plain @ADDRESS, because "@ADDRESS" is a
            // prefix of both and would otherwise match them.
            string varname = "@ADDRESS_NOCOMPANY";
            int a = cString.StrIndexOfNonQuoted(sql, varname);
            while (a >= 0)  
            {
                // get the rest of the function
                string localvariable = cString.StrGetBetween(sql, a, new char[] { ' ', ',', ')', '\r', '\n', '\'' });
                string TableAlias = cString.StrGetValue(localvariable, ':');

                // Builds the title-first-last name followed by '<br>', then adds each address
                // column with '<br>' after it, and null or empty columns add nothing. For alias p
                // the result starts "(" + name expression + " || '<br>' || case (p.address1 is
                // null or p.address1='') ...".
                string TargetFunctionStr = "(" + GetSQLFullname(cString.eNameFormat.eTitleFirstnameLastname, TableAlias, "") + " || '<br>' ";
                foreach (string str in fields)
                {
                    string fieldname = TableAlias + "." + str;
                    TargetFunctionStr = TargetFunctionStr + "|| case (" + fieldname + " is null or " + fieldname + "='') when true then ('') else (" + fieldname + " || '<br>') end ";
                }
                TargetFunctionStr = TargetFunctionStr + ")";

                // replace it with the underlying select statement
                sql = cString.StrReplaceNC(sql, "'" + localvariable + "'", TargetFunctionStr);
                sql = cString.StrReplaceNC(sql, localvariable, TargetFunctionStr);

                // get next one
                a = cString.StrIndexOfNonQuoted(sql, varname);
            }
            
            fields.Insert(0, "company");
     
            varname = "@ADDRESS_NOPER";
            a = cString.StrIndexOfNonQuoted(sql, varname);
            while (a >= 0)
            {
                // get the rest of the function
                string localvariable = cString.StrGetBetween(sql, a, new char[] { ' ', ',', ')', '\r', '\n', '\'' });
                string TableAlias = cString.StrGetValue(localvariable, ':');

                // The same columns with company first and no person name; " || " goes only between
                // parts, and the code detects the first part by the builder still being just "(".
                string TargetFunctionStr = "(";
                foreach (string str in fields)
                {
                    string fieldname = TableAlias + "." + str;
                    if (TargetFunctionStr != "(") TargetFunctionStr += " || ";
                    TargetFunctionStr = TargetFunctionStr + "case (" + fieldname + " is null or " + fieldname + "='') when true then ('') else (" + fieldname + " || '<br>') end ";
                }
                TargetFunctionStr = TargetFunctionStr + ")";

                // replace it with the underlying select statement
                sql = cString.StrReplaceNC(sql, "'" + localvariable + "'", TargetFunctionStr);
                sql = cString.StrReplaceNC(sql, localvariable, TargetFunctionStr);

                // get next one
                a = cString.StrIndexOfNonQuoted(sql, varname);
            }

            // address
            varname = "@ADDRESS";
            // Plain @ADDRESS follows AddressFormat through GetSQLAddress, with AdjustName left
            // true so that a [Name] entry becomes the full-name expression.
            a = cString.StrIndexOfNonQuoted(sql, varname);
            while (a >= 0)
            {
                // get the rest of the function
                string localvariable = cString.StrGetBetween(sql, a, new char[] { ' ', ',', ')', '\r', '\n', '\'' });
                string TableAlias = cString.StrGetValue(localvariable, ':');  

                // now build a big if based function from the address format
                string TargetFunctionStr = GetSQLAddress(AddressFormat, TableAlias);

                // replace it with the underlying select statement
                sql = cString.StrReplaceNC(sql, "'" + localvariable + "'", TargetFunctionStr);
                sql = cString.StrReplaceNC(sql, localvariable, TargetFunctionStr);

                // get next one
                a = cString.StrIndexOfNonQuoted(sql, varname);
            }

            return sql;
        }

        private string AdjustSQLForNames(string sql, cString.eNameFormat DefaultFormat)
        {
            string[] varnames = { "@NAME", "@LOOKUPNAME", "@CODELOOKUPNAME", "@FORMALNAME", "@INFORMALNAME", "@FIRSTLASTNAME", "@TITLEFIRSTLASTNAME", "@ADDRESSNAME", "@FULLNAME", "@COMPLETENAME", "@SYSTEMNAME" };
            foreach (string varname in varnames)
            {
                int a = cString.StrIndexOfNonQuoted(sql, varname);
                while (a > 0)
                {
                    int b = a;
                    while (b < sql.Length && sql[b] != ' ' && sql[b] != '\'' && sql[b] != ',' && sql[b] != ')' && sql[b] != '\r' && sql[b] != '\n')
                        b++;
                    string localvariable = sql.Substring(a, b - a);

                    string TableAlias = cString.StrGetValue(localvariable, ':');

                    // The switch has a case for every entry of varnames, so this initial 0 is
                    // always overwritten.
                    cString.eNameFormat SelectedFormat = 0;
                    switch (varname)
                    {
                        case "@NAME": SelectedFormat = DefaultFormat; break;
                        case "@LOOKUPNAME": SelectedFormat = cString.eNameFormat.eLastnameFirstname; break;
                        case "@CODELOOKUPNAME": SelectedFormat = cString.eNameFormat.eCodeLastnameFirstname; break;
                        case "@FORMALNAME": SelectedFormat = cString.eNameFormat.eTitleLastname; break;
                        case "@INFORMALNAME": SelectedFormat = cString.eNameFormat.eKnownAs; break;
                        case "@FIRSTLASTNAME": SelectedFormat = cString.eNameFormat.eFirstnameLastname; break;
                        case "@TITLEFIRSTLASTNAME": SelectedFormat = cString.eNameFormat.eTitleFirstnameLastname; break;
                        case "@ADDRESSNAME": SelectedFormat = cString.eNameFormat.eTitleFirstnameLastname; break;
                        case "@FULLNAME": SelectedFormat = cString.eNameFormat.eTitleFirstnameLastname; break;
                        case "@COMPLETENAME": SelectedFormat = cString.eNameFormat.eCompleteName; break;
                        case "@SYSTEMNAME": SelectedFormat = cString.eNameFormat.eSystemName; break;
                    }

                    // An empty AS adds no alias clause, so the expression can be placed anywhere
                    // in the SQL, not only in a select list.
                    string TargetFunctionStr = GetSQLFullname(SelectedFormat, TableAlias, "");

                    sql = cString.StrReplaceNC(sql, "'" + localvariable + "'", TargetFunctionStr);
                    sql = cString.StrReplaceNC(sql, localvariable, TargetFunctionStr);

                    a = cString.StrIndexOfNonQuoted(sql, varname);
                }
            }
            return sql;
        }

        private string AdjustSQLForFunctions(string sql)
        {
            // function converter  - replace and with a valid value
            string[] varnames = { "@NOW", "@TODAY", "@YESTERDAY", "@TOMORROW", "@THISWEEK", "@LASTWEEK", "@NEXTWEEK", "@THISMONTH", "@LASTMONTH", "@NEXTMONTH", "@THISYEAR", "@LASTYEAR", "@NEXTYEAR", "@DATE", "@YEARSAGO" };
            foreach (string varname in varnames)
            {
                int a = cString.StrIndexOfNonQuoted(sql, varname);
                while (a > 0)
                {
                    int b = a;
                    while (b < sql.Length && sql[b] != ' ' && sql[b] != '\'' && sql[b] != ',' && sql[b] != ')' && sql[b] != '\r' && sql[b] != '\n')
                        b++;
                    string localvariable = sql.Substring(a, b - a);

                    string TargetFunctionStr = localvariable;
                    switch (varname)
                    {
                        case "@NOW":
                            TargetFunctionStr = cDBFuncs.GetSQLTimeStamp(DateTime.Now);
                            break;
                        case "@TODAY":
                            TargetFunctionStr = cDBFuncs.GetSQLDate(DateTime.Today);
                            break;
                        case "@YESTERDAY":
                            TargetFunctionStr = cDBFuncs.GetSQLDate(DateTime.Today.AddDays(-1));
                            break;
                        case "@TOMORROW":
                            TargetFunctionStr = cDBFuncs.GetSQLDate(DateTime.Today.AddDays(1));
                            break;
                        case "@THISWEEK":
                            TargetFunctionStr = cDBFuncs.GetSQLDate(cDateTime.DTGetWeekStart(DateTime.Today));
                            break;
                        case "@LASTWEEK":
                            // @LASTWEEK and @NEXTWEEK move the date by seven days before taking
                            // the week start, so they give the start of the neighbouring week.
                            TargetFunctionStr = cDBFuncs.GetSQLDate(cDateTime.DTGetWeekStart(DateTime.Today.AddDays(-7)));
                            break;
                        case "@NEXTWEEK":
                            TargetFunctionStr = cDBFuncs.GetSQLDate(cDateTime.DTGetWeekStart(DateTime.Today.AddDays(7)));
                            break;
                        case "@THISMONTH":
                            TargetFunctionStr = cDBFuncs.GetSQLDate(cDateTime.DTGetMonthStart(DateTime.Today));
                            break;
                        case "@LASTMONTH":
                            TargetFunctionStr = cDBFuncs.GetSQLDate(cDateTime.DTGetMonthStart(DateTime.Today.AddMonths(-1)));
                            break;
                        case "@NEXTMONTH":
                            TargetFunctionStr = cDBFuncs.GetSQLDate(cDateTime.DTGetMonthStart(DateTime.Today.AddMonths(1)));
                            break;
                        case "@THISYEAR":
                            TargetFunctionStr = cDBFuncs.GetSQLDate(cDateTime.DTGetYearStart(DateTime.Today));
                            break;
                        case "@LASTYEAR":
                            TargetFunctionStr = cDBFuncs.GetSQLDate(cDateTime.DTGetYearStart(DateTime.Today.AddYears(-1)));
                            break;
                        case "@NEXTYEAR":
                            TargetFunctionStr = cDBFuncs.GetSQLDate(cDateTime.DTGetYearStart(DateTime.Today.AddYears(1)));
                            break;
                        case "@DATE":
                            {
                                // @DATE reads a day offset from the token; if Convert.ToInt32
                                // throws, the catch swallows it and Days stays 0, giving today. An
                                // offset of -7 gives the date one week before today.
                                string DaysAdjustStr = cString.StrGetValue(localvariable, ':');
                                int Days = 0;
                                try
                                {
                                    Days = Convert.ToInt32(DaysAdjustStr);
                                }
                                catch (Exception)
                                {
                                }
                                TargetFunctionStr = cDBFuncs.GetSQLDate(DateTime.Today.AddDays(Days));
                            }
                            break;
                        case "@YEARSAGO":
                            {
                                // @YEARSAGO falls back to 1 year on a bad value and always returns
                                // 1 January: with current year Y and Years 3, the result is 1
                                // January of Y-3.
                                string YearsAdjustStr = cString.StrGetValue(localvariable, ':');
                                int Years = 1;
                                try
                                {
                                    Years = Convert.ToInt32(YearsAdjustStr);
                                }
                                catch (Exception)
                                {
                                }
                                TargetFunctionStr = cDBFuncs.GetSQLDate(new DateTime(DateTime.Today.Year - Years, 1, 1));
                            }
                            break;
                    }

                    // replace it with the underlying select statement
                    sql = sql.Remove(a, localvariable.Length);
                    // Together with the Remove above, this swaps only this occurrence, at its
                    // position, whereas the other passes replace every copy. Any quotes around the
                    // token stay in place, and the search then restarts on the changed text.
                    sql = sql.Insert(a, TargetFunctionStr);

                    // get next one
                    a = cString.StrIndexOfNonQuoted(sql, varname);
                }
            }

            return sql;
        }

        /// <summary>
        /// @@ tokens are found with plain IndexOf and replaced with string.Replace, not the cString
        /// helpers.
        /// </summary>
        private string AdjustSQLForPromptedVars(string sql)
        {
            // replace here with default values, if the user has defined some
            int a = sql.IndexOf(@"@@");
            while (a > 0)
            {
                int b = a;
                while (b < sql.Length && sql[b] != ' ' && sql[b] != '\'' && sql[b] != ',' && sql[b] != ')' && sql[b] != '\r' && sql[b] != '\n')
                    b++;
                string localvariable = sql.Substring(a, b - a);

                // The default is chosen from the text before the token's first occurrence, and the
                // Replace calls below apply that one value to every copy of the token, even copies
                // that follow a different operator.
                string defaultvalue = GetSQLPromptedVarDefault(localvariable, sql);

                sql = sql.Replace("'" + localvariable + "'", defaultvalue);
                sql = sql.Replace(localvariable, defaultvalue);

                a = sql.IndexOf(@"@@");
            }
            return sql;
        }

        /// <summary>
        /// The type comes from the token's ':' part, and the operator from the six characters
        /// before the token. For numbers and dates, '&gt;' gives the type's minimum and '&lt;' its
        /// maximum, so those range tests pass for ordinary values. Example: in "where qty &gt; "
        /// followed by an int prompt, beforestr is "qty &gt; ", which contains '&gt;', so
        /// int.MinValue is returned.
        /// </summary>
        public string GetSQLPromptedVarDefault(string FullVariable, string sql)
        {
            int a = sql.IndexOf(FullVariable);
            // When the token starts within the first six characters, the window starts at 0 and
            // can include part of the token itself.
            string beforestr = sql.Substring(Math.Max(0, a - 6), 6).ToLower();

            string dbtype = cString.StrGetValue(FullVariable, ':').ToLower();
            switch (dbtype)
            {
                case "int":
                    // '>' is tested before '<', so "<>" and ">=" both count as '>' and return the
                    // minimum.
                    if (beforestr.Contains(">"))
                        return int.MinValue.ToString();
                    if (beforestr.Contains("<"))
                        return int.MaxValue.ToString();
                    return 0.ToString();

                case "long":
                    if (beforestr.Contains(">"))
                        return long.MinValue.ToString();
                    if (beforestr.Contains("<"))
                        return long.MaxValue.ToString();
                    return 0.ToString();

                case "double":
                    if (beforestr.Contains(">"))
                        return double.MinValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    if (beforestr.Contains("<"))
                        return double.MaxValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    return 0.ToString();

                case "bool":
                    // For bool, an '=' in the window gives "true"; anything else gives the SQL
                    // keyword null.
                    if (beforestr.Contains("="))
                        return "true";
                    else
                        return "null";

                case "date":
                    if (beforestr.Contains(">"))
                        return cDBFuncs.GetSQLDate(DateTime.MinValue);
                    if (beforestr.Contains("<"))
                        return cDBFuncs.GetSQLDate(DateTime.MaxValue);
                    // With neither '>' nor '<' a date prompt defaults to today; the timestamp case
                    // below uses midnight of today.
                    return cDBFuncs.GetSQLDate(DateTime.Today);

                case "timestamp":
                case "datetime":
                    if (beforestr.Contains(">"))
                        return cDBFuncs.GetSQLTimeStamp(DateTime.MinValue);
                    if (beforestr.Contains("<"))
                        return cDBFuncs.GetSQLTimeStamp(DateTime.MaxValue);
                    return cDBFuncs.GetSQLTimeStamp(DateTime.Today);

                default:
                    // "not like" does not fit in the six characters of beforestr, so ten are read.
                    if (sql.Substring(Math.Max(0, a - 10), Math.Min(a, 10)).ToLower().Contains("not like"))
                        return "''";
                    // "not like" is tested first because its text also contains "like"; a like
                    // test gets the '%' wildcard, and anything else gets an empty string literal.
                    if (beforestr.Contains("like"))
                        return "'%'";
                    return "''";
            }
        }

        /// <summary>
        /// The overloads differ only in where the column names come from: bare names, bare names
        /// with an alias, or names prefixed by a table alias. Each passes them on to the
        /// eight-argument form.
        /// </summary>
        public string GetSQLFullname(cString.eNameFormat NameFormat)
        {
            return GetSQLFullname(NameFormat, "title", "firstname", "middlename", "lastname", "knownas", "code", "");
        }

        public string GetSQLFullname(cString.eNameFormat NameFormat, string AS)
        {
            return GetSQLFullname(NameFormat, "title", "firstname", "middlename", "lastname", "knownas", "code", AS);
        }

        public string GetSQLFullname(cString.eNameFormat NameFormat, string TableNamePrefix, string AS)
        {
            return GetSQLFullname(NameFormat, 
                TableNamePrefix + ".title", 
                TableNamePrefix + ".firstname", 
                TableNamePrefix + ".middlename",  
                TableNamePrefix + ".lastname",
                TableNamePrefix + ".knownas",
                TableNamePrefix + ".code", 
                AS);
        }

        /// <summary>
        /// Builds one SQL string expression joined with ||. Optional parts are wrapped in case ...
        /// when true then ('') so that a null or empty column adds nothing, while the last name L
        /// is concatenated directly. With T=p.title and L=p.lastname, eTitleLastname gives "(case
        /// (p.title is null or p.title='') when true then ('') else (p.title || ' ') end ||
        /// p.lastname) ". Formats without a case here throw.
        /// </summary>
        public string GetSQLFullname(cString.eNameFormat NameFormat, string T, string F, string M, string L, string K, string C, string AS)
        {
            // A non-empty AS becomes " as " plus the alias; an empty one adds nothing.
            AS = AS != "" ? " as " + AS : "";
            switch (NameFormat)
            {
                case cString.eNameFormat.eLastnameFirstname:
                    // Produces "Last, First Middle Title (KnownAs)[Code]"; the code is cast to
                    // varchar(20) and left out only when it is null.
                    return "(" + L + " || ', ' || " +
                        " case (" + F + " is null or " + F + "='') when true then ('') else (" + F + " || ' ') end || " +
                        " case (" + M + " is null or " + M + "='') when true then ('') else (" + M + " || ' ') end || " +
                        " case (" + T + " is null or " + T + "='') when true then ('') else (" + T + " || ' ') end || " +
                        " case (" + K + " is null or " + K + "='') when true then ('') else ('(' || " + K + " || ')') end || " +
                        " case (" + C + " is null) when true then ('') else ('[' || cast(" + C + " as varchar(20)) || ']') end) " + AS;

                case cString.eNameFormat.eCodeLastnameFirstname:
                    // Produces "Code: Last, First Middle Title (KnownAs)".
                    return "(case (" + C + " is null) when true then ('') else (cast(" + C + " as varchar(20)) || ': ') end || " + L + " || ', ' || " +
                        " case (" + F + " is null or " + F + "='') when true then ('') else (" + F + " || ' ') end || " +
                        " case (" + M + " is null or " + M + "='') when true then ('') else (" + M + " || ' ') end || " +
                        " case (" + T + " is null or " + T + "='') when true then ('') else (" + T + " || ' ') end || " +
                        " case (" + K + " is null or " + K + "='') when true then ('') else ('(' || " + K + " || ')') end) " + AS;

                case cString.eNameFormat.eFirstnameLastname:
                    return "(case (" + F + " is null or " + F + "='') when true then ('') else (" + F + " || ' ') end || " + L + ") " + AS;

                case cString.eNameFormat.eTitleFirstnameLastname:
                    return "(case (" + T + " is null or " + T + "='') when true then ('') else (" + T + " || ' ') end || " +
                        " case (" + F + " is null or " + F + "='') when true then ('') else (" + F + " || ' ') end || " + L + ") " + AS;

                case cString.eNameFormat.eTitleLastname:
                    return "(case (" + T + " is null or " + T + "='') when true then ('') else (" + T + " || ' ') end || " + L + ") " + AS;

                case cString.eNameFormat.eKnownAs:
                    // Uses the known-as name, then falls back to the first name, then to empty;
                    // the last name is not included.
                    return "(case (" + K + " is null or " + K + "='') when true then (case (" + F + " is null or " + F + "='') when true then ('') else (" + F + ") end) else (" + K + ") end) " + AS;

                case cString.eNameFormat.eKnownAsLastname:
                    // Like eKnownAs but with a space and the last name appended.
                    return "(case (" + K + " is null or " + K + "='') when true then (case (" + F + " is null or " + F + "='') when true then ('') else (" + F + " || ' ') end) else (" + K + " || ' ') end || " + L + ") " + AS;

                case cString.eNameFormat.eCompleteName:
                    // The known-as name is wrapped in single quotes: the SQL literal '''' is one
                    // quote character, giving "Title First 'KnownAs' Middle Last".
                    return "(case (" + T + " is null or " + T + "='') when true then ('') else (" + T + " || ' ') end || " +
                        " case (" + F + " is null or " + F + "='') when true then ('') else (" + F + " || ' ') end || " +
                        " case (" + K + " is null or " + K + "='') when true then ('') else (''''||" + K + "||''' ') end || " +
                        " case (" + M + " is null or " + M + "='') when true then ('') else (" + M + " || ' ') end || " + L + ") " + AS;

                case cString.eNameFormat.eSystemName:
                    // Joins all six parts with the literal text "||" as separator; inside quotes
                    // '||' is data, not the operator. Title, first, middle and known-as names are
                    // coalesced to '', so every separator always appears.
                    return "(coalesce(" + T + ",'')||'||'||coalesce(" + F + ",'')||'||'||coalesce(" + M + ",'')||'||'||" + L + "||'||'||coalesce(" + K + ",'')||'||'||cast(" + C + " as varchar(20))) " + AS;

                default:
                    throw new Exception("GetSQLFullname unknown type : " + NameFormat.ToString());
            }
        }

        /// <summary>
        /// Turns an address layout into one SQL expression for the table TablePrefix. Parsing
        /// splits the layout into field segments, marked internally with a leading ':' and already
        /// prefixed "alias.", and literal segments; the build loop then joins these with ||.
        /// </summary>
        public string GetSQLAddress(string AddressFormat, string TablePrefix, bool AdjustName = true)
        {
            // set default
            if (AddressFormat == "") AddressFormat = DEFAULT_ADDRESS_FORMAT;

            // format the string so that we can do a simple search and replace to build the sql
            AddressFormat = AddressFormat.ToLower().Replace("\r", "");
            // Field names and literal text are lowercased, and after carriage returns are dropped
            // each newline becomes "<br>", so "\r\n" and "\n" give the same result.
            AddressFormat = AddressFormat.ToLower().Replace("\n", "<br>");

            // now parse it by string and [stuff]
            List<String> strs = new List<String>();
            int i = 0;
            string newstr = "";
            while (i < AddressFormat.Length)
            {
                if (AddressFormat[i] == '[')    // word starts
                {
                    i++;
                    newstr = ":" + TablePrefix + ".";
                    while (i < AddressFormat.Length && AddressFormat[i] != ']') // word ends
                    {
                        newstr = newstr + AddressFormat[i];
                        i++;
                    }
                    // For an unclosed '[' the word runs to the end of the format; this step then
                    // leaves i past the end, and the outer loop stops.
                    i++;    // jump the ]
                    strs.Add(newstr);
                }
                else // notword
                {
                    newstr = "";
                    while (i < AddressFormat.Length && AddressFormat[i] != '[')  // notword ends
                    {
                        newstr = newstr + AddressFormat[i];
                        i++;
                    }
                    strs.Add(newstr);
                }
            }

            // now build the sql itself
            string resultstr = "";
            string thisstr = "";
            string nextstr = "";
            // Example with prefix p and format "[Name]\r\n[Postcode]": the segments are ":p.name",
            // "<br>" and ":p.postcode", giving "case(p.name is null or p.name='') when true then
            // ('<br>') else (p.name || '<br>') end || coalesce(p.postcode, '')".
            for (int j = 0; j < strs.Count; j++)
            {
                thisstr = strs[j];
                nextstr = (j + 1 < strs.Count) ? strs[j+1] : "";

                if (resultstr != "") resultstr = resultstr + " || ";

                // word
                if (thisstr.StartsWith(":"))
                {
                    thisstr = thisstr.TrimStart(':');

                    // A field followed by literal text absorbs that text: the text is emitted only
                    // when the field has a value, and j++ skips the literal. If the literal holds
                    // '<br>', an empty field still yields '<br>'. A field at the end, or one
                    // followed directly by another field, becomes coalesce(field, '').
                    if (nextstr.Length > 0 && !nextstr.StartsWith(":"))   // is notword following ?
                    {
                        // output -> ("case (" + F + "<>'') when true then (" + F + " || '" + nextstr + "') else ('') end ")

                        bool ContainsBR = nextstr.Contains("<br>");

                        resultstr = resultstr + "case(" + thisstr + " is null or " + thisstr + "='') when true then (" + (ContainsBR ? "'<br>'" : "''") + ") else (" + thisstr + " || '" + nextstr + "') end ";
                        j++;    // jump the notword string  
                    }
                    else
                    {
                        // output -> "coalesce(field, '')"
                        resultstr = resultstr + "coalesce(" + thisstr + ", '')";
                    }
                }
                else	// notword
                {
                    // output -> "'text'"
                    resultstr = resultstr + "'" + thisstr + "'";
                }
            }

            // With AdjustName, each "alias.name" produced from a [Name] entry is replaced by the
            // title-first-last name expression.
            if (AdjustName)
                resultstr = resultstr.Replace(TablePrefix + ".name", GetSQLFullname(cString.eNameFormat.eTitleFirstnameLastname, TablePrefix, ""));

            return "(" + resultstr + ")";
        }
	}
}
