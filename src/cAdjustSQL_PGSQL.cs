/*
 * Rewrites SQL for PostgreSQL after the base adjustment. like becomes ilike outside quotes unless
 * the statement contains create table, the dayofweek extract becomes dow, [ForceView] markers are
 * removed, and top N becomes limit N.
 */
using System;
using System.Collections.Generic;

namespace ObvaNex
{
    public class cAdjustSQL_PGSQL : cAdjustSQL
    {
        public override string AdjustSQL(string sql)
        {
            sql = base.AdjustSQL(sql);
            if (!PSLib.cString.StrContainsNC(sql, "create table") )
                sql = PSLib.cString.StrReplaceNonQuoted(sql, " like ", " ilike ", '\'', true); 
            sql = PSLib.cString.StrReplaceNonQuoted(sql, "extract(dayofweek", "extract(dow", '\'', true); 
            sql = PSLib.cString.StrReplaceNC(sql, "[ForceView]", "");
            sql = AdjustSQL_TOP(sql);
            return sql;
        }

        /// <summary>
        /// Same loop as the EDB variant, but " top 5" becomes " limit 5". Since " limit " holds no
        /// " top ", the loop ends after the last rewrite.
        /// </summary>
        private string AdjustSQL_TOP(string SQL)
        {
            for (int ptr = SQL.IndexOf(" top ", StringComparison.CurrentCultureIgnoreCase) ; ptr >= 0; ptr = SQL.IndexOf(" top ", StringComparison.CurrentCultureIgnoreCase))
            {
                int t = ptr + 5;
                string NumTop = "";
                while (t < SQL.Length && Char.IsDigit(SQL[t])) NumTop += SQL[t++];
                SQL = SQL.Remove(ptr, 5 + NumTop.Length);
                SQL = SQL.Insert(ptr, " limit " + NumTop);
            }
            return SQL;
        }
    }

}
