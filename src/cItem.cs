/*
 * Wraps one item record held in the base class's Row. Codes, costs, tax rate, category, supplier,
 * flags, five quantity and sale cost pairs and the audit columns are exposed as typed properties
 * over the row. Getters map DBNull to null for value types and to an empty string for strings, and
 * otherwise unbox to the exact property type. Setters map null back to DBNull. PopulateRowDefaults
 * gives the text columns empty strings and both flags false, so a new item reads those as "" and
 * false.
 */
using System;
using System.Data;

namespace ObvaNex
{
    /// <summary>
    /// Keeps no state besides Row; reads and writes go straight to the row's columns.
    /// </summary>
    public class cItem : cDBBaseRec
    {
        /// <summary>
        /// Each constructor forwards its argument unchanged to the base.
        /// </summary>
        public cItem() { }
        public cItem(long id) : base(id) { }
        public cItem(DataRow Row) : base(Row) { }

        /// <summary>
        /// Base defaults run first, so the values set here override any the base wrote to the same
        /// columns. Cost, tax, category and the quantity pairs are not set here.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["itemcode"] = "";
            Row["description"] = "";
            Row["notes"] = "";
            Row["inactive"] = false;
            Row["hasdefaultstaff"] = false;
            Row["hc_indstdcode"] = "";
        }

        /// <summary>
        /// Strings read back as "" for DBNull. Setting itemcode to null makes the next read return
        /// "", even though the column holds DBNull.
        /// </summary>
        public string itemcode
        {
            get
            {
                object Value = Row["itemcode"];
                return Value is DBNull ? "" : (string)Value;
            }
            set
            {
                if (value != null) Row["itemcode"] = value;
                    else Row["itemcode"] = DBNull.Value;
            }
        }

        public string description
        {
            get
            {
                object Value = Row["description"];
                return Value is DBNull ? "" : (string)Value;
            }
            set
            {
                if (value != null) Row["description"] = value;
                    else Row["description"] = DBNull.Value;
            }
        }

        /// <summary>
        /// salecost and purchasecost are separate Decimal columns; nothing here derives one from
        /// the other or from taxpercent.
        /// </summary>
        public Decimal? salecost
        {
            get
            {
                object Value = Row["salecost"];
                // For example, a row holding 12.50m reads 12.50, and a DBNull row reads null, not
                // 0.
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                // A non-null Decimal? boxes as a plain Decimal, which the getter unboxes back.
                // Null goes in as DBNull so the getter's test catches it.
                if (value.HasValue) Row["salecost"] = value;
                    else Row["salecost"] = DBNull.Value;
            }
        }

        public Decimal? purchasecost
        {
            get
            {
                object Value = Row["purchasecost"];
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                if (value.HasValue) Row["purchasecost"] = value;
                    else Row["purchasecost"] = DBNull.Value;
            }
        }

