/*
 * Typed view of one row of the "acc" table, holding nullable staff, group, clinic, report and
 * dashboard ids plus resource and value numbers. Every property maps DBNull to null on read and
 * null to DBNull on write over the base's Row. That way changes feed Modified, Undo and Save in
 * the base class. Unlike the other record classes here, it sets no defaults, so a new record
 * starts with each column as DataTable.NewRow leaves it.
 */
using System;
using System.Data;

namespace ObvaNex
{
   public class cAcc : cDBBaseRec
   {
   #region Constructors (3)

      public cAcc() : base ()
      {
      }

      /// <summary>
      /// Throws MyDBException if no "acc" row has this id, unless the id is -1, which starts a new
      /// record.
      /// </summary>
      public cAcc(long id) : base (id)
      {
      }

      /// <summary>
      /// Imports a copy of the row and accepts it, so the record starts unmodified; no defaults are
      /// applied.
      /// </summary>
      public cAcc(DataRow Row) : base (Row)
      {
      }

      #endregion Constructors
      #region Methods (1)

      /// <summary>
      /// Adds nothing to the base. For "acc" the base call returns at once because the name does
      /// not start with "custom_", so the backup taken by New() captures the row exactly as NewRow
      /// created it.
      /// </summary>
      protected override void PopulateRowDefaults()
      {
          base.PopulateRowDefaults();

      }

      #endregion Methods
      #region Operations (23)

      /// <summary>
      /// Unboxing to long? requires the column to hold a boxed long; a column of any other integer
      /// type would throw InvalidCastException on read.
      /// </summary>
      public long? staff_id
      {
         get
         {
            object value = Row["staff_id"];
            if (value is DBNull) return null;
            else return ((long?)value);
         }
         set
         {
            if (!value.HasValue)
               Row["staff_id"] = DBNull.Value;
            else
               Row["staff_id"] = value;
         }
      }

      public long? accgrp_id
      {
         get
         {
            object value = Row["accgrp_id"];
            if (value is DBNull) return null;
            else return ((long?)value);
         }
         set
         {
            if (!value.HasValue)
               Row["accgrp_id"] = DBNull.Value;
            else
               Row["accgrp_id"] = value;
         }
      }

      /// <summary>
      /// Cast to int rather than long, so this column must hold a 32-bit integer for the read to
      /// succeed.
      /// </summary>
      public int? resource
      {
         get
         {
            object value = Row["resource"];
            if (value is DBNull) return null;
            else return ((int?)value);
         }
         set
         {
            if (!value.HasValue)
               Row["resource"] = DBNull.Value;
            else
               Row["resource"] = value;
         }
      }

      public long? clinic_id
      {
         get
         {
            object value = Row["clinic_id"];
            if (value is DBNull) return null;
            else return ((long?)value);
         }
         set
         {
            if (!value.HasValue)
               Row["clinic_id"] = DBNull.Value;
            else
               Row["clinic_id"] = value;
         }
      }

      public long? report_id
      {
         get
         {
            object value = Row["report_id"];
            if (value is DBNull) return null;
            else return ((long?)value);
         }
         set
         {
            if (!value.HasValue)
               Row["report_id"] = DBNull.Value;
            else
               Row["report_id"] = value;
         }
      }

      public long? dashbrd_id
      {
         get
         {
            object value = Row["dashbrd_id"];
            if (value is DBNull) return null;
            else return ((long?)value);
         }
         set
         {
            if (!value.HasValue)
               Row["dashbrd_id"] = DBNull.Value;
            else
               Row["dashbrd_id"] = value;
         }
      }

      /// <summary>
      /// Inside the setter, value means the incoming short? argument, not this property, so
      /// !value.HasValue tests what is being assigned. The getter names its local val for the same
      /// reason.
      /// </summary>
      public short? value
      {
         get
         {
            object val = Row["value"];
            if (val is DBNull) return null;
            else return ((short?)val);
         }
         set
         {
            if (!value.HasValue)
               Row["value"] = DBNull.Value;
            else
               Row["value"] = value;
         }
      }

      /// <summary>
      /// Set together with updatedon by the base's UpdateStamps to the current staff id;
      /// IsOutOfDate and IsDBConflict pass the stored value back out.
      /// </summary>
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
      /// IsOutOfDate counts a stored value equal to this one, or exactly one millisecond earlier,
      /// as current. For example, 10:00:00.001 here against 10:00:00.000 stored is not out of date.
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

      /// <summary>
      /// GetModifiedFields skips this and updatedon, so a change to only these columns lists no
      /// fields even though Modified reports true.
      /// </summary>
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
