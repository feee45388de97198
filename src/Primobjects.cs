/*
 * Typed wrappers over single database rows, one partial class per table, each deriving from
 * cDBBaseRec and reading and writing its columns through the inherited Row indexer. Every property
 * follows one pattern: the getter turns DBNull into an empty string for text columns, or into null
 * for nullable numeric, boolean and date columns, and the setter turns a C# null back into DBNull.
 * Each class has three constructors that pass nothing, a long id or an existing DataRow straight
 * to the base. Each class also overrides PopulateRowDefaults, which calls the base version first
 * and then fills some columns with non-null starting values. The classes hold no state of their
 * own beyond the row, so every read and write goes straight to it.
 */
using System;
using System.Data;

namespace ObvaNex
{
    #region cFieldalias
    public partial class cFieldalias : cDBBaseRec
    {
        /// <summary>
        /// The parameterless form does nothing itself; all setup of the row is left to the base
        /// constructor.
        /// </summary>
        public cFieldalias() : base()
        {
        }

        /// <summary>
        /// Passes the id unchanged to the base; how the id is used is decided entirely there.
        /// </summary>
        public cFieldalias(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Wraps a row the caller already holds. The parameter name shadows the inherited Row
        /// member only inside this constructor, and handing it to base is its only use.
        /// </summary>
        public cFieldalias(DataRow Row)
            : base(Row)
        {
        }

        /// <summary>
        /// Gives the three text columns empty strings so a fresh record starts with non-null text.
        /// The audit columns are not touched here and keep whatever the base call left in them.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            // Runs first so that the assignments below come after it and take precedence if the
            // base also wrote to any of the same columns.
            base.PopulateRowDefaults();
            Row["tablename"] = "";
            Row["fieldname"] = "";
            Row["displayname"] = "";
        }

        /// <summary>
        /// Reads never yield null: a DBNull cell comes back as an empty string. After setting null,
        /// a read returns "" rather than null, so callers cannot tell a missing value from an empty
        /// one through this property.
        /// </summary>
        public string tablename
        {
            get
            {
                object o = Row["tablename"];
                // The cast to string throws InvalidCastException if the column holds any
                // non-string object other than DBNull.
                return o is DBNull ? "" : (string)o;
            }
            set
            {
                // Null is mapped to DBNull explicitly, so the cell ends up either DBNull or a real
                // string. An empty string is stored as is, giving "" in the cell, not DBNull.
                if (value == null)
                    Row["tablename"] = DBNull.Value;
                else
                    Row["tablename"] = value;
            }
        }

        /// <summary>
        /// Same DBNull-to-empty mapping as tablename: the "" default from PopulateRowDefaults and
        /// an explicit DBNull both read back as "".
        /// </summary>
        public string fieldname
        {
            get
            {
                object o = Row["fieldname"];
                return o is DBNull ? "" : (string)o;
            }
            set
            {
                if (value == null)
                    Row["fieldname"] = DBNull.Value;
                else
                    Row["fieldname"] = value;
            }
        }

        /// <summary>
        /// Follows the tablename pattern; a null assignment is stored as DBNull and reads back as
        /// "".
        /// </summary>
        public string displayname
        {
            get
            {
                object o = Row["displayname"];
                return o is DBNull ? "" : (string)o;
            }
            set
            {
                if (value == null)
                    Row["displayname"] = DBNull.Value;
                else
                    Row["displayname"] = value;
            }
        }

        /// <summary>
        /// Nullable so that DBNull surfaces as null instead of a sentinel number. For example, a
        /// cell holding 42L reads as 42, and a DBNull cell reads as null.
        /// </summary>
        public Int64? updatedby_staff_id
        {
            get
            {
                object o = Row["updatedby_staff_id"];
                // Unboxing to Int64? succeeds only when the stored object is a boxed Int64. A
                // boxed Int32 would throw InvalidCastException rather than widen.
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                // Setting null clears the cell to DBNull. A non-null Int64? is boxed as its
                // underlying long, which is exactly what the getter unboxes.
                if (value == null)
                    Row["updatedby_staff_id"] = DBNull.Value;
                else
                    Row["updatedby_staff_id"] = value;
            }
        }

