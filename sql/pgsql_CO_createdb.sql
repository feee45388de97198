-- ObvaNex: PostgreSQL tables, foreign keys and views (run as admin on a new database)
-- one table per cDBBaseRec class (plus dash2src, emailuid); base_table holds the four stamp columns for CREATE TABLE ... LIKE
create table abbr (id int8 primary key, name text not null, expanded text not null, isclinical bool,
  parent_abbr_id int8, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table acc (id int8 primary key, staff_id int8, accgrp_id int8, resource int4, clinic_id int8, report_id int8,
  dashbrd_id int8, value int2, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table accgrp (id int8 primary key, name text, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table actlog (id int8 primary key, datetime timestamp, per_id int8, staff_id int8, actlogtype_id int8,
  ticket_id int8, emoteidx int2, notes text, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table actlogtype (id int8 primary key, name text, color int4, deleted bool, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table afrule (id int8 primary key, name text, fixedamt numeric, percentage float8, applywhenpaid bool,
  processcredits bool, conditions text, andconditions bool, disabled bool, notes text, all_items bool,
  all_staff bool, tpc_appstatus_id int8, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table afruleitem (id int8 primary key, afrule_id int8, item_id int8, itemcat_id int8, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table afrulestaff (id int8 primary key, afrule_id int8, staff_id int8, team_id int8, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table alloc (id int8 primary key, per_id int8, pay_id int8, inv_id int8, refund_id int8, credit_id int8,
  allocdatetime timestamp, amount numeric, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table app (id int8 primary key, allday bool, start timestamp, finish timestamp, description text,
  x_recurrenceinfo text, x_reminderinfo text, x_type int4, autodescription bool, patientname text, per_id int8,
  staff_id int8, apptype_id int8, appstatus_id int8, clinic_id int8, room_id int8, sess_id int8, notes text,
  ignoreclashes bool, remindersent timestamp, remindertype int2, invisible bool, outlook_entry_id text,
  google_entry_id text, onlinestatus int2, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table appstatus (id int8 primary key, name text, color int4, sendmessage bool, cancelled bool, hidden bool,
  deleted bool, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table apptype (id int8 primary key, name text, color int4, duration text, bookableonline bool, item_id int8,
  deleted bool, apptypegrp_id int8, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table apptypegrp (id int8 primary key, name text, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table apptypestaff (id int8 primary key, apptype_id int8, team_id int8, staff_id int8,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table appwait (id int8 primary key, per_id int8, apptype_id int8, clinic_id int8, duration int4,
  priority int2, staff_ids text, room_ids text, notes text, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table auxper (id int8 primary key, title text, firstname text, middlename text, lastname text, knownas text,
  code int4, company text, occupation_id int8, telephone text, mobile text, xtels text, fax text, email text,
  notes text, master_per_id int8, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table base_table (updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table cardsave (id int8 primary key, per_id int8, pay_id int8, refund_id int8, datetime timestamp,
  usingcrossref text, cardnumber text, startmonth int2, startyear int2, expirymonth int2, expiryyear int2,
  issuenum int2, cardholder text, address1 text, postcode text, transactiontype int2, amount numeric,
  successful bool, crossrefresult text, authcode text, shortresult text, resultlog text, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table cas (id int8 primary key, caseref int4, per_id int8, staff_id int8, casetype_id int8, outcome_id int8,
  startdate timestamp, finishdate timestamp, diagnosis1 text, diagnosis2 text, diagnosis3 text, notes text,
  locked bool, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table casetype (id int8 primary key, name text, deleted bool, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table charge (id int8 primary key, clinic_id int8, invto_per_id int8, patient_per_id int8, app_id int8,
  datetime timestamp, quantity int2, item_id int8, description text, unitcost numeric, taxpercent float8,
  net numeric, tax numeric, total numeric, notes text, staff_id int8, invline_id int8, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table chart (id int8 primary key, name text, classref text, report_id int8, showatstartup bool,
  valuefield text, argumentfield text, seriesfield text, charttype int2, valuefieldop int2, dategroupop int2,
  chartcontrol bytea, printlayout text, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table clinic (id int8 primary key, name text, prefix text, address text, defaultinterval int2,
  allowonlinebooking bool, deleted bool, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table company (id int8 primary key, name text, notes text, address1 text, address2 text, address3 text,
  towncity text, county text, postcode text, country text, primary_per_id int8, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table contcat (id int8 primary key, name text, deleted bool, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table credit (id int8 primary key, creditnum int4, datetime timestamp, per_id int8, staff_id int8,
  clinic_id int8, room_id int8, nettotal numeric, taxtotal numeric, total numeric, address text, notes text,
  printed bool, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table creditline (id int8 primary key, credit_id int8, item_id int8, linenum int2, description text,
  quantity int2, unitcost numeric, taxpercent float8, net numeric, tax numeric, total numeric, staff_id int8,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table custom_app_fields (id int8 primary key, app_id int8, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table custom_app_fields_design (id int8 primary key, fieldname varchar(250), displayname varchar(250),
  rowindex int4, colindex int4, formlist_id int8, notes text, options int2, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table custom_case_fields (id int8 primary key, per_id int8, cas_id int8, sess_id int8,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table custom_case_fields_design (id int8 primary key, fieldname varchar(250), displayname varchar(250),
  rowindex int4, colindex int4, formlist_id int8, notes text, options int2, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table custom_contact_fields (id int8 primary key, per_id int8, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table custom_contact_fields_design (id int8 primary key, fieldname varchar(250), displayname varchar(250),
  rowindex int4, colindex int4, formlist_id int8, notes text, options int2, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table custom_inv_fields (id int8 primary key, inv_id int8, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table custom_inv_fields_design (id int8 primary key, fieldname varchar(250), displayname varchar(250),
  rowindex int4, colindex int4, formlist_id int8, notes text, options int2, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table custom_patient_fields (id int8 primary key, per_id int8, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table custom_patient_fields_design (id int8 primary key, fieldname varchar(250), displayname varchar(250),
  rowindex int4, colindex int4, formlist_id int8, notes text, options int2, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table custom_session_fields (id int8 primary key, per_id int8, cas_id int8, sess_id int8,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table custom_session_fields_design (id int8 primary key, fieldname varchar(250), displayname varchar(250),
  rowindex int4, colindex int4, formlist_id int8, notes text, options int2, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table custom_staff_fields (id int8 primary key, staff_id int8, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table custom_staff_fields_design (id int8 primary key, fieldname varchar(250), displayname varchar(250),
  rowindex int4, colindex int4, formlist_id int8, notes text, options int2, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table dash2src (id int8 primary key, dashbrd_id int8, dashbrdsrc_id int8, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table dashbrd (id int8 primary key, classname text, name text, data bytea, width int4, height int4,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table dashbrdsrc (id int8 primary key, classname text, name text, sqlsource text, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table doc (id int8 primary key, name text, extension text, per_id int8, filesize int8, filesizec int8,
  data bytea, folder_id int8, pertype int2, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table email (id int8 primary key, composeddt timestamp, receiveddt timestamp, sentdt timestamp,
  from_name text, from_addr text, to_name text, to_addr text, cc_name text, cc_addr text, bcc_name text,
  bcc_addr text, subject text, importance int2, read bool, replied bool, forwarded bool, has_attachments bool,
  size int4, plainbody text, eml bytea, spam_score int2, isspam bool, bounced bool, needs_training bool,
  followupflagdt timestamp, emailacc_id int8, emailfolder_id int8, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table emailacc (id int8 primary key, name text, email text, displayname text, pop_server text,
  imap_server text, port int4, username text, password text, usessl bool, authmethods int2, authoptions int2,
  deliverto_staff_id int8, checkcomputer text, checkstaff_ids text, checkevery int4, lastcheckdt timestamp,
  deletemode int2, deleteafter int2, disabled bool, emailsmtp_id int8, emailsig_id int8, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table emailarchive (id int8 primary key, composeddt timestamp, receiveddt timestamp, sentdt timestamp,
  from_name text, from_addr text, to_name text, to_addr text, cc_name text, cc_addr text, bcc_name text,
  bcc_addr text, subject text, importance int2, read bool, replied bool, forwarded bool, has_attachments bool,
  size int4, plainbody text, eml bytea, spam_score int2, bounced bool, isspam bool, emailacc_id int8,
  emailfolder_id int8, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table emailbw (id int8 primary key, address text, isblack bool, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table emailfolder (id int8 primary key, name text, staff_id int8, ispublic bool, parent_emailfolder_id int8,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table emailfolderacc (id int8 primary key, emailfolder_id int8, team_id int8, staff_id int8,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table emailmru (id int8 primary key, email text, displayname text, confirmed bool, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table emailrule (id int8 primary key, name text, idx int2, emailacc_ids text, personalrule_staff_id int8,
  onsend bool, condition1 int2, condition2 int2, condition3 int2, condition1_vals text, condition2_vals text,
  condition3_vals text, or_conditions bool, action1 int2, action2 int2, action3 int2, action1_folder_id int8,
  action2_folder_id int8, action3_folder_id int8, stopafter bool, applytospam bool, haserrors bool, disabled bool,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table emailsig (id int8 primary key, name text, rtfdata text, issnippet bool, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table emailsmtp (id int8 primary key, name text, server text, port int4, authreqd bool, authusername text,
  authpassword text, usessl bool, authmethod int4, authoptions int4, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table emailtemp (id int8 primary key, name text, subject text, rtfdata text, attachments text,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table emailtempatt (id int8 primary key, idx int2, name text, emailtemp_id int8, data bytea,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table emailtemplate (id int8 primary key, name text, subject text, emailtype int2, body text,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table emailuid (id int8 primary key, emailacc_id int8, uid text, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table fieldalias (id int8 primary key, tablename text, fieldname text, displayname text,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table fileatt (id int8 primary key, name text, extension text, per_id int8, cas_id int8, sess_id int8,
  filesize int8, filesizec int8, data bytea, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table filestore (id int8 primary key, name text, iscompressed bool, data bytea, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp, constraint filestore_name unique (name));
create table flag (id int8 primary key, flagtype_id int8, alert bool, alerttype int2, notes text, coloridx int2,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table flagtype (id int8 primary key, name text, coloridx int2, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table folder (id int8 primary key, name text, parent_folder_id int8, per_id int8, pertype int2,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table formlist (id int8 primary key, listname text, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table formlistvalue (id int8 primary key, formlist_id int8, value text, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table gridsrc (id int8 primary key, classname text, name text, sqlsource text, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table hc_claim (id int8 primary key, cuid int4, insurer text, inv_id int8, status int2, statusdt timestamp,
  log text, xml bytea, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table hc_claimdefaults (id int8 primary key, clinic_id int8, per_id int8, insurer text, xml bytea,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table hc_provider (id int8 primary key, insurer text, providernum text, staff_id int8, clinic_id int8,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table hiddenform (id int8 primary key, tablename text, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table hours (id int8 primary key, clinic_id int8, staff_id int8, xdate timestamp, isworking bool,
  start1 timestamp, finish1 timestamp, start2 timestamp, finish2 timestamp, start3 timestamp, finish3 timestamp,
  room1_id int8, room2_id int8, room3_id int8, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table img (id int8 primary key, name text, per_id int8, cas_id int8, sess_id int8, filesize int8,
  filesizec int8, img bytea, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table inv (id int8 primary key, invoicenum int4, datetime timestamp, duedate timestamp, per_id int8,
  patient_per_id int8, staff_id int8, app_id int8, apptype_id int8, clinic_id int8, room_id int8, discpercent float8,
  discamount numeric, nettotal numeric, taxtotal numeric, total numeric, customerref text, address text, notes text,
  printed bool, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table invline (id int8 primary key, inv_id int8, item_id int8, linenum int2, description text, quantity int2,
  unitcost numeric, taxpercent float8, net numeric, tax numeric, total numeric, staff_id int8, app_id int8,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table item (id int8 primary key, itemcode text, description text, salecost numeric, purchasecost numeric,
  taxpercent float8, itemcat_id int8, supplier_per_id int8, notes text, inactive bool, hasdefaultstaff bool,
  default_staff_id int8, pb1_qty int2, pb1_salecost numeric, pb2_qty int2, pb2_salecost numeric, pb3_qty int2,
  pb3_salecost numeric, pb4_qty int2, pb4_salecost numeric, pb5_qty int2, pb5_salecost numeric, hc_indstdcode text,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table itemcat (id int8 primary key, name text, deleted bool, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table layout (id int8 primary key, section text, name text, staff_id int8, report_id int8, data bytea,
  data2 bytea, printlayout text, previewfield text, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table link (id int8 primary key, msg_id int8, task_id int8, flag_id int8, ref_per_id int8, ref_staff_id int8,
  ref_app_id int8, ref_inv_id int8, ref_pay_id int8, ref_credit_id int8, ref_refund_id int8, ref_po_id int8,
  ref_sess_id int8, ref_cas_id int8, ref_task_id int8, ref_item_id int8, ref_cn_per_id int8, ref_visnote_id int8,
  ref_img_id int8, ref_fileatt_id int8, ref_ticket_id int8, ref_company_id int8, ref_email_id int8, ref_form_id int8,
  ref_form_name text, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table logon (id int8 primary key, staff_id int8, username text, pcid text, pcname text, ipaddress text,
  winusername text, ping timestamp, query bool, isonlinediary bool, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table maritalstatus (id int8 primary key, name text, deleted bool, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table mru (id int8 primary key, staff_id int8, recordtype int2, record_id int8, description text,
  lastaccess timestamp, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table msg (id int8 primary key, datetime timestamp, from_staff_id int8, to_staff_id int8, recipients text,
  notes text, read bool, receipt_msg_id int8, reminder timestamp, isreceipt bool, isurgent bool, deleted bool,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table msgreceipt (id int8 primary key, msg_id int8, staff_id int8, read bool, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table occupation (id int8 primary key, name text, deleted bool, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table outcome (id int8 primary key, name text, deleted bool, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table patcat (id int8 primary key, name text, color int4, deleted bool, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table patstatus (id int8 primary key, name text, color int4, inactive bool, deleted bool,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table pay (id int8 primary key, paynum int4, datetime timestamp, per_id int8, paymethod_id int8,
  clinic_id int8, reference text, amount numeric, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table paymethod (id int8 primary key, name text, deleted bool, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table pclog (id int8 primary key, pcrule_id int8, app_id int8, per_id int8, datetime timestamp,
  description text, failed bool, errormsg text, staffname text, computername text, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table pcrule (id int8 primary key, name text, description text, ruletype int2, definition text,
  lastrun timestamp, nextrundue timestamp, autoruntype int2, autoruntime timestamp, autoruninterval int4,
  autorunintervaltype int2, autorundays text, autocomputer text, autostaff_ids text, starteddt timestamp,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table per (id int8 primary key, title text, firstname text, middlename text, lastname text, knownas text,
  company text, address1 text, address2 text, address3 text, towncity text, county text, postcode text, country text,
  telephone text, worktel text, mobile text, xtels text, fax text, email text, webpage text, notes text,
  portrait bytea, clinic_id int8, ispatient bool, iscontact bool, patcat_id int8, patstatus_id int8,
  referredcat_id int8, refby_per_id int8, maritalstatus_id int8, occupation_id int8, practitioner_staff_id int8,
  gp_per_id int8, resp_per_id int8, insurance_per_id int8, invrecip_per_id int8, familyhead_per_id int8,
  contcat_id int8, company_id int8, registrationdate timestamp, code int4, consent bool, insuranceref text,
  hc_insurer text, discpercent float8, invduedays int4, dob timestamp, sex text, height text, weight text,
  archived bool, onlinestatus int2, deleted bool, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table perpasswd (id int8 primary key, per_id int8, passwd text, passwdtype int2, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table pin (id int8 primary key, staff_id int8, recordtype int2, record_id int8, description text,
  datetime timestamp, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table po (id int8 primary key, ponum int4, datetime timestamp, supplier_per_id int8, clinic_id int8,
  nettotal numeric, taxtotal numeric, total numeric, reference text, address text, notes text, delivered bool,
  printed bool, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table poline (id int8 primary key, po_id int8, item_id int8, linenum int2, description text, quantity int2,
  unitcost numeric, taxpercent float8, net numeric, tax numeric, total numeric, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table recall (id int8 primary key, clinic_id int8, per_id int8, staff_id int8, apptype_id int8,
  recalldate timestamp, duration int4, remindersent timestamp, remindertype int2, notes text,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table referredcat (id int8 primary key, name text, deleted bool, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table refund (id int8 primary key, refundnum int4, datetime timestamp, per_id int8, paymethod_id int8,
  clinic_id int8, amount numeric, notes text, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table report (id int8 primary key, name text, description text, reporttype int2, reportcat_id int8,
  data bytea, data_backup bytea, printlayout text, sqlsource text, sqlsource2 text, masterdetail text, options text,
  color int4, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table reportcat (id int8 primary key, name text, deleted bool, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table room (id int8 primary key, name text, clinic_id int8, color int4, deleted bool, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table script (id int8 primary key, classname text, eventname text, scriptsource text, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table sess (id int8 primary key, datetime timestamp, per_id int8, staff_id int8, apptype_id int8,
  outcome_id int8, clinic_id int8, room_id int8, cas_id int8, notes1 text, notes2 text, notes3 text, notes4 text,
  locked bool, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table setting (id int8 primary key, section text, name text, value text, staff_id int8, clinic_id int8,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table sms (id int8 primary key, name text, smstype int2, notes text, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table staff (id int8 primary key, knownas text, username text, password text, jobtitle text,
  ispractitioner bool, isdummylogon bool, prefapplength int2, per_id int8, staffcat_id int8, accgrp_id int8,
  color int4, allowonlinebooking bool, diaryidx int4, deleted bool, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table staffcat (id int8 primary key, name text, deleted bool, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table stock (id int8 primary key, item_id int8, clinic_id int8, monitorstock bool, instock int4,
  reorderreminder int4, reorderquantity int4, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table task (id int8 primary key, name text, priority int2, isglobal bool, iscompleted bool, due timestamp,
  reminder timestamp, notes text, clinic_id int8, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table taskstaff (id int8 primary key, task_id int8, staff_id int8, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table team (id int8 primary key, name text, color int4, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
create table teamstaff (id int8 primary key, team_id int8, staff_id int8, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table ticket (id int8 primary key, ticketnum int4, openeddt timestamp, per_id int8, tickettype_id int8,
  ticketstatus_id int8, closeddt timestamp, autoclosedt timestamp, reminderdt timestamp, priority int2,
  isglobal bool, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table ticketstaff (id int8 primary key, ticket_id int8, staff_id int8, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table ticketstatus (id int8 primary key, name text, color int4, isclosed bool, deleted bool,
  updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table tickettype (id int8 primary key, name text, color int4, deleted bool, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table visnote (id int8 primary key, name text, per_id int8, cas_id int8, sess_id int8, filesize int8,
  filesizec int8, img bytea, notes text, updatedby_staff_id int8, updatedon timestamp, createdby_staff_id int8,
  createdon timestamp);
create table visnotetemplate (id int8 primary key, name text, img bytea, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table visnotetool (id int8 primary key, name text, definition text, updatedby_staff_id int8,
  updatedon timestamp, createdby_staff_id int8, createdon timestamp);
create table worldpay (id int8 primary key, per_id int8, pay_id int8, refund_id int8, clinic_id int8,
  datetime timestamp, wp_token text, wp_orderref text, reusable bool, cardnumber text, startmonth int2,
  startyear int2, expirymonth int2, expiryyear int2, issuenum int2, cardholder text, address1 text, address2 text,
  address3 text, city text, county text, postcode text, countrycode text, amount numeric, transactiontype int2,
  successful bool, shortresult text, resultlog text, updatedby_staff_id int8, updatedon timestamp,
  createdby_staff_id int8, createdon timestamp);
-- record locks (cRecLock) and the audit log (audit triggers)
create table reclock (tablename text not null, recid int8 not null, staff_id int8, pcname text, ipaddress text, datetime timestamp,
  primary key (tablename, recid));
create table audit (transid int8 generated by default as identity primary key, tablename text, recid int8, action text,
  datetime timestamp, staff_id int8);

-- foreign keys as cDB_RefIntArray lists them
alter table emailuid add constraint fk_emailuid_emailacc_id foreign key (emailacc_id) references emailacc (id) on delete cascade;
alter table audit add constraint fk_audit_staff_id foreign key (staff_id) references staff (id) on delete restrict;
alter table dash2src add constraint fk_dash2src_dashbrd_id foreign key (dashbrd_id) references dashbrd (id) on delete cascade;
alter table dash2src add constraint fk_dash2src_dashbrdsrc_id foreign key (dashbrdsrc_id) references dashbrdsrc (id) on delete cascade;
alter table acc add constraint fk_acc_report_id foreign key (report_id) references report (id) on delete cascade;
alter table acc add constraint fk_acc_staff_id foreign key (staff_id) references staff (id) on delete cascade;
alter table acc add constraint fk_acc_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table acc add constraint fk_acc_accgrp_id foreign key (accgrp_id) references accgrp (id) on delete cascade;
alter table acc add constraint fk_acc_dashbrd_id foreign key (dashbrd_id) references dashbrd (id) on delete set null;
alter table app add constraint fk_app_appstatus_id foreign key (appstatus_id) references appstatus (id) on delete set null;
alter table app add constraint fk_app_apptype_id foreign key (apptype_id) references apptype (id) on delete set null;
alter table app add constraint fk_app_room_id foreign key (room_id) references room (id) on delete set null;
alter table app add constraint fk_app_per_id foreign key (per_id) references per (id) on delete set null;
alter table app add constraint fk_app_staff_id foreign key (staff_id) references staff (id) on delete set null;
alter table app add constraint fk_app_sess_id foreign key (sess_id) references sess (id) on delete set null;
alter table app add constraint fk_app_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table apptype add constraint fk_apptype_item_id foreign key (item_id) references item (id) on delete set null;
alter table apptype add constraint fk_apptype_apptypegrp_id foreign key (apptypegrp_id) references apptypegrp (id) on delete set null;
alter table appwait add constraint fk_appwait_apptype_id foreign key (apptype_id) references apptype (id) on delete set null;
alter table appwait add constraint fk_appwait_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table appwait add constraint fk_appwait_per_id foreign key (per_id) references per (id) on delete cascade;
alter table cas add constraint fk_cas_outcome_id foreign key (outcome_id) references outcome (id) on delete set null;
alter table cas add constraint fk_cas_casetype_id foreign key (casetype_id) references casetype (id) on delete set null;
alter table cas add constraint fk_cas_per_id foreign key (per_id) references per (id) on delete cascade;
alter table cas add constraint fk_cas_staff_id foreign key (staff_id) references staff (id) on delete set null;
alter table doc add constraint fk_doc_per_id foreign key (per_id) references per (id) on delete cascade;
alter table doc add constraint fk_doc_folder_id foreign key (folder_id) references folder (id) on delete set null;
alter table fileatt add constraint fk_fileatt_cas_id foreign key (cas_id) references cas (id) on delete cascade;
alter table fileatt add constraint fk_fileatt_sess_id foreign key (sess_id) references sess (id) on delete cascade;
alter table fileatt add constraint fk_fileatt_per_id foreign key (per_id) references per (id) on delete cascade;
alter table flag add constraint fk_flag_flagtype_id foreign key (flagtype_id) references flagtype (id) on delete restrict;
alter table custom_patient_fields add constraint fk_custom_patient_fields_per_id foreign key (per_id) references per (id) on delete cascade;
alter table formlistvalue add constraint fk_formlistvalue_formlist_id foreign key (formlist_id) references formlist (id) on delete cascade;
alter table hours add constraint fk_hours_staff_id foreign key (staff_id) references staff (id) on delete cascade;
alter table hours add constraint fk_hours_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table hours add constraint fk_hours_room1_id foreign key (room1_id) references room (id) on delete set null;
alter table hours add constraint fk_hours_room2_id foreign key (room2_id) references room (id) on delete set null;
alter table hours add constraint fk_hours_room3_id foreign key (room3_id) references room (id) on delete set null;
alter table img add constraint fk_img_sess_id foreign key (sess_id) references sess (id) on delete cascade;
alter table img add constraint fk_img_cas_id foreign key (cas_id) references cas (id) on delete cascade;
alter table img add constraint fk_img_per_id foreign key (per_id) references per (id) on delete cascade;
alter table inv add constraint fk_inv_apptype_id foreign key (apptype_id) references apptype (id) on delete set null;
alter table inv add constraint fk_inv_per_id foreign key (per_id) references per (id) on delete cascade;
alter table inv add constraint fk_inv_patient_per_id foreign key (patient_per_id) references per (id) on delete set null;
alter table inv add constraint fk_inv_app_id foreign key (app_id) references app (id) on delete set null;
alter table inv add constraint fk_inv_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table inv add constraint fk_inv_staff_id foreign key (staff_id) references staff (id) on delete set null;
alter table inv add constraint fk_inv_room_id foreign key (room_id) references room (id) on delete set null;
alter table invline add constraint fk_invline_inv_id foreign key (inv_id) references inv (id) on delete cascade;
alter table invline add constraint fk_invline_item_id foreign key (item_id) references item (id) on delete set null;
alter table invline add constraint fk_invline_staff_id foreign key (staff_id) references staff (id) on delete set null;
alter table invline add constraint fk_invline_app_id foreign key (app_id) references app (id) on delete set null;
alter table alloc add constraint fk_alloc_inv_id foreign key (inv_id) references inv (id) on delete cascade;
alter table alloc add constraint fk_alloc_pay_id foreign key (pay_id) references pay (id) on delete cascade;
alter table alloc add constraint fk_alloc_refund_id foreign key (refund_id) references refund (id) on delete cascade;
alter table alloc add constraint fk_alloc_per_id foreign key (per_id) references per (id) on delete cascade;
alter table alloc add constraint fk_alloc_credit_id foreign key (credit_id) references credit (id) on delete cascade;
alter table item add constraint fk_item_itemcat_id foreign key (itemcat_id) references itemcat (id) on delete set null;
alter table item add constraint fk_item_supplier_per_id foreign key (supplier_per_id) references per (id) on delete set null;
alter table item add constraint fk_item_default_staff_id foreign key (default_staff_id) references staff (id) on delete set null;
alter table layout add constraint fk_layout_staff_id foreign key (staff_id) references staff (id) on delete cascade;
alter table layout add constraint fk_layout_report_id foreign key (report_id) references report (id) on delete cascade;
alter table link add constraint fk_link_ref_app_id foreign key (ref_app_id) references app (id) on delete set null;
alter table link add constraint fk_link_ref_inv_id foreign key (ref_inv_id) references inv (id) on delete set null;
alter table link add constraint fk_link_ref_per_id foreign key (ref_per_id) references per (id) on delete set null;
alter table link add constraint fk_link_ref_staff_id foreign key (ref_staff_id) references staff (id) on delete set null;
alter table link add constraint fk_link_ref_cas_id foreign key (ref_cas_id) references cas (id) on delete set null;
alter table link add constraint fk_link_ref_sess_id foreign key (ref_sess_id) references sess (id) on delete set null;
alter table link add constraint fk_link_ref_task_id foreign key (ref_task_id) references task (id) on delete set null;
alter table link add constraint fk_link_ref_refund_id foreign key (ref_refund_id) references refund (id) on delete set null;
alter table link add constraint fk_link_ref_pay_id foreign key (ref_pay_id) references pay (id) on delete set null;
alter table link add constraint fk_link_task_id foreign key (task_id) references task (id) on delete cascade;
alter table link add constraint fk_link_msg_id foreign key (msg_id) references msg (id) on delete cascade;
alter table link add constraint fk_link_flag_id foreign key (flag_id) references flag (id) on delete cascade;
alter table link add constraint fk_link_ref_credit_id foreign key (ref_credit_id) references credit (id) on delete set null;
alter table link add constraint fk_link_ref_item_id foreign key (ref_item_id) references item (id) on delete set null;
alter table link add constraint fk_link_ref_visnote_id foreign key (ref_visnote_id) references visnote (id) on delete set null;
alter table link add constraint fk_link_ref_img_id foreign key (ref_img_id) references img (id) on delete set null;
alter table link add constraint fk_link_ref_fileatt_id foreign key (ref_fileatt_id) references fileatt (id) on delete set null;
alter table link add constraint fk_link_ref_cn_per_id foreign key (ref_cn_per_id) references per (id) on delete set null;
alter table link add constraint fk_link_ref_po_id foreign key (ref_po_id) references po (id) on delete set null;
alter table link add constraint fk_link_ref_ticket_id foreign key (ref_ticket_id) references ticket (id) on delete set null;
alter table link add constraint fk_link_ref_company_id foreign key (ref_company_id) references company (id) on delete set null;
alter table link add constraint fk_link_ref_email_id foreign key (ref_email_id) references email (id) on delete set null;
alter table pay add constraint fk_pay_paymethod_id foreign key (paymethod_id) references paymethod (id) on delete restrict;
alter table pay add constraint fk_pay_per_id foreign key (per_id) references per (id) on delete cascade;
alter table pay add constraint fk_pay_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table per add constraint fk_per_patstatus_id foreign key (patstatus_id) references patstatus (id) on delete set null;
alter table per add constraint fk_per_patcat_id foreign key (patcat_id) references patcat (id) on delete set null;
alter table per add constraint fk_per_contcat_id foreign key (contcat_id) references contcat (id) on delete set null;
alter table per add constraint fk_per_occupation_id foreign key (occupation_id) references occupation (id) on delete set null;
alter table per add constraint fk_per_referredcat_id foreign key (referredcat_id) references referredcat (id) on delete set null;
alter table per add constraint fk_per_maritalstatus_id foreign key (maritalstatus_id) references maritalstatus (id) on delete set null;
alter table per add constraint fk_per_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table per add constraint fk_per_practitioner_staff_id foreign key (practitioner_staff_id) references staff (id) on delete set null;
alter table per add constraint fk_per_refby_per_id foreign key (refby_per_id) references per (id) on delete set null;
alter table per add constraint fk_per_gp_per_id foreign key (gp_per_id) references per (id) on delete set null;
alter table per add constraint fk_per_resp_per_id foreign key (resp_per_id) references per (id) on delete set null;
alter table per add constraint fk_per_insurance_per_id foreign key (insurance_per_id) references per (id) on delete set null;
alter table per add constraint fk_per_invrecip_per_id foreign key (invrecip_per_id) references per (id) on delete set null;
alter table per add constraint fk_per_familyhead_per_id foreign key (familyhead_per_id) references per (id) on delete set null;
alter table per add constraint fk_per_company_id foreign key (company_id) references company (id) on delete set null;
alter table po add constraint fk_po_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table po add constraint fk_po_supplier_per_id foreign key (supplier_per_id) references per (id) on delete set null;
alter table poline add constraint fk_poline_po_id foreign key (po_id) references po (id) on delete cascade;
alter table poline add constraint fk_poline_item_id foreign key (item_id) references item (id) on delete set null;
alter table refund add constraint fk_refund_paymethod_id foreign key (paymethod_id) references paymethod (id) on delete restrict;
alter table refund add constraint fk_refund_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table report add constraint fk_report_reportcat_id foreign key (reportcat_id) references reportcat (id) on delete set null;
alter table room add constraint fk_room_clinic_id foreign key (clinic_id) references clinic (id) on delete set null;
alter table sess add constraint fk_sess_cas_id foreign key (cas_id) references cas (id) on delete cascade;
alter table sess add constraint fk_sess_outcome_id foreign key (outcome_id) references outcome (id) on delete set null;
alter table sess add constraint fk_sess_per_id foreign key (per_id) references per (id) on delete cascade;
alter table sess add constraint fk_sess_staff_id foreign key (staff_id) references staff (id) on delete set null;
alter table sess add constraint fk_sess_apptype_id foreign key (apptype_id) references apptype (id) on delete set null;
alter table sess add constraint fk_sess_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table sess add constraint fk_sess_room_id foreign key (room_id) references room (id) on delete set null;
alter table staff add constraint fk_staff_staffcat_id foreign key (staffcat_id) references staffcat (id) on delete set null;
alter table staff add constraint fk_staff_per_id foreign key (per_id) references per (id) on delete cascade;
alter table staff add constraint fk_staff_accgrp_id foreign key (accgrp_id) references accgrp (id) on delete set null;
alter table stock add constraint fk_stock_item_id foreign key (item_id) references item (id) on delete cascade;
alter table task add constraint fk_task_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table visnote add constraint fk_visnote_cas_id foreign key (cas_id) references cas (id) on delete cascade;
alter table visnote add constraint fk_visnote_sess_id foreign key (sess_id) references sess (id) on delete cascade;
alter table visnote add constraint fk_visnote_per_id foreign key (per_id) references per (id) on delete cascade;
alter table taskstaff add constraint fk_taskstaff_staff_id foreign key (staff_id) references staff (id) on delete cascade;
alter table taskstaff add constraint fk_taskstaff_task_id foreign key (task_id) references task (id) on delete cascade;
alter table chart add constraint fk_chart_report_id foreign key (report_id) references report (id) on delete cascade;
alter table msg add constraint fk_msg_from_staff_id foreign key (from_staff_id) references staff (id) on delete cascade;
alter table msg add constraint fk_msg_to_staff_id foreign key (to_staff_id) references staff (id) on delete cascade;
alter table msg add constraint fk_msg_receipt_msg_id foreign key (receipt_msg_id) references msg (id) on delete set null;
alter table msgreceipt add constraint fk_msgreceipt_msg_id foreign key (msg_id) references msg (id) on delete cascade;
alter table msgreceipt add constraint fk_msgreceipt_staff_id foreign key (staff_id) references staff (id) on delete cascade;
alter table credit add constraint fk_credit_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table credit add constraint fk_credit_per_id foreign key (per_id) references per (id) on delete cascade;
alter table credit add constraint fk_credit_staff_id foreign key (staff_id) references staff (id) on delete set null;
alter table credit add constraint fk_credit_room_id foreign key (room_id) references room (id) on delete set null;
alter table creditline add constraint fk_creditline_credit_id foreign key (credit_id) references credit (id) on delete cascade;
alter table creditline add constraint fk_creditline_item_id foreign key (item_id) references item (id) on delete set null;
alter table creditline add constraint fk_creditline_staff_id foreign key (staff_id) references staff (id) on delete set null;
alter table pclog add constraint fk_pclog_pcrule_id foreign key (pcrule_id) references pcrule (id) on delete set null;
alter table pclog add constraint fk_pclog_per_id foreign key (per_id) references per (id) on delete set null;
alter table pclog add constraint fk_pclog_app_id foreign key (app_id) references app (id) on delete set null;
alter table mru add constraint fk_mru_staff_id foreign key (staff_id) references staff (id) on delete cascade;
alter table custom_session_fields add constraint fk_custom_session_fields_sess_id foreign key (sess_id) references sess (id) on delete cascade;
alter table custom_session_fields add constraint fk_custom_session_fields_cas_id foreign key (cas_id) references cas (id) on delete cascade;
alter table custom_session_fields add constraint fk_custom_session_fields_per_id foreign key (per_id) references per (id) on delete cascade;
alter table custom_case_fields add constraint fk_custom_case_fields_sess_id foreign key (sess_id) references sess (id) on delete cascade;
alter table custom_case_fields add constraint fk_custom_case_fields_per_id foreign key (per_id) references per (id) on delete cascade;
alter table custom_case_fields add constraint fk_custom_case_fields_cas_id foreign key (cas_id) references cas (id) on delete cascade;
alter table folder add constraint fk_folder_per_id foreign key (per_id) references per (id) on delete cascade;
alter table folder add constraint fk_folder_parent_folder_id foreign key (parent_folder_id) references folder (id) on delete set null;
alter table custom_app_fields add constraint fk_custom_app_fields_app_id foreign key (app_id) references app (id) on delete cascade;
alter table perpasswd add constraint fk_perpasswd_per_id foreign key (per_id) references per (id) on delete cascade;
alter table recall add constraint fk_recall_per_id foreign key (per_id) references per (id) on delete cascade;
alter table recall add constraint fk_recall_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table recall add constraint fk_recall_staff_id foreign key (staff_id) references staff (id) on delete set null;
alter table recall add constraint fk_recall_apptype_id foreign key (apptype_id) references apptype (id) on delete set null;
alter table custom_contact_fields add constraint fk_custom_contact_fields_per_id foreign key (per_id) references per (id) on delete cascade;
alter table email add constraint fk_email_emailfolder_id foreign key (emailfolder_id) references emailfolder (id) on delete set null;
alter table email add constraint fk_email_emailacc_id foreign key (emailacc_id) references emailacc (id) on delete set null;
alter table emailacc add constraint fk_emailacc_deliverto_staff_id foreign key (deliverto_staff_id) references staff (id) on delete set null;
alter table emailacc add constraint fk_emailacc_emailsmtp_id foreign key (emailsmtp_id) references emailsmtp (id) on delete set null;
alter table emailacc add constraint fk_emailacc_emailsig_id foreign key (emailsig_id) references emailsig (id) on delete set null;
alter table emailfolder add constraint fk_emailfolder_parent_emailfolder_id foreign key (parent_emailfolder_id) references emailfolder (id) on delete set null;
alter table emailfolder add constraint fk_emailfolder_staff_id foreign key (staff_id) references staff (id) on delete cascade;
alter table emailrule add constraint fk_emailrule_personalrule_staff_id foreign key (personalrule_staff_id) references staff (id) on delete cascade;
alter table custom_staff_fields add constraint fk_custom_staff_fields_staff_id foreign key (staff_id) references staff (id) on delete cascade;
alter table custom_inv_fields add constraint fk_custom_inv_fields_inv_id foreign key (inv_id) references inv (id) on delete cascade;
alter table teamstaff add constraint fk_teamstaff_team_id foreign key (team_id) references team (id) on delete cascade;
alter table teamstaff add constraint fk_teamstaff_staff_id foreign key (staff_id) references staff (id) on delete cascade;
alter table company add constraint fk_company_primary_per_id foreign key (primary_per_id) references per (id) on delete set null;
alter table actlog add constraint fk_actlog_actlogtype_id foreign key (actlogtype_id) references actlogtype (id) on delete set null;
alter table actlog add constraint fk_actlog_per_id foreign key (per_id) references per (id) on delete cascade;
alter table actlog add constraint fk_actlog_staff_id foreign key (staff_id) references staff (id) on delete cascade;
alter table actlog add constraint fk_actlog_ticket_id foreign key (ticket_id) references ticket (id) on delete set null;
alter table ticket add constraint fk_ticket_ticketstatus_id foreign key (ticketstatus_id) references ticketstatus (id) on delete restrict;
alter table ticket add constraint fk_ticket_tickettype_id foreign key (tickettype_id) references tickettype (id) on delete restrict;
alter table ticket add constraint fk_ticket_per_id foreign key (per_id) references per (id) on delete cascade;
alter table emailfolderacc add constraint fk_emailfolderacc_emailfolder_id foreign key (emailfolder_id) references emailfolder (id) on delete cascade;
alter table emailfolderacc add constraint fk_emailfolderacc_staff_id foreign key (staff_id) references staff (id) on delete cascade;
alter table emailfolderacc add constraint fk_emailfolderacc_team_id foreign key (team_id) references team (id) on delete cascade;
alter table charge add constraint fk_charge_app_id foreign key (app_id) references app (id) on delete set null;
alter table charge add constraint fk_charge_invline_id foreign key (invline_id) references invline (id) on delete set null;
alter table charge add constraint fk_charge_patient_per_id foreign key (patient_per_id) references per (id) on delete set null;
alter table charge add constraint fk_charge_item_id foreign key (item_id) references item (id) on delete set null;
alter table charge add constraint fk_charge_invto_per_id foreign key (invto_per_id) references per (id) on delete cascade;
alter table charge add constraint fk_charge_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table charge add constraint fk_charge_staff_id foreign key (staff_id) references staff (id) on delete set null;
alter table emailarchive add constraint fk_emailarchive_emailfolder_id foreign key (emailfolder_id) references emailfolder (id) on delete set null;
alter table emailarchive add constraint fk_emailarchive_emailacc_id foreign key (emailacc_id) references emailacc (id) on delete set null;
alter table emailtempatt add constraint fk_emailtempatt_emailtemp_id foreign key (emailtemp_id) references emailtemp (id) on delete cascade;
alter table apptypestaff add constraint fk_apptypestaff_apptype_id foreign key (apptype_id) references apptype (id) on delete cascade;
alter table apptypestaff add constraint fk_apptypestaff_team_id foreign key (team_id) references team (id) on delete cascade;
alter table apptypestaff add constraint fk_apptypestaff_staff_id foreign key (staff_id) references staff (id) on delete cascade;
alter table ticketstaff add constraint fk_ticketstaff_ticket_id foreign key (ticket_id) references ticket (id) on delete cascade;
alter table ticketstaff add constraint fk_ticketstaff_staff_id foreign key (staff_id) references staff (id) on delete cascade;
alter table auxper add constraint fk_auxper_master_per_id foreign key (master_per_id) references per (id) on delete cascade;
alter table auxper add constraint fk_auxper_occupation_id foreign key (occupation_id) references occupation (id) on delete set null;
alter table cardsave add constraint fk_cardsave_per_id foreign key (per_id) references per (id) on delete set null;
alter table cardsave add constraint fk_cardsave_pay_id foreign key (pay_id) references pay (id) on delete set null;
alter table cardsave add constraint fk_cardsave_refund_id foreign key (refund_id) references refund (id) on delete set null;
alter table afrule add constraint fk_afrule_tpc_appstatus_id foreign key (tpc_appstatus_id) references appstatus (id) on delete set null;
alter table afrulestaff add constraint fk_afrulestaff_afrule_id foreign key (afrule_id) references afrule (id) on delete cascade;
alter table afrulestaff add constraint fk_afrulestaff_team_id foreign key (team_id) references team (id) on delete cascade;
alter table afrulestaff add constraint fk_afrulestaff_staff_id foreign key (staff_id) references staff (id) on delete cascade;
alter table afruleitem add constraint fk_afruleitem_afrule_id foreign key (afrule_id) references afrule (id) on delete cascade;
alter table afruleitem add constraint fk_afruleitem_item_id foreign key (item_id) references item (id) on delete cascade;
alter table afruleitem add constraint fk_afruleitem_itemcat_id foreign key (itemcat_id) references itemcat (id) on delete cascade;
alter table abbr add constraint fk_abbr_parent_abbr_id foreign key (parent_abbr_id) references abbr (id) on delete set null;
alter table hc_provider add constraint fk_hc_provider_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table hc_provider add constraint fk_hc_provider_staff_id foreign key (staff_id) references staff (id) on delete set null;
alter table hc_claim add constraint fk_hc_claim_inv_id foreign key (inv_id) references inv (id) on delete cascade;
alter table hc_claimdefaults add constraint fk_hc_claimdefaults_per_id foreign key (per_id) references per (id) on delete cascade;
alter table hc_claimdefaults add constraint fk_hc_claimdefaults_clinic_id foreign key (clinic_id) references clinic (id) on delete cascade;
alter table worldpay add constraint fk_worldpay_per_id foreign key (per_id) references per (id) on delete set null;
alter table worldpay add constraint fk_worldpay_refund_id foreign key (refund_id) references refund (id) on delete set null;
alter table worldpay add constraint fk_worldpay_pay_id foreign key (pay_id) references pay (id) on delete set null;
alter table worldpay add constraint fk_worldpay_clinic_id foreign key (clinic_id) references clinic (id) on delete set null;

-- every invoice with the sum of its allocations
create view view_invamtalloc as
  select inv.id as inv_id, coalesce(sum(alloc.amount), 0) as amtalloc from inv left join alloc on (alloc.inv_id = inv.id) group by inv.id;
