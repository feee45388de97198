-- ObvaNex: ElevateDB tables and views (run by cDB_EDB.CreateDatabase through ExecSQLFile)
-- the tables of pgsql_CO_createdb.sql; no foreign keys: cDB_RefInt keeps referential integrity
CREATE TABLE "abbr" ("id" BIGINT NOT NULL, "name" CLOB NOT NULL, "expanded" CLOB NOT NULL, "isclinical" BOOLEAN,
  "parent_abbr_id" BIGINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_abbr" PRIMARY KEY ("id"));
CREATE TABLE "acc" ("id" BIGINT NOT NULL, "staff_id" BIGINT, "accgrp_id" BIGINT, "resource" INTEGER,
  "clinic_id" BIGINT, "report_id" BIGINT, "dashbrd_id" BIGINT, "value" SMALLINT, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_acc" PRIMARY KEY ("id"));
CREATE TABLE "accgrp" ("id" BIGINT NOT NULL, "name" CLOB, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_accgrp" PRIMARY KEY ("id"));
CREATE TABLE "actlog" ("id" BIGINT NOT NULL, "datetime" TIMESTAMP, "per_id" BIGINT, "staff_id" BIGINT,
  "actlogtype_id" BIGINT, "ticket_id" BIGINT, "emoteidx" SMALLINT, "notes" CLOB, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_actlog" PRIMARY KEY ("id"));
CREATE TABLE "actlogtype" ("id" BIGINT NOT NULL, "name" CLOB, "color" INTEGER, "deleted" BOOLEAN,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_actlogtype" PRIMARY KEY ("id"));
CREATE TABLE "afrule" ("id" BIGINT NOT NULL, "name" CLOB, "fixedamt" DECIMAL(19,4), "percentage" FLOAT,
  "applywhenpaid" BOOLEAN, "processcredits" BOOLEAN, "conditions" CLOB, "andconditions" BOOLEAN, "disabled" BOOLEAN,
  "notes" CLOB, "all_items" BOOLEAN, "all_staff" BOOLEAN, "tpc_appstatus_id" BIGINT, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_afrule" PRIMARY KEY ("id"));
CREATE TABLE "afruleitem" ("id" BIGINT NOT NULL, "afrule_id" BIGINT, "item_id" BIGINT, "itemcat_id" BIGINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_afruleitem" PRIMARY KEY ("id"));
CREATE TABLE "afrulestaff" ("id" BIGINT NOT NULL, "afrule_id" BIGINT, "staff_id" BIGINT, "team_id" BIGINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_afrulestaff" PRIMARY KEY ("id"));
CREATE TABLE "alloc" ("id" BIGINT NOT NULL, "per_id" BIGINT, "pay_id" BIGINT, "inv_id" BIGINT, "refund_id" BIGINT,
  "credit_id" BIGINT, "allocdatetime" TIMESTAMP, "amount" DECIMAL(19,4), "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_alloc" PRIMARY KEY ("id"));
CREATE TABLE "app" ("id" BIGINT NOT NULL, "allday" BOOLEAN, "start" TIMESTAMP, "finish" TIMESTAMP, "description" CLOB,
  "x_recurrenceinfo" CLOB, "x_reminderinfo" CLOB, "x_type" INTEGER, "autodescription" BOOLEAN, "patientname" CLOB,
  "per_id" BIGINT, "staff_id" BIGINT, "apptype_id" BIGINT, "appstatus_id" BIGINT, "clinic_id" BIGINT,
  "room_id" BIGINT, "sess_id" BIGINT, "notes" CLOB, "ignoreclashes" BOOLEAN, "remindersent" TIMESTAMP,
  "remindertype" SMALLINT, "invisible" BOOLEAN, "outlook_entry_id" CLOB, "google_entry_id" CLOB,
  "onlinestatus" SMALLINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_app" PRIMARY KEY ("id"));
CREATE TABLE "appstatus" ("id" BIGINT NOT NULL, "name" CLOB, "color" INTEGER, "sendmessage" BOOLEAN,
  "cancelled" BOOLEAN, "hidden" BOOLEAN, "deleted" BOOLEAN, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_appstatus" PRIMARY KEY ("id"));
CREATE TABLE "apptype" ("id" BIGINT NOT NULL, "name" CLOB, "color" INTEGER, "duration" CLOB, "bookableonline" BOOLEAN,
  "item_id" BIGINT, "deleted" BOOLEAN, "apptypegrp_id" BIGINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_apptype" PRIMARY KEY ("id"));
CREATE TABLE "apptypegrp" ("id" BIGINT NOT NULL, "name" CLOB, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_apptypegrp" PRIMARY KEY ("id"));
CREATE TABLE "apptypestaff" ("id" BIGINT NOT NULL, "apptype_id" BIGINT, "team_id" BIGINT, "staff_id" BIGINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_apptypestaff" PRIMARY KEY ("id"));
CREATE TABLE "appwait" ("id" BIGINT NOT NULL, "per_id" BIGINT, "apptype_id" BIGINT, "clinic_id" BIGINT,
  "duration" INTEGER, "priority" SMALLINT, "staff_ids" CLOB, "room_ids" CLOB, "notes" CLOB,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_appwait" PRIMARY KEY ("id"));
CREATE TABLE "auxper" ("id" BIGINT NOT NULL, "title" CLOB, "firstname" CLOB, "middlename" CLOB, "lastname" CLOB,
  "knownas" CLOB, "code" INTEGER, "company" CLOB, "occupation_id" BIGINT, "telephone" CLOB, "mobile" CLOB,
  "xtels" CLOB, "fax" CLOB, "email" CLOB, "notes" CLOB, "master_per_id" BIGINT, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_auxper" PRIMARY KEY ("id"));
CREATE TABLE "base_table" ("updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP);
CREATE TABLE "cardsave" ("id" BIGINT NOT NULL, "per_id" BIGINT, "pay_id" BIGINT, "refund_id" BIGINT,
  "datetime" TIMESTAMP, "usingcrossref" CLOB, "cardnumber" CLOB, "startmonth" SMALLINT, "startyear" SMALLINT,
  "expirymonth" SMALLINT, "expiryyear" SMALLINT, "issuenum" SMALLINT, "cardholder" CLOB, "address1" CLOB,
  "postcode" CLOB, "transactiontype" SMALLINT, "amount" DECIMAL(19,4), "successful" BOOLEAN, "crossrefresult" CLOB,
  "authcode" CLOB, "shortresult" CLOB, "resultlog" CLOB, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_cardsave" PRIMARY KEY ("id"));
CREATE TABLE "cas" ("id" BIGINT NOT NULL, "caseref" INTEGER, "per_id" BIGINT, "staff_id" BIGINT, "casetype_id" BIGINT,
  "outcome_id" BIGINT, "startdate" TIMESTAMP, "finishdate" TIMESTAMP, "diagnosis1" CLOB, "diagnosis2" CLOB,
  "diagnosis3" CLOB, "notes" CLOB, "locked" BOOLEAN, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_cas" PRIMARY KEY ("id"));
CREATE TABLE "casetype" ("id" BIGINT NOT NULL, "name" CLOB, "deleted" BOOLEAN, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_casetype" PRIMARY KEY ("id"));
CREATE TABLE "charge" ("id" BIGINT NOT NULL, "clinic_id" BIGINT, "invto_per_id" BIGINT, "patient_per_id" BIGINT,
  "app_id" BIGINT, "datetime" TIMESTAMP, "quantity" SMALLINT, "item_id" BIGINT, "description" CLOB,
  "unitcost" DECIMAL(19,4), "taxpercent" FLOAT, "net" DECIMAL(19,4), "tax" DECIMAL(19,4), "total" DECIMAL(19,4),
  "notes" CLOB, "staff_id" BIGINT, "invline_id" BIGINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_charge" PRIMARY KEY ("id"));
CREATE TABLE "chart" ("id" BIGINT NOT NULL, "name" CLOB, "classref" CLOB, "report_id" BIGINT, "showatstartup" BOOLEAN,
  "valuefield" CLOB, "argumentfield" CLOB, "seriesfield" CLOB, "charttype" SMALLINT, "valuefieldop" SMALLINT,
  "dategroupop" SMALLINT, "chartcontrol" BLOB, "printlayout" CLOB, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_chart" PRIMARY KEY ("id"));
CREATE TABLE "clinic" ("id" BIGINT NOT NULL, "name" CLOB, "prefix" CLOB, "address" CLOB, "defaultinterval" SMALLINT,
  "allowonlinebooking" BOOLEAN, "deleted" BOOLEAN, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_clinic" PRIMARY KEY ("id"));
CREATE TABLE "company" ("id" BIGINT NOT NULL, "name" CLOB, "notes" CLOB, "address1" CLOB, "address2" CLOB,
  "address3" CLOB, "towncity" CLOB, "county" CLOB, "postcode" CLOB, "country" CLOB, "primary_per_id" BIGINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_company" PRIMARY KEY ("id"));
CREATE TABLE "contcat" ("id" BIGINT NOT NULL, "name" CLOB, "deleted" BOOLEAN, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_contcat" PRIMARY KEY ("id"));
CREATE TABLE "credit" ("id" BIGINT NOT NULL, "creditnum" INTEGER, "datetime" TIMESTAMP, "per_id" BIGINT,
  "staff_id" BIGINT, "clinic_id" BIGINT, "room_id" BIGINT, "nettotal" DECIMAL(19,4), "taxtotal" DECIMAL(19,4),
  "total" DECIMAL(19,4), "address" CLOB, "notes" CLOB, "printed" BOOLEAN, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_credit" PRIMARY KEY ("id"));
CREATE TABLE "creditline" ("id" BIGINT NOT NULL, "credit_id" BIGINT, "item_id" BIGINT, "linenum" SMALLINT,
  "description" CLOB, "quantity" SMALLINT, "unitcost" DECIMAL(19,4), "taxpercent" FLOAT, "net" DECIMAL(19,4),
  "tax" DECIMAL(19,4), "total" DECIMAL(19,4), "staff_id" BIGINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_creditline" PRIMARY KEY ("id"));
CREATE TABLE "custom_app_fields" ("id" BIGINT NOT NULL, "app_id" BIGINT, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_custom_app_fields" PRIMARY KEY ("id"));
CREATE TABLE "custom_app_fields_design" ("id" BIGINT NOT NULL, "fieldname" VARCHAR(250), "displayname" VARCHAR(250),
  "rowindex" INTEGER, "colindex" INTEGER, "formlist_id" BIGINT, "notes" CLOB, "options" SMALLINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_custom_app_fields_design" PRIMARY KEY ("id"));
CREATE TABLE "custom_case_fields" ("id" BIGINT NOT NULL, "per_id" BIGINT, "cas_id" BIGINT, "sess_id" BIGINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_custom_case_fields" PRIMARY KEY ("id"));
CREATE TABLE "custom_case_fields_design" ("id" BIGINT NOT NULL, "fieldname" VARCHAR(250), "displayname" VARCHAR(250),
  "rowindex" INTEGER, "colindex" INTEGER, "formlist_id" BIGINT, "notes" CLOB, "options" SMALLINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_custom_case_fields_design" PRIMARY KEY ("id"));
CREATE TABLE "custom_contact_fields" ("id" BIGINT NOT NULL, "per_id" BIGINT, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_custom_contact_fields" PRIMARY KEY ("id"));
CREATE TABLE "custom_contact_fields_design" ("id" BIGINT NOT NULL, "fieldname" VARCHAR(250),
  "displayname" VARCHAR(250), "rowindex" INTEGER, "colindex" INTEGER, "formlist_id" BIGINT, "notes" CLOB,
  "options" SMALLINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_custom_contact_fields_design" PRIMARY KEY ("id"));
CREATE TABLE "custom_inv_fields" ("id" BIGINT NOT NULL, "inv_id" BIGINT, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_custom_inv_fields" PRIMARY KEY ("id"));
CREATE TABLE "custom_inv_fields_design" ("id" BIGINT NOT NULL, "fieldname" VARCHAR(250), "displayname" VARCHAR(250),
  "rowindex" INTEGER, "colindex" INTEGER, "formlist_id" BIGINT, "notes" CLOB, "options" SMALLINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_custom_inv_fields_design" PRIMARY KEY ("id"));
CREATE TABLE "custom_patient_fields" ("id" BIGINT NOT NULL, "per_id" BIGINT, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_custom_patient_fields" PRIMARY KEY ("id"));
CREATE TABLE "custom_patient_fields_design" ("id" BIGINT NOT NULL, "fieldname" VARCHAR(250),
  "displayname" VARCHAR(250), "rowindex" INTEGER, "colindex" INTEGER, "formlist_id" BIGINT, "notes" CLOB,
  "options" SMALLINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_custom_patient_fields_design" PRIMARY KEY ("id"));
CREATE TABLE "custom_session_fields" ("id" BIGINT NOT NULL, "per_id" BIGINT, "cas_id" BIGINT, "sess_id" BIGINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_custom_session_fields" PRIMARY KEY ("id"));
CREATE TABLE "custom_session_fields_design" ("id" BIGINT NOT NULL, "fieldname" VARCHAR(250),
  "displayname" VARCHAR(250), "rowindex" INTEGER, "colindex" INTEGER, "formlist_id" BIGINT, "notes" CLOB,
  "options" SMALLINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_custom_session_fields_design" PRIMARY KEY ("id"));
CREATE TABLE "custom_staff_fields" ("id" BIGINT NOT NULL, "staff_id" BIGINT, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_custom_staff_fields" PRIMARY KEY ("id"));
CREATE TABLE "custom_staff_fields_design" ("id" BIGINT NOT NULL, "fieldname" VARCHAR(250), "displayname" VARCHAR(250),
  "rowindex" INTEGER, "colindex" INTEGER, "formlist_id" BIGINT, "notes" CLOB, "options" SMALLINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_custom_staff_fields_design" PRIMARY KEY ("id"));
CREATE TABLE "dash2src" ("id" BIGINT NOT NULL, "dashbrd_id" BIGINT, "dashbrdsrc_id" BIGINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_dash2src" PRIMARY KEY ("id"));
CREATE TABLE "dashbrd" ("id" BIGINT NOT NULL, "classname" CLOB, "name" CLOB, "data" BLOB, "width" INTEGER,
  "height" INTEGER, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_dashbrd" PRIMARY KEY ("id"));
CREATE TABLE "dashbrdsrc" ("id" BIGINT NOT NULL, "classname" CLOB, "name" CLOB, "sqlsource" CLOB,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_dashbrdsrc" PRIMARY KEY ("id"));
CREATE TABLE "doc" ("id" BIGINT NOT NULL, "name" CLOB, "extension" CLOB, "per_id" BIGINT, "filesize" BIGINT,
  "filesizec" BIGINT, "data" BLOB, "folder_id" BIGINT, "pertype" SMALLINT, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_doc" PRIMARY KEY ("id"));
CREATE TABLE "email" ("id" BIGINT NOT NULL, "composeddt" TIMESTAMP, "receiveddt" TIMESTAMP, "sentdt" TIMESTAMP,
  "from_name" CLOB, "from_addr" CLOB, "to_name" CLOB, "to_addr" CLOB, "cc_name" CLOB, "cc_addr" CLOB, "bcc_name" CLOB,
  "bcc_addr" CLOB, "subject" CLOB, "importance" SMALLINT, "read" BOOLEAN, "replied" BOOLEAN, "forwarded" BOOLEAN,
  "has_attachments" BOOLEAN, "size" INTEGER, "plainbody" CLOB, "eml" BLOB, "spam_score" SMALLINT, "isspam" BOOLEAN,
  "bounced" BOOLEAN, "needs_training" BOOLEAN, "followupflagdt" TIMESTAMP, "emailacc_id" BIGINT,
  "emailfolder_id" BIGINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_email" PRIMARY KEY ("id"));
CREATE TABLE "emailacc" ("id" BIGINT NOT NULL, "name" CLOB, "email" CLOB, "displayname" CLOB, "pop_server" CLOB,
  "imap_server" CLOB, "port" INTEGER, "username" CLOB, "password" CLOB, "usessl" BOOLEAN, "authmethods" SMALLINT,
  "authoptions" SMALLINT, "deliverto_staff_id" BIGINT, "checkcomputer" CLOB, "checkstaff_ids" CLOB,
  "checkevery" INTEGER, "lastcheckdt" TIMESTAMP, "deletemode" SMALLINT, "deleteafter" SMALLINT, "disabled" BOOLEAN,
  "emailsmtp_id" BIGINT, "emailsig_id" BIGINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_emailacc" PRIMARY KEY ("id"));
CREATE TABLE "emailarchive" ("id" BIGINT NOT NULL, "composeddt" TIMESTAMP, "receiveddt" TIMESTAMP, "sentdt" TIMESTAMP,
  "from_name" CLOB, "from_addr" CLOB, "to_name" CLOB, "to_addr" CLOB, "cc_name" CLOB, "cc_addr" CLOB, "bcc_name" CLOB,
  "bcc_addr" CLOB, "subject" CLOB, "importance" SMALLINT, "read" BOOLEAN, "replied" BOOLEAN, "forwarded" BOOLEAN,
  "has_attachments" BOOLEAN, "size" INTEGER, "plainbody" CLOB, "eml" BLOB, "spam_score" SMALLINT, "bounced" BOOLEAN,
  "isspam" BOOLEAN, "emailacc_id" BIGINT, "emailfolder_id" BIGINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_emailarchive" PRIMARY KEY ("id"));
CREATE TABLE "emailbw" ("id" BIGINT NOT NULL, "address" CLOB, "isblack" BOOLEAN, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_emailbw" PRIMARY KEY ("id"));
CREATE TABLE "emailfolder" ("id" BIGINT NOT NULL, "name" CLOB, "staff_id" BIGINT, "ispublic" BOOLEAN,
  "parent_emailfolder_id" BIGINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_emailfolder" PRIMARY KEY ("id"));
CREATE TABLE "emailfolderacc" ("id" BIGINT NOT NULL, "emailfolder_id" BIGINT, "team_id" BIGINT, "staff_id" BIGINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_emailfolderacc" PRIMARY KEY ("id"));
CREATE TABLE "emailmru" ("id" BIGINT NOT NULL, "email" CLOB, "displayname" CLOB, "confirmed" BOOLEAN,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_emailmru" PRIMARY KEY ("id"));
CREATE TABLE "emailrule" ("id" BIGINT NOT NULL, "name" CLOB, "idx" SMALLINT, "emailacc_ids" CLOB,
  "personalrule_staff_id" BIGINT, "onsend" BOOLEAN, "condition1" SMALLINT, "condition2" SMALLINT,
  "condition3" SMALLINT, "condition1_vals" CLOB, "condition2_vals" CLOB, "condition3_vals" CLOB,
  "or_conditions" BOOLEAN, "action1" SMALLINT, "action2" SMALLINT, "action3" SMALLINT, "action1_folder_id" BIGINT,
  "action2_folder_id" BIGINT, "action3_folder_id" BIGINT, "stopafter" BOOLEAN, "applytospam" BOOLEAN,
  "haserrors" BOOLEAN, "disabled" BOOLEAN, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_emailrule" PRIMARY KEY ("id"));
CREATE TABLE "emailsig" ("id" BIGINT NOT NULL, "name" CLOB, "rtfdata" CLOB, "issnippet" BOOLEAN,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_emailsig" PRIMARY KEY ("id"));
CREATE TABLE "emailsmtp" ("id" BIGINT NOT NULL, "name" CLOB, "server" CLOB, "port" INTEGER, "authreqd" BOOLEAN,
  "authusername" CLOB, "authpassword" CLOB, "usessl" BOOLEAN, "authmethod" INTEGER, "authoptions" INTEGER,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_emailsmtp" PRIMARY KEY ("id"));
CREATE TABLE "emailtemp" ("id" BIGINT NOT NULL, "name" CLOB, "subject" CLOB, "rtfdata" CLOB, "attachments" CLOB,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_emailtemp" PRIMARY KEY ("id"));
CREATE TABLE "emailtempatt" ("id" BIGINT NOT NULL, "idx" SMALLINT, "name" CLOB, "emailtemp_id" BIGINT, "data" BLOB,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_emailtempatt" PRIMARY KEY ("id"));
CREATE TABLE "emailtemplate" ("id" BIGINT NOT NULL, "name" CLOB, "subject" CLOB, "emailtype" SMALLINT, "body" CLOB,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_emailtemplate" PRIMARY KEY ("id"));
CREATE TABLE "emailuid" ("id" BIGINT NOT NULL, "emailacc_id" BIGINT, "uid" CLOB, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_emailuid" PRIMARY KEY ("id"));
CREATE TABLE "fieldalias" ("id" BIGINT NOT NULL, "tablename" CLOB, "fieldname" CLOB, "displayname" CLOB,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_fieldalias" PRIMARY KEY ("id"));
CREATE TABLE "fileatt" ("id" BIGINT NOT NULL, "name" CLOB, "extension" CLOB, "per_id" BIGINT, "cas_id" BIGINT,
  "sess_id" BIGINT, "filesize" BIGINT, "filesizec" BIGINT, "data" BLOB, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_fileatt" PRIMARY KEY ("id"));
CREATE TABLE "filestore" ("id" BIGINT NOT NULL, "name" VARCHAR(250), "iscompressed" BOOLEAN, "data" BLOB,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_filestore" PRIMARY KEY ("id"), CONSTRAINT "filestore_name" UNIQUE ("name"));
CREATE TABLE "flag" ("id" BIGINT NOT NULL, "flagtype_id" BIGINT, "alert" BOOLEAN, "alerttype" SMALLINT, "notes" CLOB,
  "coloridx" SMALLINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_flag" PRIMARY KEY ("id"));
CREATE TABLE "flagtype" ("id" BIGINT NOT NULL, "name" CLOB, "coloridx" SMALLINT, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_flagtype" PRIMARY KEY ("id"));
CREATE TABLE "folder" ("id" BIGINT NOT NULL, "name" CLOB, "parent_folder_id" BIGINT, "per_id" BIGINT,
  "pertype" SMALLINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_folder" PRIMARY KEY ("id"));
CREATE TABLE "formlist" ("id" BIGINT NOT NULL, "listname" CLOB, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_formlist" PRIMARY KEY ("id"));
CREATE TABLE "formlistvalue" ("id" BIGINT NOT NULL, "formlist_id" BIGINT, "value" CLOB, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_formlistvalue" PRIMARY KEY ("id"));
CREATE TABLE "gridsrc" ("id" BIGINT NOT NULL, "classname" CLOB, "name" CLOB, "sqlsource" CLOB,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_gridsrc" PRIMARY KEY ("id"));
CREATE TABLE "hc_claim" ("id" BIGINT NOT NULL, "cuid" INTEGER, "insurer" CLOB, "inv_id" BIGINT, "status" SMALLINT,
  "statusdt" TIMESTAMP, "log" CLOB, "xml" BLOB, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_hc_claim" PRIMARY KEY ("id"));
CREATE TABLE "hc_claimdefaults" ("id" BIGINT NOT NULL, "clinic_id" BIGINT, "per_id" BIGINT, "insurer" CLOB,
  "xml" BLOB, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_hc_claimdefaults" PRIMARY KEY ("id"));
CREATE TABLE "hc_provider" ("id" BIGINT NOT NULL, "insurer" CLOB, "providernum" CLOB, "staff_id" BIGINT,
  "clinic_id" BIGINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_hc_provider" PRIMARY KEY ("id"));
CREATE TABLE "hiddenform" ("id" BIGINT NOT NULL, "tablename" CLOB, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_hiddenform" PRIMARY KEY ("id"));
CREATE TABLE "hours" ("id" BIGINT NOT NULL, "clinic_id" BIGINT, "staff_id" BIGINT, "xdate" TIMESTAMP,
  "isworking" BOOLEAN, "start1" TIMESTAMP, "finish1" TIMESTAMP, "start2" TIMESTAMP, "finish2" TIMESTAMP,
  "start3" TIMESTAMP, "finish3" TIMESTAMP, "room1_id" BIGINT, "room2_id" BIGINT, "room3_id" BIGINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_hours" PRIMARY KEY ("id"));
CREATE TABLE "img" ("id" BIGINT NOT NULL, "name" CLOB, "per_id" BIGINT, "cas_id" BIGINT, "sess_id" BIGINT,
  "filesize" BIGINT, "filesizec" BIGINT, "img" BLOB, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_img" PRIMARY KEY ("id"));
CREATE TABLE "inv" ("id" BIGINT NOT NULL, "invoicenum" INTEGER, "datetime" TIMESTAMP, "duedate" TIMESTAMP,
  "per_id" BIGINT, "patient_per_id" BIGINT, "staff_id" BIGINT, "app_id" BIGINT, "apptype_id" BIGINT,
  "clinic_id" BIGINT, "room_id" BIGINT, "discpercent" FLOAT, "discamount" DECIMAL(19,4), "nettotal" DECIMAL(19,4),
  "taxtotal" DECIMAL(19,4), "total" DECIMAL(19,4), "customerref" CLOB, "address" CLOB, "notes" CLOB,
  "printed" BOOLEAN, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_inv" PRIMARY KEY ("id"));
CREATE TABLE "invline" ("id" BIGINT NOT NULL, "inv_id" BIGINT, "item_id" BIGINT, "linenum" SMALLINT,
  "description" CLOB, "quantity" SMALLINT, "unitcost" DECIMAL(19,4), "taxpercent" FLOAT, "net" DECIMAL(19,4),
  "tax" DECIMAL(19,4), "total" DECIMAL(19,4), "staff_id" BIGINT, "app_id" BIGINT, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_invline" PRIMARY KEY ("id"));
CREATE TABLE "item" ("id" BIGINT NOT NULL, "itemcode" CLOB, "description" CLOB, "salecost" DECIMAL(19,4),
  "purchasecost" DECIMAL(19,4), "taxpercent" FLOAT, "itemcat_id" BIGINT, "supplier_per_id" BIGINT, "notes" CLOB,
  "inactive" BOOLEAN, "hasdefaultstaff" BOOLEAN, "default_staff_id" BIGINT, "pb1_qty" SMALLINT,
  "pb1_salecost" DECIMAL(19,4), "pb2_qty" SMALLINT, "pb2_salecost" DECIMAL(19,4), "pb3_qty" SMALLINT,
  "pb3_salecost" DECIMAL(19,4), "pb4_qty" SMALLINT, "pb4_salecost" DECIMAL(19,4), "pb5_qty" SMALLINT,
  "pb5_salecost" DECIMAL(19,4), "hc_indstdcode" CLOB, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_item" PRIMARY KEY ("id"));
CREATE TABLE "itemcat" ("id" BIGINT NOT NULL, "name" CLOB, "deleted" BOOLEAN, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_itemcat" PRIMARY KEY ("id"));
CREATE TABLE "layout" ("id" BIGINT NOT NULL, "section" CLOB, "name" CLOB, "staff_id" BIGINT, "report_id" BIGINT,
  "data" BLOB, "data2" BLOB, "printlayout" CLOB, "previewfield" CLOB, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_layout" PRIMARY KEY ("id"));
CREATE TABLE "link" ("id" BIGINT NOT NULL, "msg_id" BIGINT, "task_id" BIGINT, "flag_id" BIGINT, "ref_per_id" BIGINT,
  "ref_staff_id" BIGINT, "ref_app_id" BIGINT, "ref_inv_id" BIGINT, "ref_pay_id" BIGINT, "ref_credit_id" BIGINT,
  "ref_refund_id" BIGINT, "ref_po_id" BIGINT, "ref_sess_id" BIGINT, "ref_cas_id" BIGINT, "ref_task_id" BIGINT,
  "ref_item_id" BIGINT, "ref_cn_per_id" BIGINT, "ref_visnote_id" BIGINT, "ref_img_id" BIGINT, "ref_fileatt_id" BIGINT,
  "ref_ticket_id" BIGINT, "ref_company_id" BIGINT, "ref_email_id" BIGINT, "ref_form_id" BIGINT, "ref_form_name" CLOB,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_link" PRIMARY KEY ("id"));
CREATE TABLE "logon" ("id" BIGINT NOT NULL, "staff_id" BIGINT, "username" CLOB, "pcid" CLOB, "pcname" CLOB,
  "ipaddress" CLOB, "winusername" CLOB, "ping" TIMESTAMP, "query" BOOLEAN, "isonlinediary" BOOLEAN,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_logon" PRIMARY KEY ("id"));
CREATE TABLE "maritalstatus" ("id" BIGINT NOT NULL, "name" CLOB, "deleted" BOOLEAN, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_maritalstatus" PRIMARY KEY ("id"));
CREATE TABLE "mru" ("id" BIGINT NOT NULL, "staff_id" BIGINT, "recordtype" SMALLINT, "record_id" BIGINT,
  "description" CLOB, "lastaccess" TIMESTAMP, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_mru" PRIMARY KEY ("id"));
CREATE TABLE "msg" ("id" BIGINT NOT NULL, "datetime" TIMESTAMP, "from_staff_id" BIGINT, "to_staff_id" BIGINT,
  "recipients" CLOB, "notes" CLOB, "read" BOOLEAN, "receipt_msg_id" BIGINT, "reminder" TIMESTAMP, "isreceipt" BOOLEAN,
  "isurgent" BOOLEAN, "deleted" BOOLEAN, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_msg" PRIMARY KEY ("id"));
CREATE TABLE "msgreceipt" ("id" BIGINT NOT NULL, "msg_id" BIGINT, "staff_id" BIGINT, "read" BOOLEAN,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_msgreceipt" PRIMARY KEY ("id"));
CREATE TABLE "occupation" ("id" BIGINT NOT NULL, "name" CLOB, "deleted" BOOLEAN, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_occupation" PRIMARY KEY ("id"));
CREATE TABLE "outcome" ("id" BIGINT NOT NULL, "name" CLOB, "deleted" BOOLEAN, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_outcome" PRIMARY KEY ("id"));
CREATE TABLE "patcat" ("id" BIGINT NOT NULL, "name" CLOB, "color" INTEGER, "deleted" BOOLEAN,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_patcat" PRIMARY KEY ("id"));
CREATE TABLE "patstatus" ("id" BIGINT NOT NULL, "name" CLOB, "color" INTEGER, "inactive" BOOLEAN, "deleted" BOOLEAN,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_patstatus" PRIMARY KEY ("id"));
CREATE TABLE "pay" ("id" BIGINT NOT NULL, "paynum" INTEGER, "datetime" TIMESTAMP, "per_id" BIGINT,
  "paymethod_id" BIGINT, "clinic_id" BIGINT, "reference" CLOB, "amount" DECIMAL(19,4), "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_pay" PRIMARY KEY ("id"));
CREATE TABLE "paymethod" ("id" BIGINT NOT NULL, "name" CLOB, "deleted" BOOLEAN, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_paymethod" PRIMARY KEY ("id"));
CREATE TABLE "pclog" ("id" BIGINT NOT NULL, "pcrule_id" BIGINT, "app_id" BIGINT, "per_id" BIGINT,
  "datetime" TIMESTAMP, "description" CLOB, "failed" BOOLEAN, "errormsg" CLOB, "staffname" CLOB, "computername" CLOB,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_pclog" PRIMARY KEY ("id"));
CREATE TABLE "pcrule" ("id" BIGINT NOT NULL, "name" CLOB, "description" CLOB, "ruletype" SMALLINT, "definition" CLOB,
  "lastrun" TIMESTAMP, "nextrundue" TIMESTAMP, "autoruntype" SMALLINT, "autoruntime" TIMESTAMP,
  "autoruninterval" INTEGER, "autorunintervaltype" SMALLINT, "autorundays" CLOB, "autocomputer" CLOB,
  "autostaff_ids" CLOB, "starteddt" TIMESTAMP, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_pcrule" PRIMARY KEY ("id"));
CREATE TABLE "per" ("id" BIGINT NOT NULL, "title" CLOB, "firstname" CLOB, "middlename" CLOB, "lastname" CLOB,
  "knownas" CLOB, "company" CLOB, "address1" CLOB, "address2" CLOB, "address3" CLOB, "towncity" CLOB, "county" CLOB,
  "postcode" CLOB, "country" CLOB, "telephone" CLOB, "worktel" CLOB, "mobile" CLOB, "xtels" CLOB, "fax" CLOB,
  "email" CLOB, "webpage" CLOB, "notes" CLOB, "portrait" BLOB, "clinic_id" BIGINT, "ispatient" BOOLEAN,
  "iscontact" BOOLEAN, "patcat_id" BIGINT, "patstatus_id" BIGINT, "referredcat_id" BIGINT, "refby_per_id" BIGINT,
  "maritalstatus_id" BIGINT, "occupation_id" BIGINT, "practitioner_staff_id" BIGINT, "gp_per_id" BIGINT,
  "resp_per_id" BIGINT, "insurance_per_id" BIGINT, "invrecip_per_id" BIGINT, "familyhead_per_id" BIGINT,
  "contcat_id" BIGINT, "company_id" BIGINT, "registrationdate" TIMESTAMP, "code" INTEGER, "consent" BOOLEAN,
  "insuranceref" CLOB, "hc_insurer" CLOB, "discpercent" FLOAT, "invduedays" INTEGER, "dob" TIMESTAMP, "sex" CLOB,
  "height" CLOB, "weight" CLOB, "archived" BOOLEAN, "onlinestatus" SMALLINT, "deleted" BOOLEAN,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_per" PRIMARY KEY ("id"));
CREATE TABLE "perpasswd" ("id" BIGINT NOT NULL, "per_id" BIGINT, "passwd" CLOB, "passwdtype" SMALLINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_perpasswd" PRIMARY KEY ("id"));
CREATE TABLE "pin" ("id" BIGINT NOT NULL, "staff_id" BIGINT, "recordtype" SMALLINT, "record_id" BIGINT,
  "description" CLOB, "datetime" TIMESTAMP, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_pin" PRIMARY KEY ("id"));
CREATE TABLE "po" ("id" BIGINT NOT NULL, "ponum" INTEGER, "datetime" TIMESTAMP, "supplier_per_id" BIGINT,
  "clinic_id" BIGINT, "nettotal" DECIMAL(19,4), "taxtotal" DECIMAL(19,4), "total" DECIMAL(19,4), "reference" CLOB,
  "address" CLOB, "notes" CLOB, "delivered" BOOLEAN, "printed" BOOLEAN, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_po" PRIMARY KEY ("id"));
CREATE TABLE "poline" ("id" BIGINT NOT NULL, "po_id" BIGINT, "item_id" BIGINT, "linenum" SMALLINT, "description" CLOB,
  "quantity" SMALLINT, "unitcost" DECIMAL(19,4), "taxpercent" FLOAT, "net" DECIMAL(19,4), "tax" DECIMAL(19,4),
  "total" DECIMAL(19,4), "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_poline" PRIMARY KEY ("id"));
CREATE TABLE "recall" ("id" BIGINT NOT NULL, "clinic_id" BIGINT, "per_id" BIGINT, "staff_id" BIGINT,
  "apptype_id" BIGINT, "recalldate" TIMESTAMP, "duration" INTEGER, "remindersent" TIMESTAMP, "remindertype" SMALLINT,
  "notes" CLOB, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_recall" PRIMARY KEY ("id"));
CREATE TABLE "referredcat" ("id" BIGINT NOT NULL, "name" CLOB, "deleted" BOOLEAN, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_referredcat" PRIMARY KEY ("id"));
CREATE TABLE "refund" ("id" BIGINT NOT NULL, "refundnum" INTEGER, "datetime" TIMESTAMP, "per_id" BIGINT,
  "paymethod_id" BIGINT, "clinic_id" BIGINT, "amount" DECIMAL(19,4), "notes" CLOB, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_refund" PRIMARY KEY ("id"));
CREATE TABLE "report" ("id" BIGINT NOT NULL, "name" CLOB, "description" CLOB, "reporttype" SMALLINT,
  "reportcat_id" BIGINT, "data" BLOB, "data_backup" BLOB, "printlayout" CLOB, "sqlsource" CLOB, "sqlsource2" CLOB,
  "masterdetail" CLOB, "options" CLOB, "color" INTEGER, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_report" PRIMARY KEY ("id"));
CREATE TABLE "reportcat" ("id" BIGINT NOT NULL, "name" CLOB, "deleted" BOOLEAN, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_reportcat" PRIMARY KEY ("id"));
CREATE TABLE "room" ("id" BIGINT NOT NULL, "name" CLOB, "clinic_id" BIGINT, "color" INTEGER, "deleted" BOOLEAN,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_room" PRIMARY KEY ("id"));
CREATE TABLE "script" ("id" BIGINT NOT NULL, "classname" CLOB, "eventname" CLOB, "scriptsource" CLOB,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_script" PRIMARY KEY ("id"));
CREATE TABLE "sess" ("id" BIGINT NOT NULL, "datetime" TIMESTAMP, "per_id" BIGINT, "staff_id" BIGINT,
  "apptype_id" BIGINT, "outcome_id" BIGINT, "clinic_id" BIGINT, "room_id" BIGINT, "cas_id" BIGINT, "notes1" CLOB,
  "notes2" CLOB, "notes3" CLOB, "notes4" CLOB, "locked" BOOLEAN, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_sess" PRIMARY KEY ("id"));
CREATE TABLE "setting" ("id" BIGINT NOT NULL, "section" CLOB, "name" CLOB, "value" CLOB, "staff_id" BIGINT,
  "clinic_id" BIGINT, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_setting" PRIMARY KEY ("id"));
CREATE TABLE "sms" ("id" BIGINT NOT NULL, "name" CLOB, "smstype" SMALLINT, "notes" CLOB, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_sms" PRIMARY KEY ("id"));
CREATE TABLE "staff" ("id" BIGINT NOT NULL, "knownas" CLOB, "username" CLOB, "password" CLOB, "jobtitle" CLOB,
  "ispractitioner" BOOLEAN, "isdummylogon" BOOLEAN, "prefapplength" SMALLINT, "per_id" BIGINT, "staffcat_id" BIGINT,
  "accgrp_id" BIGINT, "color" INTEGER, "allowonlinebooking" BOOLEAN, "diaryidx" INTEGER, "deleted" BOOLEAN,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_staff" PRIMARY KEY ("id"));
CREATE TABLE "staffcat" ("id" BIGINT NOT NULL, "name" CLOB, "deleted" BOOLEAN, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_staffcat" PRIMARY KEY ("id"));
CREATE TABLE "stock" ("id" BIGINT NOT NULL, "item_id" BIGINT, "clinic_id" BIGINT, "monitorstock" BOOLEAN,
  "instock" INTEGER, "reorderreminder" INTEGER, "reorderquantity" INTEGER, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_stock" PRIMARY KEY ("id"));
CREATE TABLE "task" ("id" BIGINT NOT NULL, "name" CLOB, "priority" SMALLINT, "isglobal" BOOLEAN,
  "iscompleted" BOOLEAN, "due" TIMESTAMP, "reminder" TIMESTAMP, "notes" CLOB, "clinic_id" BIGINT,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_task" PRIMARY KEY ("id"));
CREATE TABLE "taskstaff" ("id" BIGINT NOT NULL, "task_id" BIGINT, "staff_id" BIGINT, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_taskstaff" PRIMARY KEY ("id"));
CREATE TABLE "team" ("id" BIGINT NOT NULL, "name" CLOB, "color" INTEGER, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_team" PRIMARY KEY ("id"));
CREATE TABLE "teamstaff" ("id" BIGINT NOT NULL, "team_id" BIGINT, "staff_id" BIGINT, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_teamstaff" PRIMARY KEY ("id"));
CREATE TABLE "ticket" ("id" BIGINT NOT NULL, "ticketnum" INTEGER, "openeddt" TIMESTAMP, "per_id" BIGINT,
  "tickettype_id" BIGINT, "ticketstatus_id" BIGINT, "closeddt" TIMESTAMP, "autoclosedt" TIMESTAMP,
  "reminderdt" TIMESTAMP, "priority" SMALLINT, "isglobal" BOOLEAN, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_ticket" PRIMARY KEY ("id"));
CREATE TABLE "ticketstaff" ("id" BIGINT NOT NULL, "ticket_id" BIGINT, "staff_id" BIGINT, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_ticketstaff" PRIMARY KEY ("id"));
CREATE TABLE "ticketstatus" ("id" BIGINT NOT NULL, "name" CLOB, "color" INTEGER, "isclosed" BOOLEAN,
  "deleted" BOOLEAN, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT,
  "createdon" TIMESTAMP, CONSTRAINT "PK_ticketstatus" PRIMARY KEY ("id"));
CREATE TABLE "tickettype" ("id" BIGINT NOT NULL, "name" CLOB, "color" INTEGER, "deleted" BOOLEAN,
  "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_tickettype" PRIMARY KEY ("id"));
CREATE TABLE "visnote" ("id" BIGINT NOT NULL, "name" CLOB, "per_id" BIGINT, "cas_id" BIGINT, "sess_id" BIGINT,
  "filesize" BIGINT, "filesizec" BIGINT, "img" BLOB, "notes" CLOB, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_visnote" PRIMARY KEY ("id"));
CREATE TABLE "visnotetemplate" ("id" BIGINT NOT NULL, "name" CLOB, "img" BLOB, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_visnotetemplate" PRIMARY KEY ("id"));
CREATE TABLE "visnotetool" ("id" BIGINT NOT NULL, "name" CLOB, "definition" CLOB, "updatedby_staff_id" BIGINT,
  "updatedon" TIMESTAMP, "createdby_staff_id" BIGINT, "createdon" TIMESTAMP,
  CONSTRAINT "PK_visnotetool" PRIMARY KEY ("id"));
CREATE TABLE "worldpay" ("id" BIGINT NOT NULL, "per_id" BIGINT, "pay_id" BIGINT, "refund_id" BIGINT,
  "clinic_id" BIGINT, "datetime" TIMESTAMP, "wp_token" CLOB, "wp_orderref" CLOB, "reusable" BOOLEAN,
  "cardnumber" CLOB, "startmonth" SMALLINT, "startyear" SMALLINT, "expirymonth" SMALLINT, "expiryyear" SMALLINT,
  "issuenum" SMALLINT, "cardholder" CLOB, "address1" CLOB, "address2" CLOB, "address3" CLOB, "city" CLOB,
  "county" CLOB, "postcode" CLOB, "countrycode" CLOB, "amount" DECIMAL(19,4), "transactiontype" SMALLINT,
  "successful" BOOLEAN, "shortresult" CLOB, "resultlog" CLOB, "updatedby_staff_id" BIGINT, "updatedon" TIMESTAMP,
  "createdby_staff_id" BIGINT, "createdon" TIMESTAMP, CONSTRAINT "PK_worldpay" PRIMARY KEY ("id"));
CREATE TABLE "reclock" ("tablename" VARCHAR(250) NOT NULL, "recid" BIGINT NOT NULL, "staff_id" BIGINT, "pcname" CLOB,
  "ipaddress" CLOB, "datetime" TIMESTAMP, CONSTRAINT "PK_reclock" PRIMARY KEY ("tablename", "recid"));
CREATE TABLE "audit" ("transid" BIGINT GENERATED BY DEFAULT AS IDENTITY (START WITH 1, INCREMENT BY 1),
  "tablename" CLOB, "recid" BIGINT, "action" CLOB, "datetime" TIMESTAMP, "staff_id" BIGINT,
  CONSTRAINT "PK_audit" PRIMARY KEY ("transid"));
-- every invoice with the sum of its allocations
CREATE VIEW "view_invamtalloc" AS SELECT inv.id AS inv_id, COALESCE(SUM(alloc.amount), 0) AS amtalloc
  FROM inv LEFT OUTER JOIN alloc ON (alloc.inv_id = inv.id) GROUP BY inv.id;
