/*
 * Typed view of one row of the "accgrp" table: a name plus creation and update stamps, read and
 * written through the base's current row. New records get an empty name from PopulateRowDefaults.
 * Loading, saving, undo and conflict checks all happen in the base class.
 */
using System;
using System.Data;

namespace ObvaNex
{
   public class cAccgrp : cDBBaseRec
   {
   #region Constructors (3)

      public cAccgrp() : base ()
      {
      }

      public cAccgrp(long id) : base (id)
      {
      }

      /// <summary>
      /// The row is imported into a private clone of its table, so changes here do not touch the
      /// caller's DataRow.
      /// </summary>
      public cAccgrp(DataRow Row) : base (Row)
      {
      }

      #endregion Constructors
      #region Methods (1)

      /// <summary>
      /// Called by New() before its backup, so the empty name is the baseline and a fresh group is
      /// not reported as modified.
      /// </summary>
      protected override void PopulateRowDefaults()
      {
         base.PopulateRowDefaults();
         Row["name"] = "";
      }

      #endregion Methods
      #region Operations (15)

      /// <summary>
      /// The getter returns "" for DBNull, and the setter stores DBNull for null. Save treats both
      /// as empty, since DBNull.ToString() gives "", and rejects them when the schema marks name
      /// non-nullable.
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

      /// <summary>
      /// The base's CreatedBy turns this id into a staff name. It gives "&lt;System&gt;" when null
      /// and "&lt;Unknown Staff&gt;" for ids of 0 or below or ids with no staff row.
      /// </summary>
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