        /// <summary>
        /// This is a Double, unlike the Decimal costs, and the column must hold a boxed Double for
        /// the unbox to succeed.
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
        /// itemcat_id stores an id only; no category record is loaded or checked through it.
        /// </summary>
        public Int64? itemcat_id
        {
            get
            {
                object Value = Row["itemcat_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["itemcat_id"] = value;
                    else Row["itemcat_id"] = DBNull.Value;
            }
        }

        /// <summary>
        /// supplier_per_id likewise stores an id only.
        /// </summary>
        public Int64? supplier_per_id
        {
            get
            {
                object Value = Row["supplier_per_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["supplier_per_id"] = value;
                    else Row["supplier_per_id"] = DBNull.Value;
            }
        }

        public string notes
        {
            get
            {
                object Value = Row["notes"];
                return Value is DBNull ? "" : (string)Value;
            }
            set
            {
                if (value != null) Row["notes"] = value;
                    else Row["notes"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Defaults to false through PopulateRowDefaults. It reads null only after being set to
        /// null or when the row arrives holding DBNull.
        /// </summary>
        public Boolean? inactive
        {
            get
            {
                object Value = Row["inactive"];
                return Value is DBNull ? (Boolean?)null : (Boolean?)Value;
            }
            set
            {
                if (value.HasValue) Row["inactive"] = value;
                    else Row["inactive"] = DBNull.Value;
            }
        }

        /// <summary>
        /// hasdefaultstaff and default_staff_id are independent columns. Nothing here clears
        /// default_staff_id when the flag is false, or sets the flag when an id is given.
        /// </summary>
        public Boolean? hasdefaultstaff
        {
            get
            {
                object Value = Row["hasdefaultstaff"];
                return Value is DBNull ? (Boolean?)null : (Boolean?)Value;
            }
            set
            {
                if (value.HasValue) Row["hasdefaultstaff"] = value;
                    else Row["hasdefaultstaff"] = DBNull.Value;
            }
        }

        public Int64? default_staff_id
        {
            get
            {
                object Value = Row["default_staff_id"];
                return Value is DBNull ? (Int64?)null : (Int64?)Value;
            }
            set
            {
                if (value.HasValue) Row["default_staff_id"] = value;
                    else Row["default_staff_id"] = DBNull.Value;
            }
        }

        /// <summary>
        /// This is the first of five quantity and sale cost pairs, and each pair is read and
        /// written on its own. Nothing here checks that quantities rise from pb1 to pb5 or that a
        /// cost has a matching quantity.
        /// </summary>
        public Int16? pb1_qty
        {
            get
            {
                // This is an Int16 column, so the stored value must be a boxed Int16 and
                // quantities are limited to 32767.
                object Value = Row["pb1_qty"];
                return Value is DBNull ? (Int16?)null : (Int16?)Value;
            }
            set
            {
                if (value.HasValue) Row["pb1_qty"] = value;
                    else Row["pb1_qty"] = DBNull.Value;
            }
        }

        /// <summary>
        /// The sale cost in this pair is a nullable Decimal, so a quantity can be set with no cost,
        /// and a cost with no quantity.
        /// </summary>
        public Decimal? pb1_salecost
        {
            get
            {
                object Value = Row["pb1_salecost"];
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                if (value.HasValue) Row["pb1_salecost"] = value;
                    else Row["pb1_salecost"] = DBNull.Value;
            }
        }

        public Int16? pb2_qty
        {
            get
            {
                object Value = Row["pb2_qty"];
                return Value is DBNull ? (Int16?)null : (Int16?)Value;
            }
            set
            {
                if (value.HasValue) Row["pb2_qty"] = value;
                    else Row["pb2_qty"] = DBNull.Value;
            }
        }

        public Decimal? pb2_salecost
        {
            get
            {
                object Value = Row["pb2_salecost"];
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                if (value.HasValue) Row["pb2_salecost"] = value;
                    else Row["pb2_salecost"] = DBNull.Value;
            }
        }

        public Int16? pb3_qty
        {
            get
            {
                object Value = Row["pb3_qty"];
                return Value is DBNull ? (Int16?)null : (Int16?)Value;
            }
            set
            {
                if (value.HasValue) Row["pb3_qty"] = value;
                    else Row["pb3_qty"] = DBNull.Value;
            }
        }

        public Decimal? pb3_salecost
        {
            get
            {
                object Value = Row["pb3_salecost"];
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                if (value.HasValue) Row["pb3_salecost"] = value;
                    else Row["pb3_salecost"] = DBNull.Value;
            }
        }

        public Int16? pb4_qty
        {
            get
            {
                object Value = Row["pb4_qty"];
                return Value is DBNull ? (Int16?)null : (Int16?)Value;
            }
            set
            {
                if (value.HasValue) Row["pb4_qty"] = value;
                    else Row["pb4_qty"] = DBNull.Value;
            }
        }

        public Decimal? pb4_salecost
        {
            get
            {
                object Value = Row["pb4_salecost"];
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                if (value.HasValue) Row["pb4_salecost"] = value;
                    else Row["pb4_salecost"] = DBNull.Value;
            }
        }

        public Int16? pb5_qty
        {
            get
            {
                object Value = Row["pb5_qty"];
                return Value is DBNull ? (Int16?)null : (Int16?)Value;
            }
            set
            {
                if (value.HasValue) Row["pb5_qty"] = value;
                    else Row["pb5_qty"] = DBNull.Value;
            }
        }

        public Decimal? pb5_salecost
        {
            // This is the last of the five pairs; a sixth would need its own columns and another
            // property pair in this same pattern.
            get
            {
                object Value = Row["pb5_salecost"];
                return Value is DBNull ? (Decimal?)null : (Decimal?)Value;
            }
            set
            {
                if (value.HasValue) Row["pb5_salecost"] = value;
                    else Row["pb5_salecost"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Defaults to "" like the other text columns; the class does no format checking on this
        /// code.
        /// </summary>
        public string hc_indstdcode
        {
            get
            {
                object Value = Row["hc_indstdcode"];
                return Value is DBNull ? "" : (string)Value;
            }
            set
            {
                if (value != null) Row["hc_indstdcode"] = value;
                    else Row["hc_indstdcode"] = DBNull.Value;
            }
        }

        /// <summary>
        /// The audit columns are plain stored values and are not filled in by this class.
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

        /// <summary>
        /// createdon and updatedon are stored as given; nothing here compares them or sets either
        /// to the current time.
        /// </summary>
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
