using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace PSLib
{
	/// <summary>
	/// SQL literals, value conversions and SQL text rewriting. The rewriters work on statements
	/// as the callers and the command builders write them: keywords in any case, identifiers
	/// plain or "quoted", values as literals or named parameters (:p1).
	/// </summary>
	public static class cDBFuncs
	{
		#region SQL literals

		public static string GetSQLString( string Value )
		{
			return "'" + Value.Replace( "'", "''" ) + "'";
		}

		// 'yyyy-MM-dd HH:mm:ss', independent of culture; MinValue and MaxValue format as any other date
		public static string GetSQLTimeStamp( DateTime Value )
		{
			return "'" + Value.ToString( "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture ) + "'";
		}

		public static string GetSQLDate( DateTime Value )
		{
			return "'" + Value.ToString( "yyyy-MM-dd", CultureInfo.InvariantCulture ) + "'";
		}

		// unquoted, with '.' as the decimal separator
		public static string GetSQLDecimal( decimal Value )
		{
			return Value.ToString( CultureInfo.InvariantCulture );
		}

		#endregion

		#region IDs

		// ids start counting time from here: 41 bits of milliseconds last until 2079
		private static readonly DateTime m_IDEpoch = new DateTime( 2010, 1, 1, 0, 0, 0, DateTimeKind.Utc );
		private static readonly RandomNumberGenerator m_IDRandom = RandomNumberGenerator.Create();
		private static readonly object m_IDLock = new object();
		private static long m_LastID = 0;

		/// <summary>
		/// A new positive 64-bit key: milliseconds since 2010 in the high 41 bits and 22 random bits
		/// below, so clients that share a database do not need a sequence. Within this process the
		/// ids only ever go up, so they never repeat here.
		/// </summary>
		public static long GenerateID()
		{
			byte[] Bytes = new byte[ 4 ];
			lock( m_IDLock )
			{
				m_IDRandom.GetBytes( Bytes );
				long Millis = (long)( DateTime.UtcNow - m_IDEpoch ).TotalMilliseconds;
				long ID = ( Millis << 22 ) | ( BitConverter.ToUInt32( Bytes, 0 ) & 0x3FFFFF );
				if( ID <= m_LastID )
					ID = m_LastID + 1;
				m_LastID = ID;
				return ID;
			}
		}

		#endregion

		#region Conversions

		// DBNull and null read as "" / 0 / false; strings are parsed with the invariant culture

		private static bool IsNull( object Value )
		{
			return Value == null || Value is DBNull;
		}

		private static bool IsBlank( object Value )
		{
			return IsNull( Value ) || ( Value is string && ( (string)Value ).Trim() == "" );
		}

		private static object Trimmed( object Value )
		{
			return Value is string ? ( (string)Value ).Trim() : Value;
		}

		public static string ToString( object Value )
		{
			if( IsNull( Value ) )
				return "";
			return Convert.ToString( Value, CultureInfo.InvariantCulture );
		}

		public static int ToInt( object Value )
		{
			return IsBlank( Value ) ? 0 : Convert.ToInt32( Trimmed( Value ), CultureInfo.InvariantCulture );
		}

		public static long ToLong( object Value )
		{
			return IsBlank( Value ) ? 0 : Convert.ToInt64( Trimmed( Value ), CultureInfo.InvariantCulture );
		}

		public static short ToShort( object Value )
		{
			return IsBlank( Value ) ? (short)0 : Convert.ToInt16( Trimmed( Value ), CultureInfo.InvariantCulture );
		}

		public static float ToFloat( object Value )
		{
			return IsBlank( Value ) ? 0 : Convert.ToSingle( Trimmed( Value ), CultureInfo.InvariantCulture );
		}

		public static double ToDouble( object Value )
		{
			return IsBlank( Value ) ? 0 : Convert.ToDouble( Trimmed( Value ), CultureInfo.InvariantCulture );
		}

		public static decimal ToDecimal( object Value )
		{
			return IsBlank( Value ) ? 0 : Convert.ToDecimal( Trimmed( Value ), CultureInfo.InvariantCulture );
		}

		// strings as the providers write flags: true/t/yes/y/1 are true, anything else false
		public static bool ToBool( object Value )
		{
			if( IsBlank( Value ) )
				return false;
			if( Value is string )
			{
				string s = ( (string)Value ).Trim().ToLowerInvariant();
				return s == "true" || s == "t" || s == "yes" || s == "y" || s == "1";
			}
			return Convert.ToBoolean( Value, CultureInfo.InvariantCulture );
		}

		// there is no DateTime for "no value": DBNull and null throw (use ToNullableDateTime)
		public static DateTime ToDateTime( object Value )
		{
			if( IsNull( Value ) )
				throw new InvalidCastException( "cDBFuncs.ToDateTime: the value is null" );
			return Convert.ToDateTime( Trimmed( Value ), CultureInfo.InvariantCulture );
		}

		public static int? ToNullableInt( object Value )
		{
			return IsNull( Value ) ? (int?)null : ToInt( Value );
		}

		public static long? ToNullableLong( object Value )
		{
			return IsNull( Value ) ? (long?)null : ToLong( Value );
		}

		public static DateTime? ToNullableDateTime( object Value )
		{
			return IsNull( Value ) ? (DateTime?)null : ToDateTime( Value );
		}

		// copies every column of Source into Target (the rows share a schema)
		public static void CopyRow( DataRow Source, DataRow Target )
		{
			foreach( DataColumn Col in Source.Table.Columns )
				Target[ Col.ColumnName ] = Source[ Col ];
		}

		#endregion

		#region SQL text

		// splits on ';' outside '...' literals; empty entries are kept
		public static List<string> SQLSplitSemiColonString( string SQL )
		{
			List<string> Result = new List<string>();
			bool InQuote = false;
			int Start = 0;
			for( int i = 0; i < SQL.Length; i++ )
			{
				if( SQL[ i ] == '\'' )
					InQuote = !InQuote;
				else if( SQL[ i ] == ';' && !InQuote )
				{
					Result.Add( SQL.Substring( Start, i - Start ) );
					Start = i + 1;
				}
			}
			Result.Add( SQL.Substring( Start ) );
			return Result;
		}

		public static string SQLMergeWhere( string SQL, string Condition )
		{
			return SQLMergeWhere( SQL, Condition, true );
		}

		/// <summary>
		/// Adds Condition to the statement's own WHERE (not one in a sub-query), joined with AND or
		/// OR, or makes a WHERE. It goes before trailing clauses (group by, order by, range, top,
		/// limit, ';'...). An empty condition leaves the statement as it is.
		/// </summary>
		public static string SQLMergeWhere( string SQL, string Condition, bool UseAnd )
		{
			Condition = Condition.Trim();
			if( Condition == "" )
				return SQL;
			int[] D = GetDepths( SQL );
			int Where = FindWord( SQL, D, "where", 0, 0 );
			int From = FindWord( SQL, D, "from", 0, 0 );
			int Tail = FindTail( SQL, D, Where >= 0 ? Where : Math.Max( From, 0 ) );
			string Clause;
			if( Where >= 0 )
			{
				string Existing = SQL.Substring( Where + 5, Tail - Where - 5 ).Trim();
				Clause = SQL.Substring( 0, Where ) + "where (" + Existing + ") " + ( UseAnd ? "and" : "or" ) + " (" + Condition + ")";
			}
			else
				Clause = SQL.Substring( 0, Tail ).TrimEnd() + " where " + Condition;
			string Rest = SQL.Substring( Tail );
			if( Rest == "" || Rest.StartsWith( ";" ) )
				return Clause + Rest;
			return Clause + " " + Rest;
		}

		// the statement's own WHERE condition without the keyword and trailing clauses; "" when none
		public static string SQLExtractWhere( string SQL )
		{
			int[] D = GetDepths( SQL );
			int Where = FindWord( SQL, D, "where", 0, 0 );
			if( Where < 0 )
				return "";
			int Tail = FindTail( SQL, D, Where );
			return SQL.Substring( Where + 5, Tail - Where - 5 ).Trim();
		}

		/// <summary>
		/// The expression that BranchSQL selects under the name Token ("a.inv_id as id" gives
		/// "a.inv_id" for "id"; "t.amount" gives itself for "amount"). Other tokens come back as
		/// they are.
		/// </summary>
		public static string SQLGetProperColName( string BranchSQL, string Token )
		{
			string Name = Token.Trim( '"' );
			int[] D = GetDepths( BranchSQL );
			int Select = FindWord( BranchSQL, D, "select", 0, 0 );
			if( Select < 0 )
				return Token;
			int From = FindWord( BranchSQL, D, "from", Select, 0 );
			if( From < 0 )
				From = BranchSQL.Length;
			foreach( int[] Item in SplitList( BranchSQL, D, Select + 6, From, 0 ) )
			{
				string Text = BranchSQL.Substring( Item[ 0 ], Item[ 1 ] - Item[ 0 ] ).Trim();
				int[] DI = GetDepths( Text );
				int Distinct = FindWord( Text, DI, "distinct", 0, 0 );
				if( Distinct == 0 )
				{
					Text = Text.Substring( 8 ).Trim();
					DI = GetDepths( Text );
				}
				// the last top-level "as" separates the expression from its alias
				int As = -1;
				for( int i = FindWord( Text, DI, "as", 0, 0 ); i >= 0; i = FindWord( Text, DI, "as", i + 2, 0 ) )
					As = i;
				string Expr = As >= 0 ? Text.Substring( 0, As ).Trim() : Text;
				string Alias = As >= 0 ? Text.Substring( As + 2 ) : Text.Substring( Text.LastIndexOf( '.' ) + 1 );
				if( string.Equals( Alias.Trim().Trim( '"' ), Name, StringComparison.OrdinalIgnoreCase ) )
				{
					foreach( char c in Expr )
					{
						if( !char.IsLetterOrDigit( c ) && c != '_' && c != '.' && c != '"' )
							return "(" + Expr + ")";
					}
					return Expr;
				}
			}
			return Token;
		}

		/// <summary>
		/// Adds Field with the SQL text SQLValue to an INSERT ... (columns) VALUES (...) that lacks
		/// it. When the field is there, its value is replaced only if ReplaceExisting. Other
		/// statements come back unchanged.
		/// </summary>
		public static string SQLModifyInsert( string InsertSQL, string Field, string SQLValue, bool ReplaceExisting )
		{
			int[] D = GetDepths( InsertSQL );
			cInsertParts Ins = ParseInsert( InsertSQL, D );
			if( Ins == null || Ins.Values == null || Ins.Values.Count != Ins.Cols.Count )
				return InsertSQL;
			int Idx = IndexOfName( InsertSQL, Ins.Cols, Field );
			if( Idx >= 0 )
			{
				if( !ReplaceExisting )
					return InsertSQL;
				int[] V = TrimSpan( InsertSQL, Ins.Values[ Idx ] );
				return InsertSQL.Substring( 0, V[ 0 ] ) + SQLValue + InsertSQL.Substring( V[ 1 ] );
			}
			return AddToInsert( InsertSQL, Ins, Field, SQLValue );
		}

		// the same on the SET list of an UPDATE
		public static string SQLModifyUpdate( string UpdateSQL, string Field, string SQLValue, bool ReplaceExisting )
		{
			int[] D = GetDepths( UpdateSQL );
			List<int[]> Sets = ParseUpdate( UpdateSQL, D );
			if( Sets == null )
				return UpdateSQL;
			int[] V = FindSetValue( UpdateSQL, D, Sets, Field );
			if( V != null )
			{
				if( !ReplaceExisting )
					return UpdateSQL;
				return UpdateSQL.Substring( 0, V[ 0 ] ) + SQLValue + UpdateSQL.Substring( V[ 1 ] );
			}
			return AddToUpdate( UpdateSQL, Sets, Field, SQLValue );
		}

		// zero-based position of Field in the INSERT column list, or -1
		public static int SQLGetFieldIndexFromInsert( string InsertSQL, string Field )
		{
			cInsertParts Ins = ParseInsert( InsertSQL, GetDepths( InsertSQL ) );
			if( Ins == null )
				return -1;
			return IndexOfName( InsertSQL, Ins.Cols, Field );
		}

		/// <summary>
		/// On a parameterised INSERT: sets the parameter that carries Field to Value, or adds the
		/// column with a new parameter (a literal value is swapped for a parameter).
		/// </summary>
		public static void ModifyInsertCommand( DbCommand Command, string Field, object Value )
		{
			string SQL = Command.CommandText;
			int[] D = GetDepths( SQL );
			cInsertParts Ins = ParseInsert( SQL, D );
			if( Ins == null || Ins.Values == null || Ins.Values.Count != Ins.Cols.Count )
				return;
			int Idx = IndexOfName( SQL, Ins.Cols, Field );
			if( Idx >= 0 )
				SetValueParameter( Command, SQL, TrimSpan( SQL, Ins.Values[ Idx ] ), Field, Value );
			else
				Command.CommandText = AddToInsert( SQL, Ins, Field, AddParameter( Command, Field, Value ) );
		}

		// the same on the SET list of a parameterised UPDATE
		public static void ModifyUpdateCommand( DbCommand Command, string Field, object Value )
		{
			string SQL = Command.CommandText;
			int[] D = GetDepths( SQL );
			List<int[]> Sets = ParseUpdate( SQL, D );
			if( Sets == null )
				return;
			int[] V = FindSetValue( SQL, D, Sets, Field );
			if( V != null )
				SetValueParameter( Command, SQL, V, Field, Value );
			else
				Command.CommandText = AddToUpdate( SQL, Sets, Field, AddParameter( Command, Field, Value ) );
		}

		#endregion

		#region SQL text scanning

		private class cInsertParts
		{
			public List<int[]> Cols;
			public List<int[]> Values;
			public int ColsClose;
			public int ValuesClose;
		}

		// bracket depth of each character outside literals and quoted names; -1 inside them
		private static int[] GetDepths( string SQL )
		{
			int[] Depths = new int[ SQL.Length ];
			int Depth = 0;
			char Quote = '\0';
			for( int i = 0; i < SQL.Length; i++ )
			{
				char c = SQL[ i ];
				if( Quote != '\0' )
				{
					Depths[ i ] = -1;
					if( c == Quote )
						Quote = '\0';
				}
				else if( c == '\'' || c == '"' )
				{
					Depths[ i ] = -1;
					Quote = c;
				}
				else if( c == '(' )
					Depths[ i ] = Depth++;
				else if( c == ')' )
					Depths[ i ] = --Depth;
				else
					Depths[ i ] = Depth;
			}
			return Depths;
		}

		private static bool IsWordChar( char c )
		{
			return char.IsLetterOrDigit( c ) || c == '_';
		}

		// the first whole-word Word at bracket depth Depth from Start on, ignoring case; -1 if none
		private static int FindWord( string SQL, int[] D, string Word, int Start, int Depth )
		{
			for( int i = Start; i <= SQL.Length - Word.Length; i++ )
			{
				if( D[ i ] != Depth || string.Compare( SQL, i, Word, 0, Word.Length, StringComparison.OrdinalIgnoreCase ) != 0 )
					continue;
				if( ( i > 0 && IsWordChar( SQL[ i - 1 ] ) ) || ( i + Word.Length < SQL.Length && IsWordChar( SQL[ i + Word.Length ] ) ) )
					continue;
				return i;
			}
			return -1;
		}

		private static int IndexOfAtDepth( string SQL, int[] D, char c, int Start, int Depth )
		{
			for( int i = Start; i < SQL.Length; i++ )
			{
				if( SQL[ i ] == c && D[ i ] == Depth )
					return i;
			}
			return -1;
		}

		// where the clauses that follow a WHERE begin (or the ';' / end of the statement)
		private static int FindTail( string SQL, int[] D, int Start )
		{
			int Tail = IndexOfAtDepth( SQL, D, ';', Start, 0 );
			if( Tail < 0 )
				Tail = SQL.Length;
			foreach( string Word in new string[] { "group", "having", "order", "limit", "offset", "range", "top", "returning" } )
			{
				int i = FindWord( SQL, D, Word, Start, 0 );
				if( i >= 0 && i < Tail )
					Tail = i;
			}
			return Tail;
		}

		// the items of a comma list between Start and End, as { start, end } spans
		private static List<int[]> SplitList( string SQL, int[] D, int Start, int End, int Depth )
		{
			List<int[]> Items = new List<int[]>();
			if( SQL.Substring( Start, End - Start ).Trim() == "" )
				return Items;
			int ItemStart = Start;
			for( int i = Start; i < End; i++ )
			{
				if( SQL[ i ] == ',' && D[ i ] == Depth )
				{
					Items.Add( new int[] { ItemStart, i } );
					ItemStart = i + 1;
				}
			}
			Items.Add( new int[] { ItemStart, End } );
			return Items;
		}

		private static int[] TrimSpan( string SQL, int[] Span )
		{
			int s = Span[ 0 ];
			int e = Span[ 1 ];
			while( s < e && char.IsWhiteSpace( SQL[ s ] ) )
				s++;
			while( e > s && char.IsWhiteSpace( SQL[ e - 1 ] ) )
				e--;
			return new int[] { s, e };
		}

		private static string UnquotedName( string SQL, int[] Span )
		{
			return SQL.Substring( Span[ 0 ], Span[ 1 ] - Span[ 0 ] ).Trim().Trim( '"' );
		}

		private static int IndexOfName( string SQL, List<int[]> Names, string Field )
		{
			for( int i = 0; i < Names.Count; i++ )
			{
				if( string.Equals( UnquotedName( SQL, Names[ i ] ), Field, StringComparison.OrdinalIgnoreCase ) )
					return i;
			}
			return -1;
		}

		// a new name is quoted when the statement quotes its first one
		private static string NewName( string SQL, List<int[]> Names, string Field )
		{
			if( Names.Count > 0 && SQL.Substring( Names[ 0 ][ 0 ], Names[ 0 ][ 1 ] - Names[ 0 ][ 0 ] ).Trim().StartsWith( "\"" ) )
				return "\"" + Field + "\"";
			return Field;
		}

		// INSERT INTO t (columns) [VALUES (values)]; null when there is no column list
		private static cInsertParts ParseInsert( string SQL, int[] D )
		{
			int Into = FindWord( SQL, D, "into", 0, 0 );
			if( Into < 0 )
				return null;
			int Values = FindWord( SQL, D, "values", Into, 0 );
			int ColsOpen = IndexOfAtDepth( SQL, D, '(', Into, 0 );
			if( ColsOpen < 0 || ( Values >= 0 && ColsOpen > Values ) )
				return null;
			cInsertParts Ins = new cInsertParts();
			Ins.ColsClose = IndexOfAtDepth( SQL, D, ')', ColsOpen + 1, 0 );
			if( Ins.ColsClose < 0 )
				return null;
			Ins.Cols = SplitList( SQL, D, ColsOpen + 1, Ins.ColsClose, 1 );
			int ValuesOpen = Values >= 0 ? IndexOfAtDepth( SQL, D, '(', Values, 0 ) : -1;
			if( ValuesOpen >= 0 )
			{
				Ins.ValuesClose = IndexOfAtDepth( SQL, D, ')', ValuesOpen + 1, 0 );
				if( Ins.ValuesClose >= 0 )
					Ins.Values = SplitList( SQL, D, ValuesOpen + 1, Ins.ValuesClose, 1 );
			}
			return Ins;
		}

		private static string AddToInsert( string SQL, cInsertParts Ins, string Field, string SQLValue )
		{
			// the value list comes after the column list: edit it first
			SQL = SQL.Insert( Ins.ValuesClose, ( Ins.Values.Count > 0 ? ", " : "" ) + SQLValue );
			return SQL.Insert( Ins.ColsClose, ( Ins.Cols.Count > 0 ? ", " : "" ) + NewName( SQL, Ins.Cols, Field ) );
		}

		// the name = value items of UPDATE t SET ... [WHERE ...]; null when there is no SET
		private static List<int[]> ParseUpdate( string SQL, int[] D )
		{
			int Set = FindWord( SQL, D, "set", 0, 0 );
			if( Set < 0 )
				return null;
			int End = FindWord( SQL, D, "where", Set, 0 );
			if( End < 0 )
				End = FindTail( SQL, D, Set );
			return SplitList( SQL, D, Set + 3, End, 0 );
		}

		// the value span of Field's "name = value" item, or null
		private static int[] FindSetValue( string SQL, int[] D, List<int[]> Sets, string Field )
		{
			foreach( int[] Item in Sets )
			{
				int Eq = IndexOfAtDepth( SQL, D, '=', Item[ 0 ], 0 );
				if( Eq < 0 || Eq >= Item[ 1 ] )
					continue;
				if( string.Equals( UnquotedName( SQL, new int[] { Item[ 0 ], Eq } ), Field, StringComparison.OrdinalIgnoreCase ) )
					return TrimSpan( SQL, new int[] { Eq + 1, Item[ 1 ] } );
			}
			return null;
		}

		private static string AddToUpdate( string SQL, List<int[]> Sets, string Field, string SQLValue )
		{
			List<int[]> Names = new List<int[]>();
			foreach( int[] Item in Sets )
				Names.Add( new int[] { Item[ 0 ], SQL.IndexOf( '=', Item[ 0 ] ) } );
			int Pos = TrimSpan( SQL, Sets[ Sets.Count - 1 ] )[ 1 ];
			return SQL.Insert( Pos, ", " + NewName( SQL, Names, Field ) + " = " + SQLValue );
		}

		// the command's parameter behind the value text at Span, or null when it is no :parameter
		private static DbParameter FindParameter( DbCommand Command, string SQL, int[] Span )
		{
			string Text = SQL.Substring( Span[ 0 ], Span[ 1 ] - Span[ 0 ] );
			if( Text.Length < 2 || Text[ 0 ] != ':' )
				return null;
			foreach( DbParameter P in Command.Parameters )
			{
				if( string.Equals( P.ParameterName, Text.Substring( 1 ), StringComparison.OrdinalIgnoreCase ) )
					return P;
			}
			return null;
		}

		private static void SetValueParameter( DbCommand Command, string SQL, int[] Span, string Field, object Value )
		{
			DbParameter P = FindParameter( Command, SQL, Span );
			if( P != null )
				P.Value = Value;
			else
				Command.CommandText = SQL.Substring( 0, Span[ 0 ] ) + AddParameter( Command, Field, Value ) + SQL.Substring( Span[ 1 ] );
		}

		// adds a parameter named after the field and returns its marker text
		private static string AddParameter( DbCommand Command, string Field, object Value )
		{
			DbParameter P = Command.CreateParameter();
			P.Value = Value;
			P.ParameterName = Field;
			Command.Parameters.Add( P );
			return ":" + Field;
		}

		#endregion
	}
}
