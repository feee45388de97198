using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace PSLib
{
	/// <summary>
	/// String helpers used by the SQL rewriters and the data layer. Searches that take no
	/// comparison argument ignore case; quoted parts are SQL literals delimited by '.
	/// </summary>
	public static class cString
	{
		/// <summary>
		/// How a person's name is put together, from the columns title, firstname, middlename,
		/// lastname, knownas and code. cAdjustSQL.GetSQLFullname builds the same shapes in SQL.
		/// </summary>
		public enum eNameFormat
		{
			// 0 is the default of cAdjustSQL.NameFormat: title, first name and last name.
			eTitleFirstnameLastname = 0,
			eLastnameFirstname = 1,
			eCodeLastnameFirstname = 2,
			eTitleLastname = 3,
			eKnownAs = 4,
			eKnownAsLastname = 5,
			eFirstnameLastname = 6,
			eCompleteName = 7,
			eSystemName = 8,

			// The default of cDB.NameFormat. It shares its value with eTitleFirstnameLastname (the
			// nearest e* format: title, given name, surname), so cAdjustSQL.GetSQLFullname, which
			// knows only the e* names, builds a name for it as well.
			ftTitleInitsSurname = eTitleFirstnameLastname
		}

		// replaces every occurrence of Find, ignoring case; Replacement is written as given
		public static string StrReplaceNC( string Text, string Find, string Replacement )
		{
			if( Find == "" )
				return Text;
			StringBuilder sb = new StringBuilder();
			int Start = 0;
			int i = Text.IndexOf( Find, StringComparison.OrdinalIgnoreCase );
			while( i >= 0 )
			{
				sb.Append( Text, Start, i - Start );
				sb.Append( Replacement );
				Start = i + Find.Length;
				i = Text.IndexOf( Find, Start, StringComparison.OrdinalIgnoreCase );
			}
			sb.Append( Text, Start, Text.Length - Start );
			return sb.ToString();
		}

		// replaces every occurrence of Find that starts outside a literal delimited by Quote
		public static string StrReplaceNonQuoted( string Text, string Find, string Replacement, char Quote, bool IgnoreCase )
		{
			if( Find == "" )
				return Text;
			StringComparison Cmp = IgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			StringBuilder sb = new StringBuilder();
			bool InQuote = false;
			int i = 0;
			while( i < Text.Length )
			{
				if( !InQuote && i + Find.Length <= Text.Length && string.Compare( Text, i, Find, 0, Find.Length, Cmp ) == 0 )
				{
					sb.Append( Replacement );
					// the skipped text may itself hold quotes (e.g. "trim(both ' ' from ")
					for( int j = i; j < i + Find.Length; j++ )
					{
						if( Text[ j ] == Quote )
							InQuote = !InQuote;
					}
					i += Find.Length;
				}
				else
				{
					if( Text[ i ] == Quote )
						InQuote = !InQuote;
					sb.Append( Text[ i ] );
					i++;
				}
			}
			return sb.ToString();
		}

		public static bool StrContainsNC( string Text, string Find )
		{
			return Text.IndexOf( Find, StringComparison.OrdinalIgnoreCase ) >= 0;
		}

		// first index of Find outside '...' literals, ignoring case; -1 when there is none
		public static int StrIndexOfNonQuoted( string Text, string Find )
		{
			bool InQuote = false;
			for( int i = 0; i < Text.Length; i++ )
			{
				if( Text[ i ] == '\'' )
					InQuote = !InQuote;
				else if( !InQuote && i + Find.Length <= Text.Length && string.Compare( Text, i, Find, 0, Find.Length, StringComparison.OrdinalIgnoreCase ) == 0 )
					return i;
			}
			return -1;
		}

		// the text from Start up to the first terminator, or to the end
		public static string StrGetBetween( string Text, int Start, char[] Terminators )
		{
			int End = Text.IndexOfAny( Terminators, Start );
			return End < 0 ? Text.Substring( Start ) : Text.Substring( Start, End - Start );
		}

		// the text after After (ignoring case) up to the first terminator; "" when After is missing
		public static string StrGetBetween( string Text, string After, char[] Terminators )
		{
			int i = Text.IndexOf( After, StringComparison.OrdinalIgnoreCase );
			if( i < 0 )
				return "";
			return StrGetBetween( Text, i + After.Length, Terminators );
		}

		// the text between the first Start and the next End (ignoring case); "" when either is missing
		public static string StrGetBetween( string Text, string Start, string End )
		{
			int i = Text.IndexOf( Start, StringComparison.OrdinalIgnoreCase );
			if( i < 0 )
				return "";
			i += Start.Length;
			int j = Text.IndexOf( End, i, StringComparison.OrdinalIgnoreCase );
			if( j < 0 )
				return "";
			return Text.Substring( i, j - i );
		}

		// the text after the first Separator ("@DATE:-3" gives "-3"); "" when there is none
		public static string StrGetValue( string Text, char Separator )
		{
			int i = Text.IndexOf( Separator );
			return i < 0 ? "" : Text.Substring( i + 1 );
		}

		public static string StrGetValue( string Text )
		{
			return StrGetValue( Text, '=' );
		}

		// the text before the first Separator ("host:5432" gives "host"); all of it when there is none
		public static string StrGetName( string Text, char Separator )
		{
			int i = Text.IndexOf( Separator );
			return i < 0 ? Text : Text.Substring( 0, i );
		}

		// keeps only the digits; with AllowDecimalPoint a '.' is kept as well
		public static string StrStripNonNumeric( string Text, bool AllowDecimalPoint )
		{
			StringBuilder sb = new StringBuilder();
			foreach( char c in Text )
			{
				if( ( c >= '0' && c <= '9' ) || ( AllowDecimalPoint && c == '.' ) )
					sb.Append( c );
			}
			return sb.ToString();
		}

		// true for a literal IPv4 (dotted quad) or IPv6 address, false for a host name
		public static bool ValidateIPAddress( string Text )
		{
			IPAddress Addr;
			if( !IPAddress.TryParse( Text, out Addr ) )
				return false;
			if( Addr.AddressFamily == AddressFamily.InterNetworkV6 )
				return true;
			return Text.Split( '.' ).Length == 4;
		}

		/// <summary>
		/// The C# counterpart of cAdjustSQL.GetSQLFullname: the same parts in the same order, empty
		/// parts skipped. The row holds the columns title, firstname, middlename, lastname, knownas
		/// and code.
		/// </summary>
		public static string BuildName( DataRow Row, eNameFormat Format )
		{
			string T = cDBFuncs.ToString( Row[ "title" ] ).Trim();
			string F = cDBFuncs.ToString( Row[ "firstname" ] ).Trim();
			string M = cDBFuncs.ToString( Row[ "middlename" ] ).Trim();
			string L = cDBFuncs.ToString( Row[ "lastname" ] ).Trim();
			string K = cDBFuncs.ToString( Row[ "knownas" ] ).Trim();
			string C = cDBFuncs.ToString( Row[ "code" ] ).Trim();
			string Name;
			switch( Format )
			{
				case eNameFormat.eLastnameFirstname:
					Name = L + ", " + Word( F ) + Word( M ) + Word( T ) + ( K == "" ? "" : "(" + K + ")" ) + ( C == "" ? "" : "[" + C + "]" );
					break;
				case eNameFormat.eCodeLastnameFirstname:
					Name = ( C == "" ? "" : C + ": " ) + L + ", " + Word( F ) + Word( M ) + Word( T ) + ( K == "" ? "" : "(" + K + ")" );
					break;
				case eNameFormat.eFirstnameLastname:
					Name = Word( F ) + L;
					break;
				case eNameFormat.eTitleFirstnameLastname:
					Name = Word( T ) + Word( F ) + L;
					break;
				case eNameFormat.eTitleLastname:
					Name = Word( T ) + L;
					break;
				case eNameFormat.eKnownAs:
					Name = K != "" ? K : F;
					break;
				case eNameFormat.eKnownAsLastname:
					Name = Word( K != "" ? K : F ) + L;
					break;
				case eNameFormat.eCompleteName:
					Name = Word( T ) + Word( F ) + ( K == "" ? "" : "'" + K + "' " ) + Word( M ) + L;
					break;
				case eNameFormat.eSystemName:
					// joined with "||" so the parts can be split again
					return string.Join( "||", new string[] { T, F, M, L, K, C } );
				default:
					throw new Exception( "BuildName unknown type : " + Format.ToString() );
			}
			return Name.Trim();
		}

		// a name part followed by a space, or nothing when the part is empty
		private static string Word( string Part )
		{
			return Part == "" ? "" : Part + " ";
		}
	}
}