        /// <summary>
        /// No time zone conversion or rounding happens here, so the DateTime goes into the row
        /// exactly as given and comes back the same way.
        /// </summary>
        public DateTime? updatedon
        {
            get
            {
                object o = Row["updatedon"];
                // Requires a boxed DateTime in the cell; any other non-DBNull type throws on the
                // cast.
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedon"] = DBNull.Value;
                else
                    Row["updatedon"] = value;
            }
        }

        /// <summary>
        /// Same nullable Int64 pattern as updatedby_staff_id; nothing in this class fills it
        /// automatically.
        /// </summary>
        public Int64? createdby_staff_id
        {
            get
            {
                object o = Row["createdby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["createdby_staff_id"] = DBNull.Value;
                else
                    Row["createdby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Same nullable DateTime pattern as updatedon; it is not set by PopulateRowDefaults in
        /// this class.
        /// </summary>
        public DateTime? createdon
        {
            get
            {
                object o = Row["createdon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["createdon"] = DBNull.Value;
                else
                    Row["createdon"] = value;
            }
        }
    }
    #endregion //cFieldalias
    #region cFileatt
    public partial class cFileatt : cDBBaseRec
    {
        /// <summary>
        /// No extra work beyond the base constructor.
        /// </summary>
        public cFileatt() : base()
        {
        }

        /// <summary>
        /// The id goes to the base untouched.
        /// </summary>
        public cFileatt(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Wraps an existing row; no columns are changed here.
        /// </summary>
        public cFileatt(DataRow Row)
            : base(Row)
        {
        }

        /// <summary>
        /// Only name and extension get defaults. The id columns, the two size columns and data stay
        /// as the base call left them, so their getters return null unless the base filled them.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            // Called before the two assignments so these defaults win over any value the base
            // wrote to the same columns.
            base.PopulateRowDefaults();
            Row["name"] = "";
            Row["extension"] = "";
        }

        /// <summary>
        /// DBNull reads as ""; a null assignment writes DBNull.
        /// </summary>
        public string name
        {
            get
            {
                object o = Row["name"];
                return o is DBNull ? "" : (string)o;
            }
            set
            {
                if (value == null)
                    Row["name"] = DBNull.Value;
                else
                    Row["name"] = value;
            }
        }

        /// <summary>
        /// Stored and returned exactly as given; nothing here adds or strips a leading dot or
        /// changes case.
        /// </summary>
        public string extension
        {
            get
            {
                object o = Row["extension"];
                return o is DBNull ? "" : (string)o;
            }
            set
            {
                if (value == null)
                    Row["extension"] = DBNull.Value;
                else
                    Row["extension"] = value;
            }
        }

        /// <summary>
        /// per_id, cas_id and sess_id are independent nullable columns. Nothing in this class
        /// requires any of them to be set, or limits how many are set at once.
        /// </summary>
        public Int64? per_id
        {
            get
            {
                // The unbox needs a boxed Int64 in the cell; DBNull short-circuits to null before
                // the cast runs.
                object o = Row["per_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["per_id"] = DBNull.Value;
                else
                    Row["per_id"] = value;
            }
        }

        /// <summary>
        /// Same pattern as per_id; a DBNull cell reads as null.
        /// </summary>
        public Int64? cas_id
        {
            get
            {
                object o = Row["cas_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["cas_id"] = DBNull.Value;
                else
                    Row["cas_id"] = value;
            }
        }

        /// <summary>
        /// Same pattern as per_id; assigning null writes DBNull.
        /// </summary>
        public Int64? sess_id
        {
            get
            {
                object o = Row["sess_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["sess_id"] = DBNull.Value;
                else
                    Row["sess_id"] = value;
            }
        }

        /// <summary>
        /// filesize and filesizec are separate columns. Neither is computed here from data or from
        /// each other, so nothing in this class keeps them in step with the stored bytes.
        /// </summary>
        public Int64? filesize
        {
            get
            {
                object o = Row["filesize"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["filesize"] = DBNull.Value;
                else
                    Row["filesize"] = value;
            }
        }

        /// <summary>
        /// Read and written like filesize, with no link to it enforced here.
        /// </summary>
        public Int64? filesizec
        {
            get
            {
                object o = Row["filesizec"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["filesizec"] = DBNull.Value;
                else
                    Row["filesizec"] = value;
            }
        }

        /// <summary>
        /// Typed as object, so the raw cell value is returned with no cast: whatever type is stored
        /// comes back as is, and only DBNull is changed, into null.
        /// </summary>
        public object data
        {
            get
            {
                object o = Row["data"];
                return o is DBNull ? null : o;
            }
            set
            {
                // Any non-null object is written directly. If the column's type cannot take the
                // value, the DataRow assignment itself throws.
                if (value == null)
                    Row["data"] = DBNull.Value;
                else
                    Row["data"] = value;
            }
        }

        /// <summary>
        /// Nullable audit id; DBNull reads as null and null writes DBNull.
        /// </summary>
        public Int64? updatedby_staff_id
        {
            get
            {
                object o = Row["updatedby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedby_staff_id"] = DBNull.Value;
                else
                    Row["updatedby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Nullable audit timestamp, stored without any conversion.
        /// </summary>
        public DateTime? updatedon
        {
            get
            {
                object o = Row["updatedon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedon"] = DBNull.Value;
                else
                    Row["updatedon"] = value;
            }
        }

        /// <summary>
        /// Audit id column, handled like updatedby_staff_id.
        /// </summary>
        public Int64? createdby_staff_id
        {
            get
            {
                object o = Row["createdby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["createdby_staff_id"] = DBNull.Value;
                else
                    Row["createdby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Audit timestamp column, handled like updatedon.
        /// </summary>
        public DateTime? createdon
        {
            get
            {
                object o = Row["createdon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["createdon"] = DBNull.Value;
                else
                    Row["createdon"] = value;
            }
        }
    }
    #endregion //cFileatt
    #region cFilestore
    public partial class cFilestore : cDBBaseRec
    {
        /// <summary>
        /// No extra work beyond the base constructor.
        /// </summary>
        public cFilestore() : base()
        {
        }

        /// <summary>
        /// The id goes to the base untouched.
        /// </summary>
        public cFilestore(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Wraps an existing row without changing it.
        /// </summary>
        public cFilestore(DataRow Row)
            : base(Row)
        {
        }

        /// <summary>
        /// iscompressed starts as false rather than DBNull, so a fresh record reads false, not
        /// null, from its nullable getter. The data column gets no default.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            // Runs before the assignments so name and iscompressed end with the values set below.
            base.PopulateRowDefaults();
            Row["name"] = "";
            Row["iscompressed"] = false;
        }

        /// <summary>
        /// DBNull reads as ""; null writes DBNull.
        /// </summary>
        public string name
        {
            get
            {
                object o = Row["name"];
                return o is DBNull ? "" : (string)o;
            }
            set
            {
                if (value == null)
                    Row["name"] = DBNull.Value;
                else
                    Row["name"] = value;
            }
        }

        /// <summary>
        /// Three states are possible: true, false, or null when the cell is DBNull. A caller
        /// testing iscompressed == true treats null the same as false.
        /// </summary>
        public bool? iscompressed
        {
            get
            {
                object o = Row["iscompressed"];
                // The unbox needs a boxed Boolean in the cell; any other non-DBNull type throws
                // InvalidCastException.
                return o is DBNull ? (bool?)null : (bool?)o;
            }
            set
            {
                if (value == null)
                    Row["iscompressed"] = DBNull.Value;
                else
                    Row["iscompressed"] = value;
            }
        }

        /// <summary>
        /// Raw cell contents with no cast. The iscompressed flag is not consulted here, so any
        /// compression or decompression of the bytes happens outside this property.
        /// </summary>
        public object data
        {
            get
            {
                object o = Row["data"];
                return o is DBNull ? null : o;
            }
            set
            {
                // Null clears the cell to DBNull; any other object is assigned as is.
                if (value == null)
                    Row["data"] = DBNull.Value;
                else
                    Row["data"] = value;
            }
        }

        /// <summary>
        /// Nullable audit id, with the same DBNull mapping as the other Int64? columns.
        /// </summary>
        public Int64? updatedby_staff_id
        {
            get
            {
                object o = Row["updatedby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedby_staff_id"] = DBNull.Value;
                else
                    Row["updatedby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Nullable audit timestamp, stored exactly as given.
        /// </summary>
        public DateTime? updatedon
        {
            get
            {
                object o = Row["updatedon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedon"] = DBNull.Value;
                else
                    Row["updatedon"] = value;
            }
        }

        /// <summary>
        /// Audit id column, handled like updatedby_staff_id.
        /// </summary>
        public Int64? createdby_staff_id
        {
            get
            {
                object o = Row["createdby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["createdby_staff_id"] = DBNull.Value;
                else
                    Row["createdby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Audit timestamp column, handled like updatedon.
        /// </summary>
        public DateTime? createdon
        {
            get
            {
                object o = Row["createdon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["createdon"] = DBNull.Value;
                else
                    Row["createdon"] = value;
            }
        }
    }
    #endregion //cFilestore
    #region cFlag
    public partial class cFlag : cDBBaseRec
    {
        /// <summary>
        /// No extra work beyond the base constructor.
        /// </summary>
        public cFlag() : base()
        {
        }

        /// <summary>
        /// The id goes to the base untouched.
        /// </summary>
        public cFlag(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Wraps an existing row; no defaults are applied by this path.
        /// </summary>
        public cFlag(DataRow Row)
            : base(Row)
        {
        }

        /// <summary>
        /// Sets alert false, notes empty and coloridx 0. flagtype_id and alerttype get no default,
        /// so a new flag reads null for them unless the base call set them.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["alert"] = false;
            Row["notes"] = "";
            // The literal 0 is an int. It reads back through the Int16? getter only because
            // DataRow converts an assigned value to the column's own type, so the column must be
            // typed Int16 for the getter to succeed.
            Row["coloridx"] = 0;
        }

        /// <summary>
        /// Nullable id column; DBNull reads as null and the unbox needs a boxed Int64.
        /// </summary>
        public Int64? flagtype_id
        {
            get
            {
                object o = Row["flagtype_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["flagtype_id"] = DBNull.Value;
                else
                    Row["flagtype_id"] = value;
            }
        }

        /// <summary>
        /// Starts false from PopulateRowDefaults but can still be cleared to DBNull by assigning
        /// null, after which it reads null.
        /// </summary>
        public bool? alert
        {
            get
            {
                object o = Row["alert"];
                return o is DBNull ? (bool?)null : (bool?)o;
            }
            set
            {
                if (value == null)
                    Row["alert"] = DBNull.Value;
                else
                    Row["alert"] = value;
            }
        }

        /// <summary>
        /// The Int16? unbox requires the stored object to be a boxed Int16 exactly; the getter does
        /// no widening or narrowing.
        /// </summary>
        public Int16? alerttype
        {
            get
            {
                object o = Row["alerttype"];
                return o is DBNull ? (Int16?)null : (Int16?)o;
            }
            set
            {
                if (value == null)
                    Row["alerttype"] = DBNull.Value;
                else
                    Row["alerttype"] = value;
            }
        }

        /// <summary>
        /// DBNull reads as "", matching the "" default, so an empty note and a cleared note look
        /// the same to callers.
        /// </summary>
        public string notes
        {
            get
            {
                object o = Row["notes"];
                return o is DBNull ? "" : (string)o;
            }
            set
            {
                if (value == null)
                    Row["notes"] = DBNull.Value;
                else
                    Row["notes"] = value;
            }
        }

        /// <summary>
        /// Has no range check here; any short value, negative ones included, is stored as given.
        /// </summary>
        public Int16? coloridx
        {
            get
            {
                object o = Row["coloridx"];
                return o is DBNull ? (Int16?)null : (Int16?)o;
            }
            set
            {
                // A non-null short is boxed as Int16, the same type the getter unboxes.
                if (value == null)
                    Row["coloridx"] = DBNull.Value;
                else
                    Row["coloridx"] = value;
            }
        }

        /// <summary>
        /// Nullable audit id, with the same pattern as the other Int64? columns.
        /// </summary>
        public Int64? updatedby_staff_id
        {
            get
            {
                object o = Row["updatedby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedby_staff_id"] = DBNull.Value;
                else
                    Row["updatedby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Nullable audit timestamp; no conversion is applied.
        /// </summary>
        public DateTime? updatedon
        {
            get
            {
                object o = Row["updatedon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedon"] = DBNull.Value;
                else
                    Row["updatedon"] = value;
            }
        }

        /// <summary>
        /// Audit id column, handled like updatedby_staff_id.
        /// </summary>
        public Int64? createdby_staff_id
        {
            get
            {
                object o = Row["createdby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["createdby_staff_id"] = DBNull.Value;
                else
                    Row["createdby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Audit timestamp column, handled like updatedon.
        /// </summary>
        public DateTime? createdon
        {
            get
            {
                object o = Row["createdon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["createdon"] = DBNull.Value;
                else
                    Row["createdon"] = value;
            }
        }
    }
    #endregion //cFlag
    #region cFlagtype
    public partial class cFlagtype : cDBBaseRec
    {
        /// <summary>
        /// No extra work beyond the base constructor.
        /// </summary>
        public cFlagtype() : base()
        {
        }

        /// <summary>
        /// The id goes to the base untouched.
        /// </summary>
        public cFlagtype(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Wraps an existing row without changes.
        /// </summary>
        public cFlagtype(DataRow Row)
            : base(Row)
        {
        }

        /// <summary>
        /// Sets name to "" and coloridx to 0, the same 0 colour default a new cFlag gets. Both rely
        /// on the DataRow converting the int literal to the column type.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["name"] = "";
            Row["coloridx"] = 0;
        }

        /// <summary>
        /// DBNull reads as ""; null writes DBNull.
        /// </summary>
        public string name
        {
            get
            {
                object o = Row["name"];
                return o is DBNull ? "" : (string)o;
            }
            set
            {
                if (value == null)
                    Row["name"] = DBNull.Value;
                else
                    Row["name"] = value;
            }
        }

        /// <summary>
        /// The Int16? unbox needs a boxed Int16 in the cell; DBNull short-circuits to null first.
        /// </summary>
        public Int16? coloridx
        {
            get
            {
                object o = Row["coloridx"];
                return o is DBNull ? (Int16?)null : (Int16?)o;
            }
            set
            {
                if (value == null)
                    Row["coloridx"] = DBNull.Value;
                else
                    Row["coloridx"] = value;
            }
        }

        /// <summary>
        /// Nullable audit id, handled like the other Int64? columns.
        /// </summary>
        public Int64? updatedby_staff_id
        {
            get
            {
                object o = Row["updatedby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedby_staff_id"] = DBNull.Value;
                else
                    Row["updatedby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Nullable audit timestamp, stored as given.
        /// </summary>
        public DateTime? updatedon
        {
            get
            {
                object o = Row["updatedon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedon"] = DBNull.Value;
                else
                    Row["updatedon"] = value;
            }
        }

        /// <summary>
        /// Audit id column, handled like updatedby_staff_id.
        /// </summary>
        public Int64? createdby_staff_id
        {
            get
            {
                object o = Row["createdby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["createdby_staff_id"] = DBNull.Value;
                else
                    Row["createdby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Audit timestamp column, handled like updatedon.
        /// </summary>
        public DateTime? createdon
        {
            get
            {
                object o = Row["createdon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["createdon"] = DBNull.Value;
                else
                    Row["createdon"] = value;
            }
        }
    }
    #endregion //cFlagtype
    #region cFolder
    public partial class cFolder : cDBBaseRec
    {
        /// <summary>
        /// No extra work beyond the base constructor.
        /// </summary>
        public cFolder() : base()
        {
        }

        /// <summary>
        /// The id goes to the base untouched.
        /// </summary>
        public cFolder(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Wraps an existing row without changes.
        /// </summary>
        public cFolder(DataRow Row)
            : base(Row)
        {
        }

        /// <summary>
        /// pertype starts at 0 while parent_folder_id and per_id get no default. A fresh folder
        /// therefore reads pertype 0 and a null parent_folder_id unless the base call set one.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["name"] = "";
            Row["pertype"] = 0;
        }

        /// <summary>
        /// DBNull reads as ""; null writes DBNull.
        /// </summary>
        public string name
        {
            get
            {
                object o = Row["name"];
                return o is DBNull ? "" : (string)o;
            }
            set
            {
                if (value == null)
                    Row["name"] = DBNull.Value;
                else
                    Row["name"] = value;
            }
        }

        /// <summary>
        /// A DBNull cell reads as null. No check here ties the id to an existing folder record or
        /// compares it with this record's own id.
        /// </summary>
        public Int64? parent_folder_id
        {
            get
            {
                object o = Row["parent_folder_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["parent_folder_id"] = DBNull.Value;
                else
                    Row["parent_folder_id"] = value;
            }
        }

        /// <summary>
        /// Independent nullable id column; nothing here links its value to pertype.
        /// </summary>
        public Int64? per_id
        {
            get
            {
                object o = Row["per_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["per_id"] = DBNull.Value;
                else
                    Row["per_id"] = value;
            }
        }

        /// <summary>
        /// Int16 column with a default of 0. The unbox succeeds only for a boxed Int16, and DBNull
        /// reads as null.
        /// </summary>
        public Int16? pertype
        {
            get
            {
                object o = Row["pertype"];
                return o is DBNull ? (Int16?)null : (Int16?)o;
            }
            set
            {
                if (value == null)
                    Row["pertype"] = DBNull.Value;
                else
                    Row["pertype"] = value;
            }
        }

        /// <summary>
        /// Nullable audit id, handled like the other Int64? columns.
        /// </summary>
        public Int64? updatedby_staff_id
        {
            get
            {
                object o = Row["updatedby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedby_staff_id"] = DBNull.Value;
                else
                    Row["updatedby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Nullable audit timestamp, stored as given.
        /// </summary>
        public DateTime? updatedon
        {
            get
            {
                object o = Row["updatedon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedon"] = DBNull.Value;
                else
                    Row["updatedon"] = value;
            }
        }

        /// <summary>
        /// Audit id column, handled like updatedby_staff_id.
        /// </summary>
        public Int64? createdby_staff_id
        {
            get
            {
                object o = Row["createdby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["createdby_staff_id"] = DBNull.Value;
                else
                    Row["createdby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Audit timestamp column, handled like updatedon.
        /// </summary>
        public DateTime? createdon
        {
            get
            {
                object o = Row["createdon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["createdon"] = DBNull.Value;
                else
                    Row["createdon"] = value;
            }
        }
    }
    #endregion //cFolder
    #region cFormlist
    public partial class cFormlist : cDBBaseRec
    {
        /// <summary>
        /// No extra work beyond the base constructor.
        /// </summary>
        public cFormlist() : base()
        {
        }

        /// <summary>
        /// The id goes to the base untouched.
        /// </summary>
        public cFormlist(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Wraps an existing row without changes.
        /// </summary>
        public cFormlist(DataRow Row)
            : base(Row)
        {
        }

        /// <summary>
        /// Only listname gets a default. cFormlistvalue carries a formlist_id column, but nothing
        /// in this class loads or lists those rows.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["listname"] = "";
        }

        /// <summary>
        /// DBNull reads as ""; null writes DBNull.
        /// </summary>
        public string listname
        {
            get
            {
                object o = Row["listname"];
                return o is DBNull ? "" : (string)o;
            }
            set
            {
                if (value == null)
                    Row["listname"] = DBNull.Value;
                else
                    Row["listname"] = value;
            }
        }

        /// <summary>
        /// Nullable audit id, handled like the other Int64? columns.
        /// </summary>
        public Int64? updatedby_staff_id
        {
            get
            {
                object o = Row["updatedby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedby_staff_id"] = DBNull.Value;
                else
                    Row["updatedby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Nullable audit timestamp, stored as given.
        /// </summary>
        public DateTime? updatedon
        {
            get
            {
                object o = Row["updatedon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedon"] = DBNull.Value;
                else
                    Row["updatedon"] = value;
            }
        }

        /// <summary>
        /// Audit id column, handled like updatedby_staff_id.
        /// </summary>
        public Int64? createdby_staff_id
        {
            get
            {
                object o = Row["createdby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["createdby_staff_id"] = DBNull.Value;
                else
                    Row["createdby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Audit timestamp column, handled like updatedon.
        /// </summary>
        public DateTime? createdon
        {
            get
            {
                object o = Row["createdon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["createdon"] = DBNull.Value;
                else
                    Row["createdon"] = value;
            }
        }
    }
    #endregion //cFormlist
    #region cFormlistvalue
    public partial class cFormlistvalue : cDBBaseRec
    {
        /// <summary>
        /// No extra work beyond the base constructor.
        /// </summary>
        public cFormlistvalue() : base()
        {
        }

        /// <summary>
        /// The id goes to the base untouched.
        /// </summary>
        public cFormlistvalue(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Wraps an existing row without changes.
        /// </summary>
        public cFormlistvalue(DataRow Row)
            : base(Row)
        {
        }

        /// <summary>
        /// value starts empty. formlist_id has no default, so a row created without setting it
        /// reads null for its list id unless the base call filled it.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["value"] = "";
        }

        /// <summary>
        /// A DBNull cell reads as null; nothing here checks that the id matches an existing
        /// cFormlist row.
        /// </summary>
        public Int64? formlist_id
        {
            get
            {
                object o = Row["formlist_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["formlist_id"] = DBNull.Value;
                else
                    Row["formlist_id"] = value;
            }
        }

        /// <summary>
        /// DBNull reads as "", so a cleared entry and an empty entry look alike to callers.
        /// </summary>
        public string value
        {
            get
            {
                object o = Row["value"];
                return o is DBNull ? "" : (string)o;
            }
            // Inside this setter, the keyword value is the incoming string, not this property.
            // Reading the property here would need this.value, and assigning through it would
            // recurse.
            set
            {
                if (value == null)
                    Row["value"] = DBNull.Value;
                else
                    Row["value"] = value;
            }
        }

        /// <summary>
        /// Nullable audit id, handled like the other Int64? columns.
        /// </summary>
        public Int64? updatedby_staff_id
        {
            get
            {
                object o = Row["updatedby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedby_staff_id"] = DBNull.Value;
                else
                    Row["updatedby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Nullable audit timestamp, stored as given.
        /// </summary>
        public DateTime? updatedon
        {
            get
            {
                object o = Row["updatedon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedon"] = DBNull.Value;
                else
                    Row["updatedon"] = value;
            }
        }

        /// <summary>
        /// Audit id column, handled like updatedby_staff_id.
        /// </summary>
        public Int64? createdby_staff_id
        {
            get
            {
                object o = Row["createdby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["createdby_staff_id"] = DBNull.Value;
                else
                    Row["createdby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Audit timestamp column, handled like updatedon.
        /// </summary>
        public DateTime? createdon
        {
            get
            {
                object o = Row["createdon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["createdon"] = DBNull.Value;
                else
                    Row["createdon"] = value;
            }
        }
    }
    #endregion //cFormlistvalue
    #region cGridsrc
    public partial class cGridsrc : cDBBaseRec
    {
        /// <summary>
        /// No extra work beyond the base constructor.
        /// </summary>
        public cGridsrc() : base()
        {
        }

        /// <summary>
        /// The id goes to the base untouched.
        /// </summary>
        public cGridsrc(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Wraps an existing row without changes.
        /// </summary>
        public cGridsrc(DataRow Row)
            : base(Row)
        {
        }

        /// <summary>
        /// classname, name and sqlsource all start as empty strings, so none of the three text
        /// columns is DBNull on a fresh record unless later set to null.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["classname"] = "";
            Row["name"] = "";
            Row["sqlsource"] = "";
        }

        /// <summary>
        /// Returned as stored text; nothing here resolves it to a type or checks that it names one.
        /// </summary>
        public string classname
        {
            get
            {
                object o = Row["classname"];
                return o is DBNull ? "" : (string)o;
            }
            set
            {
                if (value == null)
                    Row["classname"] = DBNull.Value;
                else
                    Row["classname"] = value;
            }
        }

        /// <summary>
        /// DBNull reads as ""; null writes DBNull.
        /// </summary>
        public string name
        {
            get
            {
                object o = Row["name"];
                return o is DBNull ? "" : (string)o;
            }
            set
            {
                if (value == null)
                    Row["name"] = DBNull.Value;
                else
                    Row["name"] = value;
            }
        }

        /// <summary>
        /// Returned as stored text; nothing here parses, validates or runs it.
        /// </summary>
        public string sqlsource
        {
            get
            {
                object o = Row["sqlsource"];
                return o is DBNull ? "" : (string)o;
            }
            set
            {
                if (value == null)
                    Row["sqlsource"] = DBNull.Value;
                else
                    Row["sqlsource"] = value;
            }
        }

        /// <summary>
        /// Nullable audit id, handled like the other Int64? columns.
        /// </summary>
        public Int64? updatedby_staff_id
        {
            get
            {
                object o = Row["updatedby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedby_staff_id"] = DBNull.Value;
                else
                    Row["updatedby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Nullable audit timestamp, stored as given.
        /// </summary>
        public DateTime? updatedon
        {
            get
            {
                object o = Row["updatedon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["updatedon"] = DBNull.Value;
                else
                    Row["updatedon"] = value;
            }
        }

        /// <summary>
        /// Audit id column, handled like updatedby_staff_id.
        /// </summary>
        public Int64? createdby_staff_id
        {
            get
            {
                object o = Row["createdby_staff_id"];
                return o is DBNull ? (Int64?)null : (Int64?)o;
            }
            set
            {
                if (value == null)
                    Row["createdby_staff_id"] = DBNull.Value;
                else
                    Row["createdby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Audit timestamp column, handled like updatedon; DBNull reads as null and null writes
        /// DBNull.
        /// </summary>
        public DateTime? createdon
        {
            get
            {
                object o = Row["createdon"];
                return o is DBNull ? (DateTime?)null : (DateTime?)o;
            }
            set
            {
                if (value == null)
                    Row["createdon"] = DBNull.Value;
                else
                    Row["createdon"] = value;
            }
        }
    }
    #endregion //cGridsrc
}
