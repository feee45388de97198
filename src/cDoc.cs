/*
 * Gives typed read and write access to one data row with a name and extension, two size columns,
 * an untyped data payload, two ids, a short type code and audit stamps. Every property reads or
 * writes the inherited Row on each access and keeps no state of its own. DBNull becomes "" for
 * text and null for value types and the payload, and null becomes DBNull when written.
 * PopulateRowDefaults fills in name, extension and the type code after the base defaults run, and
 * leaves every other column as the base left it.
 */
using System;

namespace ObvaNex
{
    public class cDoc : cDBBaseRec
    {
        public string name
        {
            get
            {
                object e = Row["name"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["name"] = DBNull.Value;
                else
                    Row["name"] = value;

            }
        }

        public string extension
        {
            get
            {
                object e = Row["extension"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["extension"] = DBNull.Value;
                else
                    Row["extension"] = value;

            }
        }

        public Int64? per_id
        {
            get
            {
                object e = Row["per_id"];
                if (e is DBNull)
                    return null;
                // Unboxing to Int64? needs a boxed Int64 in the column. A boxed Int32 would throw
                // InvalidCastException instead of widening.
                return (Int64?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["per_id"] = DBNull.Value;
                else
                    Row["per_id"] = value;

            }
        }

        public Int64? filesize
        {
            get
            {
                object e = Row["filesize"];
                if (e is DBNull)
                    return null;
                return (Int64?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["filesize"] = DBNull.Value;
                else
                    Row["filesize"] = value;

            }
        }

        /// <summary>
        /// Stored separately from filesize and handled the same way. Nothing here links the two
        /// values or computes one from the other.
        /// </summary>
        public Int64? filesizec
        {
            get
            {
                object e = Row["filesizec"];
                if (e is DBNull)
                    return null;
                return (Int64?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["filesizec"] = DBNull.Value;
                else
                    Row["filesizec"] = value;

            }
        }

        /// <summary>
        /// The value is returned without a cast, so the caller gets whatever object the row holds
        /// and must know its type. Only DBNull becomes null.
        /// </summary>
        public object data
        {
            get
            {
                object e = Row["data"];
                if (e is DBNull)
                    return null;
                return e;
            }
            set
            {
                // Only a null reference becomes DBNull. Any other object is passed to the row
                // unchanged, and the row's column type decides whether it is accepted.
                if (value == null)
                    Row["data"] = DBNull.Value;
                else
                    Row["data"] = value;

            }
        }

        public Int64? folder_id
        {
            get
            {
                object e = Row["folder_id"];
                if (e is DBNull)
                    return null;
                return (Int64?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["folder_id"] = DBNull.Value;
                else
                    Row["folder_id"] = value;

            }
        }

        public short? pertype
        {
            get
            {
                object e = Row["pertype"];
                if (e is DBNull)
                    return null;
                // Returns null only when the column is DBNull. A new record holds the 0 written by
                // PopulateRowDefaults instead.
                return (short?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["pertype"] = DBNull.Value;
                else
                    Row["pertype"] = value;

            }
        }

        public Int64? updatedby_staff_id
        {
            get
            {
                object e = Row["updatedby_staff_id"];
                if (e is DBNull)
                    return null;
                return (Int64?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["updatedby_staff_id"] = DBNull.Value;
                else
                    Row["updatedby_staff_id"] = value;

            }
        }

        public DateTime? updatedon
        {
            get
            {
                object e = Row["updatedon"];
                if (e is DBNull)
                    return null;
                return (DateTime?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["updatedon"] = DBNull.Value;
                else
                    Row["updatedon"] = value;

            }
        }

        public Int64? createdby_staff_id
        {
            get
            {
                object e = Row["createdby_staff_id"];
                if (e is DBNull)
                    return null;
                return (Int64?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["createdby_staff_id"] = DBNull.Value;
                else
                    Row["createdby_staff_id"] = value;

            }
        }

        public DateTime? createdon
        {
            get
            {
                object e = Row["createdon"];
                if (e is DBNull)
                    return null;
                return (DateTime?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["createdon"] = DBNull.Value;
                else
                    Row["createdon"] = value;

            }
        }


        public cDoc()
        {

        }

        /// <summary>
        /// Both of these constructors pass their argument straight to the base constructor and add
        /// nothing, so how Row is found or built depends entirely on cDBBaseRec.
        /// </summary>
        public cDoc(Int64 id) : base(id)
        {
        }

        public cDoc(System.Data.DataRow Row)
            : base(Row)
        {
        }


        /// <summary>
        /// The base defaults run first. Then name and extension become "" and pertype becomes 0,
        /// while the sizes, payload, folder and staff ids and timestamps keep whatever the base
        /// left.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["name"] = "";
            Row["extension"] = "";
            Row["pertype"] = 0;
        }

    }
}
