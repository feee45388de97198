/*
 * Gives typed read and write access to one data row holding identity text, two server names, a
 * port, a user name and password, an SSL flag, two authentication codes, a delivery staff id,
 * polling settings, deletion settings, a disabled flag, two ids and audit stamps. Each property
 * reads or writes the inherited Row on every access, and no state is kept alongside it. DBNull
 * becomes "" for text and null for value types, and null becomes DBNull when written. After the
 * base defaults run, PopulateRowDefaults sets every text column to "" and the SSL and disabled
 * flags to false, and leaves the numeric settings, ids and times as the base left them.
 */
using System;

namespace ObvaNex
{
    public class cEmailacc : cDBBaseRec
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

        public string email
        {
            get
            {
                // This is a single text column with no format check. Null is stored as DBNull but
                // reads back as "".
                object e = Row["email"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["email"] = DBNull.Value;
                else
                    Row["email"] = value;

            }
        }

        public string displayname
        {
            get
            {
                object e = Row["displayname"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["displayname"] = DBNull.Value;
                else
                    Row["displayname"] = value;

            }
        }

        public string pop_server
        {
            get
            {
                // There is one port column for both server columns. Nothing here chooses between
                // the two servers or checks a host name.
                object e = Row["pop_server"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["pop_server"] = DBNull.Value;
                else
                    Row["pop_server"] = value;

            }
        }

        public string imap_server
        {
            get
            {
                object e = Row["imap_server"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["imap_server"] = DBNull.Value;
                else
                    Row["imap_server"] = value;

            }
        }

        public int? port
        {
            get
            {
                // There is no range check, so any int, including 0 or a negative value, is stored.
                // DBNull reads as null rather than any default port.
                object e = Row["port"];
                if (e is DBNull)
                    return null;
                return (int?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["port"] = DBNull.Value;
                else
                    Row["port"] = value;

            }
        }

        public string username
        {
            get
            {
                // Empty by default, so an unset account reads "" rather than null.
                object e = Row["username"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["username"] = DBNull.Value;
                else
                    Row["username"] = value;

            }
        }

        public string password
        {
            get
            {
                // Read and written as the row's text with no transformation in this class. DBNull
                // reads as "", so an absent value and an empty value look the same.
                object e = Row["password"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                // Null clears the column to DBNull, and the getter then returns "" again.
                if (value == null)
                    Row["password"] = DBNull.Value;
                else
                    Row["password"] = value;

            }
        }

        public bool? usessl
        {
            get
            {
                // PopulateRowDefaults stores false, so null appears only for rows supplied with
                // DBNull or after null is assigned.
                object e = Row["usessl"];
                if (e is DBNull)
                    return null;
                return (bool?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["usessl"] = DBNull.Value;
                else
                    Row["usessl"] = value;

            }
        }

        public short? authmethods
        {
            get
            {
                // Kept as a raw short code. Its meaning is not decoded in this class, and no
                // combination with authoptions is checked.
                object e = Row["authmethods"];
                if (e is DBNull)
                    return null;
                return (short?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["authmethods"] = DBNull.Value;
                else
                    Row["authmethods"] = value;

            }
        }

        public short? authoptions
        {
            get
            {
                object e = Row["authoptions"];
                if (e is DBNull)
                    return null;
                // Unboxing to short? requires an Int16 in the column. Any other boxed integer type
                // throws InvalidCastException.
                return (short?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["authoptions"] = DBNull.Value;
                else
                    Row["authoptions"] = value;

            }
        }

        public long? deliverto_staff_id
        {
            get
            {
                // Holds only an id. No lookup happens here, and DBNull reads as null.
                object e = Row["deliverto_staff_id"];
                if (e is DBNull)
                    return null;
                return (long?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["deliverto_staff_id"] = DBNull.Value;
                else
                    Row["deliverto_staff_id"] = value;

            }
        }

        public string checkcomputer
        {
            get
            {
                // Defaults to "" rather than DBNull, so a new account reads an empty string here.
                object e = Row["checkcomputer"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["checkcomputer"] = DBNull.Value;
                else
                    Row["checkcomputer"] = value;

            }
        }

        public string checkstaff_ids
        {
            get
            {
                // This is a single text column, so any list of ids must be encoded by the caller.
                // No parsing or splitting happens here.
                object e = Row["checkstaff_ids"];
                if (e is DBNull)
                    return "";
                return (string)e;
            }
            set
            {
                if (value == null)
                    Row["checkstaff_ids"] = DBNull.Value;
                else
                    Row["checkstaff_ids"] = value;

            }
        }

        public int? checkevery
        {
            get
            {
                // No unit or lower bound is applied here, so 0, negative and null values pass
                // through unchanged.
                object e = Row["checkevery"];
                if (e is DBNull)
                    return null;
                return (int?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["checkevery"] = DBNull.Value;
                else
                    Row["checkevery"] = value;

            }
        }

        public DateTime? lastcheckdt
        {
            get
            {
                // Not seeded in PopulateRowDefaults and not updated by anything in this class, so
                // it changes only when a caller assigns it.
                object e = Row["lastcheckdt"];
                if (e is DBNull)
                    return null;
                return (DateTime?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["lastcheckdt"] = DBNull.Value;
                else
                    Row["lastcheckdt"] = value;

            }
        }

        public short? deletemode
        {
            get
            {
                // deletemode and deleteafter are independent short columns. Nothing here ties them
                // together or bounds their values.
                object e = Row["deletemode"];
                if (e is DBNull)
                    return null;
                return (short?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["deletemode"] = DBNull.Value;
                else
                    Row["deletemode"] = value;

            }
        }

        public short? deleteafter
        {
            get
            {
                object e = Row["deleteafter"];
                if (e is DBNull)
                    return null;
                return (short?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["deleteafter"] = DBNull.Value;
                else
                    Row["deleteafter"] = value;

            }
        }

        public bool? disabled
        {
            get
            {
                // Set to false in PopulateRowDefaults. Nothing in this class reads the flag or
                // acts on it.
                object e = Row["disabled"];
                if (e is DBNull)
                    return null;
                return (bool?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["disabled"] = DBNull.Value;
                else
                    Row["disabled"] = value;

            }
        }

        public long? emailsmtp_id
        {
            get
            {
                // emailsmtp_id and emailsig_id are bare ids for other records. No existence check
                // happens here, and DBNull reads as null.
                object e = Row["emailsmtp_id"];
                if (e is DBNull)
                    return null;
                return (long?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["emailsmtp_id"] = DBNull.Value;
                else
                    Row["emailsmtp_id"] = value;

            }
        }

        public long? emailsig_id
        {
            get
            {
                object e = Row["emailsig_id"];
                if (e is DBNull)
                    return null;
                return (long?)e;
            }
            set
            {
                if (!value.HasValue)
                    Row["emailsig_id"] = DBNull.Value;
                else
                    Row["emailsig_id"] = value;

            }
        }

        public long? updatedby_staff_id
        {
            get
            {
                // The audit columns are filled only by callers, and this class stamps no time or
                // staff id itself.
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
        /// Does no setup itself and leaves everything to the base parameterless constructor.
        /// </summary>
        public cEmailacc()
        {

        }

        /// <summary>
        /// Both of these constructors pass their argument straight to the base constructor and add
        /// nothing, so how Row is found or built depends entirely on cDBBaseRec.
        /// </summary>
        public cEmailacc(Int64 id) : base(id)
        {
        }

        public cEmailacc(System.Data.DataRow Row)
            : base(Row)
        {
        }


        /// <summary>
        /// The base defaults run first. Then every text column becomes "" and usessl and disabled
        /// become false. The port, authentication codes, staff id, polling interval, deletion
        /// settings, ids and last check time keep whatever the base left.
        /// </summary>
        protected override void PopulateRowDefaults()
        {
            base.PopulateRowDefaults();
            Row["name"] = "";
            Row["email"] = "";
            Row["displayname"] = "";
            Row["pop_server"] = "";
            Row["imap_server"] = "";
            Row["username"] = "";
            Row["password"] = "";
            // The SSL flag starts as false, so a new account reads false rather than null until
            // the flag is changed.
            Row["usessl"] = false;
            Row["checkcomputer"] = "";
            Row["checkstaff_ids"] = "";
            Row["disabled"] = false;
        }

    }
}
