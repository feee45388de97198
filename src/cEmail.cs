/*
 * Gives typed read and write access to one data row holding three timestamps, name and address
 * pairs for from, to, cc and bcc, a subject, a plain-text body, a raw object payload, several
 * yes/no flags, a short score, a follow-up time, two ids and audit stamps. Each property reads or
 * writes the inherited Row directly on every call, and nothing is cached between calls. DBNull
 * becomes "" for text and null for value types and the payload, and null becomes DBNull when
 * written. PopulateRowDefaults gives a new record empty text, importance 1 and several flags set
 * to false, so most getters on a fresh record return values rather than null.
 */
using System;

namespace ObvaNex
{
    public class cEmail : cDBBaseRec
    {
        public DateTime? composeddt
        {
            get
            {
                // The three timestamps are independent columns. Nothing here orders them or fills
                // one from another, and PopulateRowDefaults in this class does not touch them.
                object e = Row["composeddt"];
                if (e is DBNull)
                    return null;
                return (DateTime?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["composeddt"] = DBNull.Value;
                else
                    Row["composeddt"] = value;

            }
        }

        public DateTime? receiveddt
        {
            get
            {
                object e = Row["receiveddt"];
                if (e is DBNull)
                    return null;
                return (DateTime?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["receiveddt"] = DBNull.Value;
                else
                    Row["receiveddt"] = value;

            }
        }

        public DateTime? sentdt
        {
            get
            {
                object e = Row["sentdt"];
                if (e is DBNull)
                    return null;
                return (DateTime?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["sentdt"] = DBNull.Value;
                else
                    Row["sentdt"] = value;

            }
        }

        public string from_name
        {
            get
            {
                // Each role keeps its name and address in separate columns. Nothing here keeps a
                // name consistent with its address or checks the address format.
                object e = Row["from_name"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["from_name"] = DBNull.Value;
                else
                    Row["from_name"] = value;

            }
        }

        public string from_addr
        {
            get
            {
                object e = Row["from_addr"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["from_addr"] = DBNull.Value;
                else
                    Row["from_addr"] = value;

            }
        }

        public string to_name
        {
            get
            {
                object e = Row["to_name"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["to_name"] = DBNull.Value;
                else
                    Row["to_name"] = value;

            }
        }

        public string to_addr
        {
            get
            {
                // This is a single string column, so any number of recipients must fit into
                // whatever text the caller writes. No splitting or joining happens here.
                object e = Row["to_addr"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["to_addr"] = DBNull.Value;
                else
                    Row["to_addr"] = value;

            }
        }

        public string cc_name
        {
            get
            {
                object e = Row["cc_name"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["cc_name"] = DBNull.Value;
                else
                    Row["cc_name"] = value;

            }
        }

        public string cc_addr
        {
            get
            {
                object e = Row["cc_addr"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["cc_addr"] = DBNull.Value;
                else
                    Row["cc_addr"] = value;

            }
        }

        public string bcc_name
        {
            get
            {
                object e = Row["bcc_name"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["bcc_name"] = DBNull.Value;
                else
                    Row["bcc_name"] = value;

            }
        }

        public string bcc_addr
        {
            get
            {
                object e = Row["bcc_addr"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["bcc_addr"] = DBNull.Value;
                else
                    Row["bcc_addr"] = value;

            }
        }

        public string subject
        {
            get
            {
                // A DBNull subject and a stored empty subject both read as "". A subject earlier
                // set to null therefore reads back as "".
                object e = Row["subject"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["subject"] = DBNull.Value;
                else
                    Row["subject"] = value;

            }
        }

        public short? importance
        {
            get
            {
                // Unboxing to short? needs the column to hold Int16. A boxed value of any other
                // integer type would throw InvalidCastException here.
                object e = Row["importance"];
                if (e is DBNull)
                    return null;
                return (short?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["importance"] = DBNull.Value;
                else
                    Row["importance"] = value;

            }
        }

        public bool? read
        {
            get
            {
                // Although the flag is nullable, PopulateRowDefaults stores false. Null therefore
                // appears only for rows supplied with DBNull or after null is assigned.
                object e = Row["read"];
                if (e is DBNull)
                    return null;
                return (bool?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["read"] = DBNull.Value;
                else
                    Row["read"] = value;

            }
        }

        public bool? replied
        {
            get
            {
                object e = Row["replied"];
                if (e is DBNull)
                    return null;
                return (bool?)e;
            }
            // Assigning null writes DBNull over the false default, and the getter then returns
            // null rather than false.
            set
            {
                if (!value.HasValue)
                    Row["replied"] = DBNull.Value;
                else
                    Row["replied"] = value;

            }
        }

        public bool? forwarded
        {
            get
            {
                object e = Row["forwarded"];
                if (e is DBNull)
                    return null;
                return (bool?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["forwarded"] = DBNull.Value;
                else
                    Row["forwarded"] = value;

            }
        }

        public bool? has_attachments
        {
            get
            {
                // Stored on its own. Nothing here derives it from the payload or counts
                // attachments.
                object e = Row["has_attachments"];
                if (e is DBNull)
                    return null;
                return (bool?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["has_attachments"] = DBNull.Value;
                else
                    Row["has_attachments"] = value;

            }
        }

        public int? size
        {
            get
            {
                object e = Row["size"];
                if (e is DBNull)
                    return null;
                // Typed as int?, unlike the Int64 ids, so the column must hold a boxed Int32 for
                // this cast to succeed.
                return (int?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["size"] = DBNull.Value;
                else
                    Row["size"] = value;

            }
        }

        public string plainbody
        {
            get
            {
                // Kept apart from the eml payload. Nothing here derives either one from the other.
                object e = Row["plainbody"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["plainbody"] = DBNull.Value;
                else
                    Row["plainbody"] = value;

            }
        }

        public object eml
        {
            get
            {
                // Returned without a cast, so callers must know the stored type. Only DBNull
                // becomes null.
                object e = Row["eml"];
                if (e is DBNull)
                    return null;
                return e;
            }
            set
            {
                // A null reference clears the column to DBNull, and any other object is handed to
                // the row unchanged.
                if (value == null)
                    Row["eml"] = DBNull.Value;
                else
                    Row["eml"] = value;

            }
        }

        public short? spam_score
        {
            get
            {
                // No range is enforced, so any short, including a negative value, is stored as
                // given. DBNull reads as null, not 0.
                object e = Row["spam_score"];
                if (e is DBNull)
                    return null;
                return (short?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["spam_score"] = DBNull.Value;
                else
                    Row["spam_score"] = value;

            }
        }

        public bool? isspam
        {
            get
            {
                // Unlike bounced and needs_training, this flag is not seeded in
                // PopulateRowDefaults. A new record can read null here until it is set.
                object e = Row["isspam"];
                if (e is DBNull)
                    return null;
                return (bool?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["isspam"] = DBNull.Value;
                else
                    Row["isspam"] = value;

            }
        }

        public bool? bounced
        {
            get
            {
                object e = Row["bounced"];
                if (e is DBNull)
                    return null;
                return (bool?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["bounced"] = DBNull.Value;
                else
                    Row["bounced"] = value;

            }
        }

        public bool? needs_training
        {
            get
            {
                object e = Row["needs_training"];
                if (e is DBNull)
                    return null;
                return (bool?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["needs_training"] = DBNull.Value;
                else
                    Row["needs_training"] = value;

            }
        }

        public DateTime? followupflagdt
        {
            get
            {
                // Null means no value is stored. Nothing here compares this time with the current
                // clock.
                object e = Row["followupflagdt"];
                if (e is DBNull)
                    return null;
                return (DateTime?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["followupflagdt"] = DBNull.Value;
                else
                    Row["followupflagdt"] = value;

            }
        }

        public long? emailacc_id
        {
            get
            {
                // Holds only an id. No lookup happens here, and nothing checks that a matching
                // record exists.
                object e = Row["emailacc_id"];
                if (e is DBNull)
                    return null;
                return (long?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["emailacc_id"] = DBNull.Value;
                else
                    Row["emailacc_id"] = value;

            }
        }

        public long? emailfolder_id
        {
            get
            {
                // Like emailacc_id, this is a bare id, and assigning it writes only this column.
                object e = Row["emailfolder_id"];
                if (e is DBNull)
                    return null;
                return (long?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["emailfolder_id"] = DBNull.Value;
                else
                    Row["emailfolder_id"] = value;

            }
        }

        public long? updatedby_staff_id
        {
            get
            {
                // The audit columns are plain values. Nothing in this class fills them when other
                // properties change, so they change only when assigned.
                object e = Row["updatedby_staff_id"];
                if (e is DBNull)
                    return null;
                return (long?)e;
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

        public long? createdby_staff_id
        {
            get
            {
                object e = Row["createdby_staff_id"];
                if (e is DBNull)
                    return null;
                return (long?)e;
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


        /// <summary>
        /// Does no setup of its own and leaves all of it to the base parameterless constructor.
        /// </summary>
        public cEmail()
        {

        }

        /// <summary>
        /// Passes the id straight to the base constructor, which decides how Row is obtained.
        /// </summary>
        public cEmail(Int64 id) : base(id)
        {
        }

        public cEmail(System.Data.DataRow Row)
            : base(Row)
        {
        }


        /// <summary>
        /// The base defaults run first. Then every text column gets "", importance gets 1, and the
        /// read, replied, forwarded, attachment, bounced and training flags get false. The
        /// timestamps, size, payload, score, spam flag, follow-up time and ids keep whatever the
        /// base left.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            // The names and addresses for from, to, cc and bcc all start empty rather than DBNull,
            // so their getters return "" whether or not they were ever set.
            Row["from_name"] = "";
            Row["from_addr"] = "";
            Row["to_name"] = "";
            Row["to_addr"] = "";
            Row["cc_name"] = "";
            Row["cc_addr"] = "";
            Row["bcc_name"] = "";
            Row["bcc_addr"] = "";
            Row["subject"] = "";
            // A fresh record starts with importance 1 rather than DBNull or 0.
            Row["importance"] = 1;
            Row["read"] = false;
            Row["replied"] = false;
            Row["forwarded"] = false;
            Row["has_attachments"] = false;
            Row["plainbody"] = "";
            // bounced and needs_training are set to false here but isspam is not, so on a new
            // record the spam flag is the one that can read null.
            Row["bounced"] = false;
            Row["needs_training"] = false;
        }

    }
}
