/*
 * Wraps one row of the "abbr" table as typed properties. The base class builds that table name
 * from the class name by dropping the first letter and lowercasing the rest. Each property reads
 * and writes Row, which is row 0 of the base's private table. Because of that, edits show up in
 * Modified and GetModifiedFields against the backup row, and Save writes them. A new record gets
 * its defaults from PopulateRowDefaults when the base's New runs, including when the parameterless
 * constructor finds no row for id -1.
 */
using System;
using System.Data;

namespace ObvaNex
{
   public class cAbbr : cDBBaseRec
   {
   #region Constructors (3)

      public cAbbr() : base ()
      {
      }

      /// <summary>
      /// Loads the row with this id and throws MyDBException when it is not found, except for id
      /// -1, which starts a fresh record instead.
      /// </summary>
      public cAbbr(long id) : base (id)
      {
      }

      /// <summary>
      /// Copies the given row into a private clone of its table and accepts it, so Modified starts
      /// false; PopulateRowDefaults is not run on this path.
      /// </summary>
      public cAbbr(DataRow Row) : base (Row)
      {
      }

      #endregion Constructors
      #region Methods (1)

            /// <summary>
            /// Runs from the base's New() before the first backup, so these values become the
            /// unmodified baseline and a new record does not report Modified. The base call only
            /// acts on tables whose name starts with "custom_", so for "abbr" it returns at once.
            /// </summary>
            protected override void PopulateRowDefaults()
            {
                base.PopulateRowDefaults();
                // An empty string, not DBNull; Save still throws a FriendlyException for an empty
                // string column the schema marks non-nullable, so a required name must be filled
                // in first.
                Row["name"] = "";
                Row["expanded"] = "";
                Row["isclinical"] = false;
            }

        #endregion Methods
        #region Operations (16)

        /// <summary>
        /// Never returns null: DBNull or any non-string value reads as "". Assigning null stores
        /// DBNull, which Save's required-field check also sees as empty.
        /// </summary>
        public string name
        {
            get
            {
                object value = Row["name"];
                if (value is string) return (string)value;
                else return "";
            }
            set
            {
                if (value == null)
                    Row["name"] = DBNull.Value;
                else
                    Row["name"] = value;
            }
        }

        public string expanded
        {
            get
            {
                object value = Row["expanded"];
                if (value is string) return (string)value;
                else return "";
            }
            set
            {
                if (value == null)
                    Row["expanded"] = DBNull.Value;
                else
                    Row["expanded"] = value;
            }
        }

        /// <summary>
        /// The getter unboxes directly, so the column must hold a boxed bool; DBNull maps to null,
        /// and assigning null writes DBNull.
        /// </summary>
        public bool? isclinical
        {
            get
            {
                object value = Row["isclinical"];
                if (value is DBNull) return null;
                else return ((bool?)value);
            }
            set
            {
                if (!value.HasValue)
                    Row["isclinical"] = DBNull.Value;
                else
                    Row["isclinical"] = value;
            }
        }


        /// <summary>
        /// Not given a default, so a new record reads null here until it is set.
        /// </summary>
        public long? parent_abbr_id
        {
            get
            {
                object value = Row["parent_abbr_id"];
                if (value is DBNull) return null;
                else return ((long?)value);
            }
            set
            {
                if (!value.HasValue)
                    Row["parent_abbr_id"] = DBNull.Value;
                else
                    Row["parent_abbr_id"] = value;
            }
        }

        public long? updatedby_staff_id
        {
            get
            {
                object value = Row["updatedby_staff_id"];
                if (value is DBNull) return null;
                else return ((long?)value);
            }
            set
            {
                if (!value.HasValue)
                    Row["updatedby_staff_id"] = DBNull.Value;
                else
                    Row["updatedby_staff_id"] = value;
            }
        }

        /// <summary>
        /// Read by the base's IsOutOfDate and IsDBConflict, which compare it with the stored value
        /// to spot changes saved elsewhere; GetModifiedFields skips it.
        /// </summary>
        public DateTime? updatedon
        {
            get
            {
                object value = Row["updatedon"];
                if (value is DBNull) return null;
                else return ((DateTime?)value);
            }
            set
            {
                if (!value.HasValue)
                    Row["updatedon"] = DBNull.Value;
                else
                    Row["updatedon"] = value;
            }
        }

        public long? createdby_staff_id
        {
            get
            {
                object value = Row["createdby_staff_id"];
                if (value is DBNull) return null;
                else return ((long?)value);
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
                object value = Row["createdon"];
                if (value is DBNull) return null;
                else return ((DateTime?)value);
            }
            set
            {
                if (!value.HasValue)
                    Row["createdon"] = DBNull.Value;
                else
                    Row["createdon"] = value;
            }
        }

        #endregion Operations
    }

}
