/*
 * Wraps one invoice line record held in the base class's Row and maps each column to a typed
 * property that reads and writes the row in place. Value-type getters return null for DBNull and
 * otherwise unbox to the exact nullable type. String getters return an empty string for DBNull.
 * Setters store DBNull for null. PopulateRowDefaults sets only description, to an empty string,
 * and leaves every numeric and id column as the base class leaves it.
 */
using System;
using System.Data;

namespace ObvaNex
{
    /// <summary>
    /// Has no fields of its own. Each property reads or writes a named column of Row, and that
    /// column must exist in the row's table.
    /// </summary>
    public class cInvline : cDBBaseRec
    {
        /// <summary>
        /// The constructors only forward to the base constructor that takes the same argument.
        /// </summary>
        public cInvline() { }
        public cInvline(long id) : base(id) { }
        public cInvline(DataRow Row) : base(Row) { }

        /// <summary>
        /// Runs the base defaults first, then sets description, so a new line reads "" without
        /// relying on the getter's DBNull mapping.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["description"] = "";
        }

        /// <summary>
        /// Holds an id only; no related record is loaded through it.
        /// </summary>
        public Int64? inv_id
        {
            get
            {
                object Value = Row["inv_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["inv_id"] = value;
                    else Row["inv_id"] = DBNull.Value;
            }
        }

        public Int64? item_id
        {
            get
            {
                object Value = Row["item_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["item_id"] = value;
                    else Row["item_id"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Int16 limits linenum to -32768..32767, and the column must store a boxed Int16, because
        /// unboxing an Int32 here throws InvalidCastException. Nothing here keeps line numbers
        /// unique or in sequence.
        /// </summary>
        public Int16? linenum
        {
            get
            {
                object Value = Row["linenum"];
                return Value is DBNull ? (Int16?)null : (Int16?)Value;
            }
            set
            {
                if (value.HasValue) Row["linenum"] = value;
                    else Row["linenum"] = DBNull.Value;
            }
        }

        public string description
        {
            get
            {
                object Value = Row["description"];
                // An empty-string read can mean either a stored "" or DBNull; writing null stores
                // DBNull.
                return Value is DBNull ? "" : (string)Value;
            }
            set
            {
                if (value != null) Row["description"] = value;
                    else Row["description"] = DBNull.Value;
            }
        }

        /// <summary>
        /// quantity is also Int16, so values above 32767 cannot be set through this property.
        /// </summary>
        public Int16? quantity
        {
            get
            {
                object Value = Row["quantity"];
                return Value is DBNull ? (Int16?)null : (Int16?)Value;
            }
            set
            {
                if (value.HasValue) Row["quantity"] = value;
                    else Row["quantity"] = DBNull.Value;
            }
        }

        public Decimal? unitcost
        {
            get
            {
                object Value = Row["unitcost"];
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                if (value.HasValue) Row["unitcost"] = value;
                    else Row["unitcost"] = DBNull.Value;
            }
        }

        /// <summary>
        /// The tax rate is a Double while the money columns are Decimal; nothing here converts
        /// between them.
        /// </summary>
        public Double? taxpercent
        {
            get
            {
                object Value = Row["taxpercent"];
                return Value is DBNull ? (Double?)null : (Double?)Value;
            }
            set
            {
                if (value.HasValue) Row["taxpercent"] = value;
                    else Row["taxpercent"] = DBNull.Value;
            }
        }

        /// <summary>
        /// net, tax and total are stored as given. No property here multiplies quantity by unitcost
        /// or applies taxpercent, so the three agree only if whatever sets them keeps them in
        /// agreement.
        /// </summary>
        public Decimal? net
        {
            get
            {
                object Value = Row["net"];
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                if (value.HasValue) Row["net"] = value;
                    else Row["net"] = DBNull.Value;
            }
        }

        public Decimal? tax
        {
            get
            {
                object Value = Row["tax"];
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                if (value.HasValue) Row["tax"] = value;
                    else Row["tax"] = DBNull.Value;
            }
        }

        public Decimal? total
        {
            get
            {
                object Value = Row["total"];
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                if (value.HasValue) Row["total"] = value;
                    else Row["total"] = DBNull.Value;
            }
        }

        /// <summary>
        /// staff_id and app_id on a line are separate from any such columns on an invoice; nothing
        /// here copies them across.
        /// </summary>
        public Int64? staff_id
        {
            get
            {
                object Value = Row["staff_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["staff_id"] = value;
                    else Row["staff_id"] = DBNull.Value;
            }
        }

        public Int64? app_id
        {
            get
            {
                object Value = Row["app_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["app_id"] = value;
                    else Row["app_id"] = DBNull.Value;
            }
        }

        /// <summary>
        /// The audit columns are stored like any other value; no property here sets them
        /// automatically.
        /// </summary>
        public Int64? updatedby_staff_id
        {
            get
            {
                object Value = Row["updatedby_staff_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["updatedby_staff_id"] = value;
                    else Row["updatedby_staff_id"] = DBNull.Value;
            }
        }

        public DateTime? updatedon
        {
            get
            {
                object Value = Row["updatedon"];
                return Value is DBNull ? (DateTime?)null : (DateTime?)Value;
            }
            set
            {
                if (value.HasValue) Row["updatedon"] = value;
                    else Row["updatedon"] = DBNull.Value;
            }
        }

        public Int64? createdby_staff_id
        {
            get
            {
                object Value = Row["createdby_staff_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["createdby_staff_id"] = value;
                    else Row["createdby_staff_id"] = DBNull.Value;
            }
        }

        public DateTime? createdon
        {
            get
            {
                object Value = Row["createdon"];
                return Value is DBNull ? (DateTime?)null : (DateTime?)Value;
            }
            set
            {
                if (value.HasValue) Row["createdon"] = value;
                    else Row["createdon"] = DBNull.Value;
            }
        }

    }
}
