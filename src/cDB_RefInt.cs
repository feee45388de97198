/*
 * Holds rules that each link a field of one table to a field of another, and turns them into SQL
 * text for cascading deletes, record merges, orphan clean-up and link checks. The shared RefInt
 * instance is built once from cDB_RefIntArray.Info, whose pipe-separated lines are parsed into
 * cRI_Item objects. Delete generation starts at one table and walks the rules whose mtable is that
 * table, recursing through delete rules. Restrict rules are gathered into m_SQLRestrict and run as
 * queries before the statement list is returned, and a match throws instead. The returned
 * statements are only built here, never executed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ObvaNex
{
    /// <summary>
    /// One parsed rule. The fields keep the order of the source line: mtable, mfield, ctable,
    /// cfield, op. The generated SQL matches ctable.cfield against mtable.mfield, and op picks
    /// delete, null or restrict handling.
    /// </summary>
    public class cRI_Item
    {
        public string mtable;
        public string mfield;
        public string ctable;
        public string cfield;
        public string op;

        /// <summary>
        /// Copies the first five entries of vals as given, without trimming. A shorter array throws
        /// IndexOutOfRangeException, and any entries past the fifth are ignored.
        /// </summary>
        public cRI_Item(string[] vals)
        {
            mtable = vals[0];
            mfield = vals[1];
            ctable = vals[2];
            cfield = vals[3];
            op = vals[4];
        }
    }

    public class cDB_RefInt
    {
        /// <summary>
        /// Created lazily by RefInt. There is no lock around the null test.
        /// </summary>
        private static cDB_RefInt m_refInt = null;
        /// <summary>
        /// Builds the instance from cDB_RefIntArray.Info on the first read and reuses it
        /// afterwards. Every caller therefore shares one rule list and one m_SQLRestrict.
        /// </summary>
        public static cDB_RefInt RefInt
        {
            get
            {
                if (m_refInt == null)
                {
                    m_refInt = new cDB_RefInt(cDB_RefIntArray.Info);
                }
                return m_refInt;
            }
        }

        private List<cRI_Item> m_list = new List<cRI_Item>();
        public List<cRI_Item> Items { get { return m_list; } }

        /// <summary>
        /// Select statements collected from restrict rules during one delete build, each ending in
        /// a semicolon. The public delete methods clear it, fill it through the private builders,
        /// then hand it to TestRestrictSQL. It is meaningful only between those steps.
        /// </summary>
        private string m_SQLRestrict = "";

        /// <summary>
        /// For example, "staff|id|audit|staff_id|restrict" becomes mtable staff, mfield id, ctable
        /// audit, cfield staff_id, op restrict. Blank or whitespace-only lines are skipped.
        /// </summary>
        public cDB_RefInt(string[] Lines)
        {
            foreach (string Line in Lines)
            {
                if (Line.Trim() != "")
                {
                    // Empty entries are dropped, so the length check counts only the non-empty
                    // parts. A line whose non-empty parts number anything other than five is
                    // skipped without an error.
                    string[] Vals = Line.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (Vals.Length == 5)
                    {
                        m_list.Add(new cRI_Item(Vals));
                    }
                }
            }
        }

        /// <summary>
        /// Strips double quotes and compares case-insensitively, so "\"Per\"" matches rules whose
        /// mtable is per. Returns a new list in rule order, which is empty when nothing matches. A
        /// null argument throws at Replace.
        /// </summary>
        public List<cRI_Item> GetListForMasterTable(string MasterTable)
        {
            MasterTable = MasterTable.Replace("\"","");
            List<cRI_Item> retList = new List<cRI_Item>();
            foreach (cRI_Item Item in m_list)
            {
                if (String.Compare(Item.mtable, MasterTable, true) == 0)
                {
                    retList.Add(Item);
                }
            }
            return retList;
        }

        /// <summary>
        /// Uses the same quote stripping and case-insensitive match as GetListForMasterTable, but
        /// on ctable. It gives the rules under which ChildTable points at other tables.
        /// </summary>
        public List<cRI_Item> GetListForChildTable(string ChildTable)
        {
            ChildTable = ChildTable.Replace("\"", "");
            List<cRI_Item> retList = new List<cRI_Item>();
            foreach (cRI_Item Item in m_list)
            {
                if (String.Compare(Item.ctable, ChildTable, true) == 0)
                {
                    retList.Add(Item);
                }
            }
            return retList;
        }

        /// <summary>
        /// One count query per rule whose master is MasterTable, for example "select count(per.id)
        /// from per inner join app c on (per.id=c.per_id) where per.id=5;". The child is aliased c
        /// so that self-referencing rules (per to per) join the table twice. The table name is
        /// compared as given, without the quote-stripping that GetListForMasterTable does.
        /// </summary>
        public List<string> GetAnyReferencesSQL(string MasterTable, long ID)
        {
            List<string> retList = new List<string>();
            foreach (cRI_Item Item in m_list)
            {
                if (String.Compare(Item.mtable, MasterTable, true) == 0)
                {
                    retList.Add("select count(" + Item.mtable + ".id) from " + Item.mtable + " inner join " + Item.ctable + " c on (" + Item.mtable + "." + Item.mfield + "=c." + Item.cfield + ") where " + Item.mtable + ".id=" + ID.ToString() + ";");
                }
            }
            return retList;
        }

        /// <summary>
        /// Runs each collected restrict query through cDB.DB.GetCannedTable. It throws
        /// MyDBException as soon as one returns any row, so the caller never receives statements
        /// for a delete that a restrict rule forbids. An empty m_SQLRestrict means no restrict rule
        /// was reached.
        /// </summary>
        private void TestRestrictSQL(string TableName)
        {
            if (m_SQLRestrict == "")
            {
                return;
            }
            // Each collected query ends with ';', so this split yields one query per restrict rule
            // reached, including those reached through recursion.
            string[] Vals = m_SQLRestrict.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string SQLCheck in Vals)
            {
                DataTable DT = cDB.DB.GetCannedTable(SQLCheck);
                if (DT.Rows.Count > 0)
                {
                    throw new MyDBException("Unable to delete record from " + TableName + " due to constraints");
                }
            }
        }

        /// <summary>
        /// Clears m_SQLRestrict before building, because the private builder only appends to it. It
        /// tests the restrict queries after the whole tree has been walked, so restrict rules found
        /// at any depth block the delete.
        /// </summary>
        public List<string> GetDeleteSQL(string TableName, string Where)
        {
            m_SQLRestrict = "";
            List<string> retList = GetDeleteSQL(TableName, Where, false);
            TestRestrictSQL(TableName);
            return retList;
        }

        /// <summary>
        /// Builds statements for the rows of TableName selected by Where. InRecursion suppresses
        /// the final delete of TableName itself, because the caller one level up already emits that
        /// statement. Recursion follows only delete rules, so it ends when those rules form no
        /// cycle.
        /// </summary>
        private List<string> GetDeleteSQL(string TableName, string Where, bool InRecursion)
        {
            List<string> retList = new List<string>();
            foreach (cRI_Item Item in GetListForMasterTable(TableName))
            {
                string SQL = "";
                switch (Item.op)
                {
                    case "delete":
                        // The child rows are chosen by a subquery on the master, so the same Where
                        // keeps working at any depth; each level nests one more "in (select ...)".
                        SQL = "delete from " + Item.ctable + " where " + Item.cfield + " in (select " + Item.mfield + " from " + Item.mtable + " where " + Where + ");";
                        // The grandchild statements are added before this level's own delete,
                        // because SQL is appended only after the switch. Rows pointing at the
                        // child are therefore handled while the child rows still exist for the
                        // subquery to find.
                        retList.AddRange(GetDeleteSQL(Item.ctable, Item.cfield + " in (select " + Item.mfield + " from " + Item.mtable + " where " + Where + ")", true));
                        break;
                    case "null":
                        SQL = "update " + Item.ctable + " set " + Item.cfield + "=null where " + Item.cfield + " in (select " + Item.mfield + " from " + Item.mtable + " where " + Where + ");";
                        break;
                    case "restrict":
                        // Rules whose ctable is audit select transid, and all other tables select
                        // id. Either way, any returned row makes TestRestrictSQL throw.
                        if (Item.ctable == "audit")
                        {
                            m_SQLRestrict = m_SQLRestrict + "select transid from " + Item.ctable + " where " + Item.cfield + " in (select " + Item.mfield + " from " + Item.mtable + " where " + Where + ");";
                        }
                        else
                        {
                            m_SQLRestrict = m_SQLRestrict + "select id from " + Item.ctable + " where " + Item.cfield + " in (select " + Item.mfield + " from " + Item.mtable + " where " + Where + ");";
                        }
                        break;
                }
                if (SQL != "")
                {
                    retList.Add(SQL);
                }
            }
            // At the top level the rows of TableName are deleted last, after every child
            // statement. When Where is empty, no delete for TableName is added.
            if (!InRecursion)
            {
                if (Where != "")
                {
                    retList.Add("delete from " + TableName + " where " + Where + ";");
                }
            }
            return retList;
        }

        /// <summary>
        /// Follows the same reset, build and test order as GetDeleteSQL, but selects the rows by
        /// id. For example, with TableName sess and id 3, the rule sess to app (null) gives "update
        /// app set sess_id=null where sess_id=3;". The rule sess to fileatt (delete) first
        /// recurses, giving "update link set ref_fileatt_id=null where ref_fileatt_id in (select id
        /// from fileatt where sess_id=3);". It then adds "delete from fileatt where sess_id=3;",
        /// and ends with "delete from sess where id=3;".
        /// </summary>
        public List<string> GetDeleteSQLWhereID(string TableName, long id)
        {
            m_SQLRestrict = "";
            List<string> retList = GetDeleteSQLWhereID(TableName, id, false);
            TestRestrictSQL(TableName);
            return retList;
        }

        private List<string> GetDeleteSQLWhereID(string TableName, long id, bool InRecursion)
        {
            List<string> retList = new List<string>();
            foreach (cRI_Item Item in GetListForMasterTable(TableName))
            {
                string SQL = "";
                switch (Item.op)
                {
                    case "delete":
                        // The child is matched directly against id, with no subquery. This relies
                        // on the rule's mfield holding the same value as id.
                        SQL = "delete from " + Item.ctable + " where " + Item.cfield + "="+id.ToString()+";";
                        // Deeper levels switch to the Where-based builder, using "cfield=id" as
                        // the filter on the child table.
                        retList.AddRange(GetDeleteSQL(Item.ctable, Item.cfield + "=" + id.ToString(), true));
                        break;
                    case "null":
                        SQL = "update " + Item.ctable + " set " + Item.cfield + "=null where " + Item.cfield + "=" + id.ToString() + ";";
                        break;
                    case "restrict":
                        if (Item.ctable == "audit")
                        {
                            m_SQLRestrict = m_SQLRestrict + "select transid from " + Item.ctable + " where " + Item.cfield + "=" + id.ToString() + ";";
                        }
                        else
                        {
                            m_SQLRestrict = m_SQLRestrict + "select id from " + Item.ctable + " where " + Item.cfield + "=" + id.ToString() + ";";
                        }
                        break;
                }
                if (SQL != "")
                {
                    retList.Add(SQL);
                }
            }
            if (!InRecursion)
            {
                // The row itself is always deleted last, since there is no empty-Where case here.
                retList.Add("delete from " + TableName + " where id="+id.ToString()+";");
            }
            return retList;
        }

        /// <summary>
        /// Repoints every child row that referenced SlaveID to MasterID, for each rule whose mtable
        /// is TableName, whatever its op. For example, per with MasterID 10 and SlaveID 12 gives
        /// "update app set per_id=10 where per_id=12;" among others. No statement removes the
        /// SlaveID row, and restrict checks are not run.
        /// </summary>
        public List<string> GetMergeSQL(string TableName, long MasterID, long SlaveID)
        {
            List<string> retList = new List<string>();
            foreach (cRI_Item Item in GetListForMasterTable(TableName))
            {
                string SQL = "";
                SQL = "update " + Item.ctable + " set " + Item.cfield + "=" + MasterID.ToString() + " where " + Item.cfield + "=" + SlaveID.ToString() + ";";
                retList.Add(SQL);
            }
            return retList;
        }

        /// <summary>
        /// Builds one statement per rule to repair child values with no matching master value.
        /// Delete and restrict rules remove those child rows, and null rules clear the field. Each
        /// statement works table-wide, so no id or Where is needed.
        /// </summary>
        public List<string> GetCleanUpSQL()
        {
            List<string> retList = new List<string>();
            foreach (cRI_Item Item in m_list)
            {
                string SQL = "";
                switch (Item.op)
                {
                    case "delete":
                    case "restrict":
                        SQL = "delete from " + Item.ctable + " where (" + Item.cfield + " is not null) and (" + Item.cfield + " not in (select " + Item.mfield + " from " + Item.mtable + "));";
                        break;
                    case "null":
                        // There is no "is not null" test here. A row whose cfield is already null
                        // makes "not in" unknown rather than true, so that row is not updated.
                        SQL = "update " + Item.ctable + " set " + Item.cfield + "=null where " + Item.cfield + " not in (select " + Item.mfield + " from " + Item.mtable + ");";
                        break;
                }
                if (SQL != "")
                {
                    retList.Add(SQL);
                }
            }
            return retList;
        }

        /// <summary>
        /// Builds one count per rule, whatever its op. Each count finds non-null child values that
        /// have no matching mfield in mtable, so a count of zero means that link has no orphans.
        /// </summary>
        public List<string> GetCheckRefIntSQL()
        {
            List<string> retList = new List<string>();
            foreach (cRI_Item Item in m_list)
            {
                string SQL = "select count(*) from " + Item.ctable + " where (" + Item.cfield + " is not null) and (" + Item.cfield + " not in (select " + Item.mfield + " from " + Item.mtable + "));";
                retList.Add(SQL);
            }
            return retList;
        }
    }

    /// <summary>
    /// The rule source read by RefInt. Each line is mtable|mfield|ctable|cfield|op, and the op
    /// values used are delete, null and restrict. Line order sets the order of the generated
    /// statements.
    /// </summary>
    internal static class cDB_RefIntArray
    {
        public static string[] Info = new string[]{
            "emailacc|id|emailuid|emailacc_id|delete",
"staff|id|audit|staff_id|restrict",
"dashbrd|id|dash2src|dashbrd_id|delete",
"dashbrdsrc|id|dash2src|dashbrdsrc_id|delete",
"report|id|acc|report_id|delete",
"staff|id|acc|staff_id|delete",
"clinic|id|acc|clinic_id|delete",
"accgrp|id|acc|accgrp_id|delete",
"dashbrd|id|acc|dashbrd_id|null",
"appstatus|id|app|appstatus_id|null",
"apptype|id|app|apptype_id|null",
"room|id|app|room_id|null",
"per|id|app|per_id|null",
"staff|id|app|staff_id|null",
"sess|id|app|sess_id|null",
"clinic|id|app|clinic_id|delete",
"item|id|apptype|item_id|null",
"apptypegrp|id|apptype|apptypegrp_id|null",
"apptype|id|appwait|apptype_id|null",
"clinic|id|appwait|clinic_id|delete",
"per|id|appwait|per_id|delete",
"outcome|id|cas|outcome_id|null",
"casetype|id|cas|casetype_id|null",
"per|id|cas|per_id|delete",
"staff|id|cas|staff_id|null",
"per|id|doc|per_id|delete",
"folder|id|doc|folder_id|null",
"cas|id|fileatt|cas_id|delete",
"sess|id|fileatt|sess_id|delete",
"per|id|fileatt|per_id|delete",
"flagtype|id|flag|flagtype_id|restrict",
"per|id|custom_patient_fields|per_id|delete",
"formlist|id|formlistvalue|formlist_id|delete",
"staff|id|hours|staff_id|delete",
"clinic|id|hours|clinic_id|delete",
"room|id|hours|room1_id|null",
"room|id|hours|room2_id|null",
"room|id|hours|room3_id|null",
"sess|id|img|sess_id|delete",
"cas|id|img|cas_id|delete",
"per|id|img|per_id|delete",
"apptype|id|inv|apptype_id|null",
"per|id|inv|per_id|delete",
"per|id|inv|patient_per_id|null",
"app|id|inv|app_id|null",
"clinic|id|inv|clinic_id|delete",
"staff|id|inv|staff_id|null",
"room|id|inv|room_id|null",
"inv|id|invline|inv_id|delete",
"item|id|invline|item_id|null",
"staff|id|invline|staff_id|null",
"app|id|invline|app_id|null",
"inv|id|alloc|inv_id|delete",
"pay|id|alloc|pay_id|delete",
"refund|id|alloc|refund_id|delete",
"per|id|alloc|per_id|delete",
"credit|id|alloc|credit_id|delete",
"itemcat|id|item|itemcat_id|null",
"per|id|item|supplier_per_id|null",
"staff|id|item|default_staff_id|null",
"staff|id|layout|staff_id|delete",
"report|id|layout|report_id|delete",
"app|id|link|ref_app_id|null",
"inv|id|link|ref_inv_id|null",
"per|id|link|ref_per_id|null",
"staff|id|link|ref_staff_id|null",
"cas|id|link|ref_cas_id|null",
"sess|id|link|ref_sess_id|null",
"task|id|link|ref_task_id|null",
"refund|id|link|ref_refund_id|null",
"pay|id|link|ref_pay_id|null",
"task|id|link|task_id|delete",
"msg|id|link|msg_id|delete",
"flag|id|link|flag_id|delete",
"credit|id|link|ref_credit_id|null",
"item|id|link|ref_item_id|null",
"visnote|id|link|ref_visnote_id|null",
"img|id|link|ref_img_id|null",
"fileatt|id|link|ref_fileatt_id|null",
"per|id|link|ref_cn_per_id|null",
"po|id|link|ref_po_id|null",
"ticket|id|link|ref_ticket_id|null",
"company|id|link|ref_company_id|null",
"email|id|link|ref_email_id|null",
"paymethod|id|pay|paymethod_id|restrict",
"per|id|pay|per_id|delete",
"clinic|id|pay|clinic_id|delete",
"patstatus|id|per|patstatus_id|null",
"patcat|id|per|patcat_id|null",
"contcat|id|per|contcat_id|null",
"occupation|id|per|occupation_id|null",
"referredcat|id|per|referredcat_id|null",
"maritalstatus|id|per|maritalstatus_id|null",
"clinic|id|per|clinic_id|delete",
"staff|id|per|practitioner_staff_id|null",
"per|id|per|refby_per_id|null",
"per|id|per|gp_per_id|null",
"per|id|per|resp_per_id|null",
"per|id|per|insurance_per_id|null",
"per|id|per|invrecip_per_id|null",
"per|id|per|familyhead_per_id|null",
"company|id|per|company_id|null",
"clinic|id|po|clinic_id|delete",
"per|id|po|supplier_per_id|null",
"po|id|poline|po_id|delete",
"item|id|poline|item_id|null",
"paymethod|id|refund|paymethod_id|restrict",
"clinic|id|refund|clinic_id|delete",
"reportcat|id|report|reportcat_id|null",
"clinic|id|room|clinic_id|null",
"cas|id|sess|cas_id|delete",
"outcome|id|sess|outcome_id|null",
"per|id|sess|per_id|delete",
"staff|id|sess|staff_id|null",
"apptype|id|sess|apptype_id|null",
"clinic|id|sess|clinic_id|delete",
"room|id|sess|room_id|null",
"staffcat|id|staff|staffcat_id|null",
"per|id|staff|per_id|delete",
"accgrp|id|staff|accgrp_id|null",
"item|id|stock|item_id|delete",
"clinic|id|task|clinic_id|delete",
"cas|id|visnote|cas_id|delete",
"sess|id|visnote|sess_id|delete",
"per|id|visnote|per_id|delete",
"staff|id|taskstaff|staff_id|delete",
"task|id|taskstaff|task_id|delete",
"report|id|chart|report_id|delete",
"staff|id|msg|from_staff_id|delete",
"staff|id|msg|to_staff_id|delete",
"msg|id|msg|receipt_msg_id|null",
"msg|id|msgreceipt|msg_id|delete",
"staff|id|msgreceipt|staff_id|delete",
"clinic|id|credit|clinic_id|delete",
"per|id|credit|per_id|delete",
"staff|id|credit|staff_id|null",
"room|id|credit|room_id|null",
"credit|id|creditline|credit_id|delete",
"item|id|creditline|item_id|null",
"staff|id|creditline|staff_id|null",
"pcrule|id|pclog|pcrule_id|null",
"per|id|pclog|per_id|null",
"app|id|pclog|app_id|null",
"staff|id|mru|staff_id|delete",
"sess|id|custom_session_fields|sess_id|delete",
"cas|id|custom_session_fields|cas_id|delete",
"per|id|custom_session_fields|per_id|delete",
"sess|id|custom_case_fields|sess_id|delete",
"per|id|custom_case_fields|per_id|delete",
"cas|id|custom_case_fields|cas_id|delete",
"per|id|folder|per_id|delete",
"folder|id|folder|parent_folder_id|null",
"app|id|custom_app_fields|app_id|delete",
"per|id|perpasswd|per_id|delete",
"per|id|recall|per_id|delete",
"clinic|id|recall|clinic_id|delete",
"staff|id|recall|staff_id|null",
"apptype|id|recall|apptype_id|null",
"per|id|custom_contact_fields|per_id|delete",
"emailfolder|id|email|emailfolder_id|null",
"emailacc|id|email|emailacc_id|null",
"staff|id|emailacc|deliverto_staff_id|null",
"emailsmtp|id|emailacc|emailsmtp_id|null",
"emailsig|id|emailacc|emailsig_id|null",
"emailfolder|id|emailfolder|parent_emailfolder_id|null",
"staff|id|emailfolder|staff_id|delete",
"staff|id|emailrule|personalrule_staff_id|delete",
"staff|id|custom_staff_fields|staff_id|delete",
"inv|id|custom_inv_fields|inv_id|delete",
"team|id|teamstaff|team_id|delete",
"staff|id|teamstaff|staff_id|delete",
"per|id|company|primary_per_id|null",
"actlogtype|id|actlog|actlogtype_id|null",
"per|id|actlog|per_id|delete",
"staff|id|actlog|staff_id|delete",
"ticket|id|actlog|ticket_id|null",
"ticketstatus|id|ticket|ticketstatus_id|restrict",
"tickettype|id|ticket|tickettype_id|restrict",
"per|id|ticket|per_id|delete",
"emailfolder|id|emailfolderacc|emailfolder_id|delete",
"staff|id|emailfolderacc|staff_id|delete",
"team|id|emailfolderacc|team_id|delete",
"app|id|charge|app_id|null",
"invline|id|charge|invline_id|null",
"per|id|charge|patient_per_id|null",
"item|id|charge|item_id|null",
"per|id|charge|invto_per_id|delete",
"clinic|id|charge|clinic_id|delete",
"staff|id|charge|staff_id|null",
"emailfolder|id|emailarchive|emailfolder_id|null",
"emailacc|id|emailarchive|emailacc_id|null",
"emailtemp|id|emailtempatt|emailtemp_id|delete",
"apptype|id|apptypestaff|apptype_id|delete",
"team|id|apptypestaff|team_id|delete",
"staff|id|apptypestaff|staff_id|delete",
"ticket|id|ticketstaff|ticket_id|delete",
"staff|id|ticketstaff|staff_id|delete",
"per|id|auxper|master_per_id|delete",
"occupation|id|auxper|occupation_id|null",
"per|id|cardsave|per_id|null",
"pay|id|cardsave|pay_id|null",
"refund|id|cardsave|refund_id|null",
"appstatus|id|afrule|tpc_appstatus_id|null",
"afrule|id|afrulestaff|afrule_id|delete",
"team|id|afrulestaff|team_id|delete",
"staff|id|afrulestaff|staff_id|delete",
"afrule|id|afruleitem|afrule_id|delete",
"item|id|afruleitem|item_id|delete",
"itemcat|id|afruleitem|itemcat_id|delete",
"abbr|id|abbr|parent_abbr_id|null",
"clinic|id|hc_provider|clinic_id|delete",
"staff|id|hc_provider|staff_id|null",
"inv|id|hc_claim|inv_id|delete",
"per|id|hc_claimdefaults|per_id|delete",
"clinic|id|hc_claimdefaults|clinic_id|delete",
"per|id|worldpay|per_id|null",
"refund|id|worldpay|refund_id|null",
"pay|id|worldpay|pay_id|null",
"clinic|id|worldpay|clinic_id|null"
        };
    }
}
