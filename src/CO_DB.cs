using System;
using System.Data;
using ObvaNex;
using System.Security.Cryptography;

namespace ObvaNex
{
/// <summary>
/// Record for one row of public.staffcat. String columns read back as "" when DBNull, so callers
/// never see null for name, though assigning null still stores DBNull.
/// </summary>
public class cStaffcat : cDBBaseRec {
	public cStaffcat() { }
	public cStaffcat(long id) : base(id) { }
	public cStaffcat(DataRow Row) : base(Row) { }
	/// <summary>
	/// Runs the base defaults first, so any column this method also sets ends up with the value
	/// given here.
	/// </summary>
	protected override void PopulateRowDefaults()
	{
		base.PopulateRowDefaults();
		// Stored as "" rather than left DBNull. A new category's name reads the same as a cleared
		// one, because the getter maps DBNull to "" anyway.
		Row["name"] = "";
		// New categories start as not deleted. If this line is dropped, deleted reads back as null
		// rather than false for new rows, and code that checks for false would not match them.
		Row["deleted"] = false;
	}
	/// <summary>
	/// Nullable field in table public.staffcat
	/// </summary>
	public string name { get { object X = Row["name"]; return (X is System.DBNull) ? "" : (string) X; } set { if (value == null) Row["name"] = System.DBNull.Value; else Row["name"] = value; } }
	/// <summary>
	/// Nullable field in table public.staffcat, Default value: false
	/// </summary>
	public bool? deleted { get { object X = Row["deleted"]; return (X is System.DBNull) ? (bool?) null : (bool?) X; } set { if (value == null) Row["deleted"] = System.DBNull.Value; else Row["deleted"] = value; } }
	/// <summary>
	/// Nullable field in table public.staffcat
	/// </summary>
	public long? updatedby_staff_id { get { object X = Row["updatedby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["updatedby_staff_id"] = System.DBNull.Value; else Row["updatedby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.staffcat
	/// </summary>
	public DateTime? updatedon { get { object X = Row["updatedon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["updatedon"] = System.DBNull.Value; else Row["updatedon"] = value; } }
	/// <summary>
	/// Nullable field in table public.staffcat
	/// </summary>
	public long? createdby_staff_id { get { object X = Row["createdby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["createdby_staff_id"] = System.DBNull.Value; else Row["createdby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.staffcat
	/// </summary>
	public DateTime? createdon { get { object X = Row["createdon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["createdon"] = System.DBNull.Value; else Row["createdon"] = value; } }
	#region GeneratedCode
	#endregion
}
}


namespace ObvaNex
{
/// <summary>
/// Record for one row of public.stock, linking an item to a clinic with an on-hand count and
/// reorder settings. Only monitorstock gets a default, so instock, reorderreminder and
/// reorderquantity read as null on a new row until they are set.
/// </summary>
public class cStock : cDBBaseRec {
	public cStock() { }
	public cStock(long id) : base(id) { }
	public cStock(DataRow Row) : base(Row) { }
	/// <summary>
	/// The base defaults run first, and then the stock-specific default is added.
	/// </summary>
	protected override void PopulateRowDefaults()
	{
		base.PopulateRowDefaults();
		// Monitoring is off for new stock rows. The numeric reorder fields stay DBNull, so they
		// read as null, not zero.
		Row["monitorstock"] = false;
	}
	/// <summary>
	/// Nullable field in table public.stock
	/// </summary>
	public long? item_id { get { object X = Row["item_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["item_id"] = System.DBNull.Value; else Row["item_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.stock
	/// </summary>
	public long? clinic_id { get { object X = Row["clinic_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["clinic_id"] = System.DBNull.Value; else Row["clinic_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.stock, Default value: false
	/// </summary>
	public bool? monitorstock { get { object X = Row["monitorstock"]; return (X is System.DBNull) ? (bool?) null : (bool?) X; } set { if (value == null) Row["monitorstock"] = System.DBNull.Value; else Row["monitorstock"] = value; } }
	/// <summary>
	/// Nullable field in table public.stock
	/// </summary>
	public int? instock { get { object X = Row["instock"]; return (X is System.DBNull) ? (int?) null : (int?) X; } set { if (value == null) Row["instock"] = System.DBNull.Value; else Row["instock"] = value; } }
	/// <summary>
	/// Nullable field in table public.stock
	/// </summary>
	public int? reorderreminder { get { object X = Row["reorderreminder"]; return (X is System.DBNull) ? (int?) null : (int?) X; } set { if (value == null) Row["reorderreminder"] = System.DBNull.Value; else Row["reorderreminder"] = value; } }
	/// <summary>
	/// Nullable field in table public.stock
	/// </summary>
	public int? reorderquantity { get { object X = Row["reorderquantity"]; return (X is System.DBNull) ? (int?) null : (int?) X; } set { if (value == null) Row["reorderquantity"] = System.DBNull.Value; else Row["reorderquantity"] = value; } }
	/// <summary>
	/// Nullable field in table public.stock
	/// </summary>
	public long? updatedby_staff_id { get { object X = Row["updatedby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["updatedby_staff_id"] = System.DBNull.Value; else Row["updatedby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.stock
	/// </summary>
	public DateTime? updatedon { get { object X = Row["updatedon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["updatedon"] = System.DBNull.Value; else Row["updatedon"] = value; } }
	/// <summary>
	/// Nullable field in table public.stock
	/// </summary>
	public long? createdby_staff_id { get { object X = Row["createdby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["createdby_staff_id"] = System.DBNull.Value; else Row["createdby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.stock
	/// </summary>
	public DateTime? createdon { get { object X = Row["createdon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["createdon"] = System.DBNull.Value; else Row["createdon"] = value; } }
	#region GeneratedCode
	#endregion
}
}


namespace ObvaNex
{
/// <summary>
/// Record for one row of public.task. name and notes read as "" when DBNull. The other nullable
/// columns read as null.
/// </summary>
public class cTask : cDBBaseRec {
	public cTask() { }
	public cTask(long id) : base(id) { }
	public cTask(DataRow Row) : base(Row) { }
	/// <summary>
	/// The base defaults run first, so the task values below win for any column that both set.
	/// </summary>
	protected override void PopulateRowDefaults()
	{
		base.PopulateRowDefaults();
		Row["name"] = "";
		// The boxed int 2 goes into a column that the priority getter unboxes as short. The getter
		// only works if the row holds a short, which holds when the column's DataType is Int16,
		// because DataRow converts on assignment. If the column type changes, reading priority
		// throws an InvalidCastException.
		Row["priority"] = 2;
		// New tasks are not global by default, so isglobal reads false instead of null.
		Row["isglobal"] = false;
		// New tasks start open. iscompleted reads false instead of null.
		Row["iscompleted"] = false;
		// notes starts as "". The getter would return "" for DBNull anyway, but the stored value
		// differs from a null assignment.
		Row["notes"] = "";
	}
	/// <summary>
	/// Nullable field in table public.task
	/// </summary>
	public string name { get { object X = Row["name"]; return (X is System.DBNull) ? "" : (string) X; } set { if (value == null) Row["name"] = System.DBNull.Value; else Row["name"] = value; } }
	/// <summary>
	/// Nullable field in table public.task, Default value: 2
	/// </summary>
	public short? priority { get { object X = Row["priority"]; return (X is System.DBNull) ? (short?) null : (short?) X; } set { if (value == null) Row["priority"] = System.DBNull.Value; else Row["priority"] = value; } }
	/// <summary>
	/// Nullable field in table public.task, Default value: false
	/// </summary>
	public bool? isglobal { get { object X = Row["isglobal"]; return (X is System.DBNull) ? (bool?) null : (bool?) X; } set { if (value == null) Row["isglobal"] = System.DBNull.Value; else Row["isglobal"] = value; } }
	/// <summary>
	/// Nullable field in table public.task, Default value: false
	/// </summary>
	public bool? iscompleted { get { object X = Row["iscompleted"]; return (X is System.DBNull) ? (bool?) null : (bool?) X; } set { if (value == null) Row["iscompleted"] = System.DBNull.Value; else Row["iscompleted"] = value; } }
	/// <summary>
	/// Nullable field in table public.task
	/// </summary>
	public DateTime? due { get { object X = Row["due"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["due"] = System.DBNull.Value; else Row["due"] = value; } }
	/// <summary>
	/// Nullable field in table public.task
	/// </summary>
	public DateTime? reminder { get { object X = Row["reminder"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["reminder"] = System.DBNull.Value; else Row["reminder"] = value; } }
	/// <summary>
	/// Nullable field in table public.task
	/// </summary>
	public string notes { get { object X = Row["notes"]; return (X is System.DBNull) ? "" : (string) X; } set { if (value == null) Row["notes"] = System.DBNull.Value; else Row["notes"] = value; } }
	/// <summary>
	/// Nullable field in table public.task
	/// </summary>
	public long? clinic_id { get { object X = Row["clinic_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["clinic_id"] = System.DBNull.Value; else Row["clinic_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.task
	/// </summary>
	public long? updatedby_staff_id { get { object X = Row["updatedby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["updatedby_staff_id"] = System.DBNull.Value; else Row["updatedby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.task
	/// </summary>
	public DateTime? updatedon { get { object X = Row["updatedon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["updatedon"] = System.DBNull.Value; else Row["updatedon"] = value; } }
	/// <summary>
	/// Nullable field in table public.task
	/// </summary>
	public long? createdby_staff_id { get { object X = Row["createdby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["createdby_staff_id"] = System.DBNull.Value; else Row["createdby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.task
	/// </summary>
	public DateTime? createdon { get { object X = Row["createdon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["createdon"] = System.DBNull.Value; else Row["createdon"] = value; } }
	#region GeneratedCode
	#endregion
}
}


namespace ObvaNex
{
/// <summary>
/// Link record between a task and a staff member in public.taskstaff. It has no defaults of its
/// own, so both ids read as null until set.
/// </summary>
public class cTaskstaff : cDBBaseRec {
	public cTaskstaff() { }
	public cTaskstaff(long id) : base(id) { }
	public cTaskstaff(DataRow Row) : base(Row) { }
	/// <summary>
	/// Only the base defaults apply. All link columns stay DBNull on a new row.
	/// </summary>
	protected override void PopulateRowDefaults()
	{
		base.PopulateRowDefaults();
	}
	/// <summary>
	/// Nullable field in table public.taskstaff
	/// </summary>
	public long? task_id { get { object X = Row["task_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["task_id"] = System.DBNull.Value; else Row["task_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.taskstaff
	/// </summary>
	public long? staff_id { get { object X = Row["staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["staff_id"] = System.DBNull.Value; else Row["staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.taskstaff
	/// </summary>
	public long? updatedby_staff_id { get { object X = Row["updatedby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["updatedby_staff_id"] = System.DBNull.Value; else Row["updatedby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.taskstaff
	/// </summary>
	public DateTime? updatedon { get { object X = Row["updatedon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["updatedon"] = System.DBNull.Value; else Row["updatedon"] = value; } }
	/// <summary>
	/// Nullable field in table public.taskstaff
	/// </summary>
	public long? createdby_staff_id { get { object X = Row["createdby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["createdby_staff_id"] = System.DBNull.Value; else Row["createdby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.taskstaff
	/// </summary>
	public DateTime? createdon { get { object X = Row["createdon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["createdon"] = System.DBNull.Value; else Row["createdon"] = value; } }
	#region GeneratedCode
	#endregion
}
}


namespace ObvaNex
{
/// <summary>
/// Record for one row of public.team. color is a nullable int with no default, so it reads as null
/// on a new team.
/// </summary>
public class cTeam : cDBBaseRec {
	public cTeam() { }
	public cTeam(long id) : base(id) { }
	public cTeam(DataRow Row) : base(Row) { }
	/// <summary>
	/// The base defaults run first, and then name is set.
	/// </summary>
	protected override void PopulateRowDefaults()
	{
		base.PopulateRowDefaults();
		// name starts as "", the same value the getter returns for DBNull.
		Row["name"] = "";
	}
	/// <summary>
	/// Nullable field in table public.team
	/// </summary>
	public string name { get { object X = Row["name"]; return (X is System.DBNull) ? "" : (string) X; } set { if (value == null) Row["name"] = System.DBNull.Value; else Row["name"] = value; } }
	/// <summary>
	/// Nullable field in table public.team
	/// </summary>
	public int? color { get { object X = Row["color"]; return (X is System.DBNull) ? (int?) null : (int?) X; } set { if (value == null) Row["color"] = System.DBNull.Value; else Row["color"] = value; } }
	/// <summary>
	/// Nullable field in table public.team
	/// </summary>
	public long? updatedby_staff_id { get { object X = Row["updatedby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["updatedby_staff_id"] = System.DBNull.Value; else Row["updatedby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.team
	/// </summary>
	public DateTime? updatedon { get { object X = Row["updatedon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["updatedon"] = System.DBNull.Value; else Row["updatedon"] = value; } }
	/// <summary>
	/// Nullable field in table public.team
	/// </summary>
	public long? createdby_staff_id { get { object X = Row["createdby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["createdby_staff_id"] = System.DBNull.Value; else Row["createdby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.team
	/// </summary>
	public DateTime? createdon { get { object X = Row["createdon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["createdon"] = System.DBNull.Value; else Row["createdon"] = value; } }
	#region GeneratedCode
	#endregion
}
}


namespace ObvaNex
{
/// <summary>
/// Link record between a team and a staff member in public.teamstaff. team_id and staff_id read as
/// null until assigned.
/// </summary>
public class cTeamstaff : cDBBaseRec {
	public cTeamstaff() { }
	public cTeamstaff(long id) : base(id) { }
	public cTeamstaff(DataRow Row) : base(Row) { }
	/// <summary>
	/// Only the base defaults apply. No link column gets a value here.
	/// </summary>
	protected override void PopulateRowDefaults()
	{
		base.PopulateRowDefaults();
	}
	/// <summary>
	/// Nullable field in table public.teamstaff
	/// </summary>
	public long? team_id { get { object X = Row["team_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["team_id"] = System.DBNull.Value; else Row["team_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.teamstaff
	/// </summary>
	public long? staff_id { get { object X = Row["staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["staff_id"] = System.DBNull.Value; else Row["staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.teamstaff
	/// </summary>
	public long? updatedby_staff_id { get { object X = Row["updatedby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["updatedby_staff_id"] = System.DBNull.Value; else Row["updatedby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.teamstaff
	/// </summary>
	public DateTime? updatedon { get { object X = Row["updatedon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["updatedon"] = System.DBNull.Value; else Row["updatedon"] = value; } }
	/// <summary>
	/// Nullable field in table public.teamstaff
	/// </summary>
	public long? createdby_staff_id { get { object X = Row["createdby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["createdby_staff_id"] = System.DBNull.Value; else Row["createdby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.teamstaff
	/// </summary>
	public DateTime? createdon { get { object X = Row["createdon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["createdon"] = System.DBNull.Value; else Row["createdon"] = value; } }
	#region GeneratedCode
	#endregion
}
}


namespace ObvaNex
{
/// <summary>
/// Record for one row of public.ticket. ticketnum, the date fields and the foreign-key ids get no
/// default, so they read as null on a new ticket until set.
/// </summary>
public class cTicket : cDBBaseRec {
	public cTicket() { }
	public cTicket(long id) : base(id) { }
	public cTicket(DataRow Row) : base(Row) { }
	/// <summary>
	/// The base defaults run first, so priority and isglobal below override any base value for
	/// those columns.
	/// </summary>
	protected override void PopulateRowDefaults()
	{
		base.PopulateRowDefaults();
		// Like the task priority, this int 2 is read back through a short unbox. The column's
		// DataType must be Int16 for the getter to work.
		Row["priority"] = 2;
		// New tickets are not global by default, so isglobal reads false instead of null.
		Row["isglobal"] = false;
	}
	/// <summary>
	/// Nullable field in table public.ticket
	/// </summary>
	public int? ticketnum { get { object X = Row["ticketnum"]; return (X is System.DBNull) ? (int?) null : (int?) X; } set { if (value == null) Row["ticketnum"] = System.DBNull.Value; else Row["ticketnum"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticket
	/// </summary>
	public DateTime? openeddt { get { object X = Row["openeddt"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["openeddt"] = System.DBNull.Value; else Row["openeddt"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticket
	/// </summary>
	public long? per_id { get { object X = Row["per_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["per_id"] = System.DBNull.Value; else Row["per_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticket
	/// </summary>
	public long? tickettype_id { get { object X = Row["tickettype_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["tickettype_id"] = System.DBNull.Value; else Row["tickettype_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticket
	/// </summary>
	public long? ticketstatus_id { get { object X = Row["ticketstatus_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["ticketstatus_id"] = System.DBNull.Value; else Row["ticketstatus_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticket
	/// </summary>
	public DateTime? closeddt { get { object X = Row["closeddt"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["closeddt"] = System.DBNull.Value; else Row["closeddt"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticket
	/// </summary>
	public DateTime? autoclosedt { get { object X = Row["autoclosedt"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["autoclosedt"] = System.DBNull.Value; else Row["autoclosedt"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticket
	/// </summary>
	public DateTime? reminderdt { get { object X = Row["reminderdt"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["reminderdt"] = System.DBNull.Value; else Row["reminderdt"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticket, Default value: 2
	/// </summary>
	public short? priority { get { object X = Row["priority"]; return (X is System.DBNull) ? (short?) null : (short?) X; } set { if (value == null) Row["priority"] = System.DBNull.Value; else Row["priority"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticket, Default value: false
	/// </summary>
	public bool? isglobal { get { object X = Row["isglobal"]; return (X is System.DBNull) ? (bool?) null : (bool?) X; } set { if (value == null) Row["isglobal"] = System.DBNull.Value; else Row["isglobal"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticket
	/// </summary>
	public long? updatedby_staff_id { get { object X = Row["updatedby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["updatedby_staff_id"] = System.DBNull.Value; else Row["updatedby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticket
	/// </summary>
	public DateTime? updatedon { get { object X = Row["updatedon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["updatedon"] = System.DBNull.Value; else Row["updatedon"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticket
	/// </summary>
	public long? createdby_staff_id { get { object X = Row["createdby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["createdby_staff_id"] = System.DBNull.Value; else Row["createdby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticket
	/// </summary>
	public DateTime? createdon { get { object X = Row["createdon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["createdon"] = System.DBNull.Value; else Row["createdon"] = value; } }
	#region GeneratedCode
	#endregion
}
}


namespace ObvaNex
{
/// <summary>
/// Link record between a ticket and a staff member in public.ticketstaff. ticket_id and staff_id
/// read as null until assigned.
/// </summary>
public class cTicketstaff : cDBBaseRec {
	public cTicketstaff() { }
	public cTicketstaff(long id) : base(id) { }
	public cTicketstaff(DataRow Row) : base(Row) { }
	/// <summary>
	/// Only the base defaults apply. The link columns stay DBNull on a new row.
	/// </summary>
	protected override void PopulateRowDefaults()
	{
		base.PopulateRowDefaults();
	}
	/// <summary>
	/// Nullable field in table public.ticketstaff
	/// </summary>
	public long? ticket_id { get { object X = Row["ticket_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["ticket_id"] = System.DBNull.Value; else Row["ticket_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticketstaff
	/// </summary>
	public long? staff_id { get { object X = Row["staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["staff_id"] = System.DBNull.Value; else Row["staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticketstaff
	/// </summary>
	public long? updatedby_staff_id { get { object X = Row["updatedby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["updatedby_staff_id"] = System.DBNull.Value; else Row["updatedby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticketstaff
	/// </summary>
	public DateTime? updatedon { get { object X = Row["updatedon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["updatedon"] = System.DBNull.Value; else Row["updatedon"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticketstaff
	/// </summary>
	public long? createdby_staff_id { get { object X = Row["createdby_staff_id"]; return (X is System.DBNull) ? (long?) null : (long?) X; } set { if (value == null) Row["createdby_staff_id"] = System.DBNull.Value; else Row["createdby_staff_id"] = value; } }
	/// <summary>
	/// Nullable field in table public.ticketstaff
	/// </summary>
	public DateTime? createdon { get { object X = Row["createdon"]; return (X is System.DBNull) ? (DateTime?) null : (DateTime?) X; } set { if (value == null) Row["createdon"] = System.DBNull.Value; else Row["createdon"] = value; } }
	#region GeneratedCode
	#endregion
}
}
