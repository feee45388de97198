// Plain stand-in for the ElevateDB engine's ADO.NET provider: it keeps no data and records the SQL it is handed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Elevate.ElevateDB.Data
{
	public class EDBParameter : DbParameter
	{
		public EDBParameter()
		{
			ParameterName = "";
			SourceColumn = "";
			Direction = ParameterDirection.Input;
			SourceVersion = DataRowVersion.Current;
			DbType = DbType.Object;
		}

		public EDBParameter( string name, object value )
			: this()
		{
			ParameterName = name ?? "";
			Value = value;
		}

		public override DbType DbType { get; set; }
		public override ParameterDirection Direction { get; set; }
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; }
		public override int Size { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; }
		public override object Value { get; set; }

		public override void ResetDbType()
		{
			DbType = DbType.Object;
		}
	}

	/// <summary>
	/// Parameters of an EDBCommand. A name is found ignoring case and a leading ':' on either side
	/// (":p1" finds "p1"); a missing or empty name gives null rather than an exception.
	/// </summary>
	public class EDBParameterCollection : DbParameterCollection
	{
		private readonly List<DbParameter> m_list = new List<DbParameter>();
		private readonly object m_syncRoot = new object();

		public override int Count { get { return m_list.Count; } }
		public override object SyncRoot { get { return m_syncRoot; } }
		public override bool IsFixedSize { get { return false; } }
		public override bool IsReadOnly { get { return false; } }
		public override bool IsSynchronized { get { return false; } }

		public override int Add( object value )
		{
			m_list.Add( (DbParameter)value );
			return m_list.Count - 1;
		}

		public override void AddRange( Array values )
		{
			foreach( object v in values )
			{
				Add( v );
			}
		}

		public override void Clear()
		{
			m_list.Clear();
		}

		public override bool Contains( object value )
		{
			return m_list.Contains( value as DbParameter );
		}

		public override bool Contains( string value )
		{
			return IndexOf( value ) >= 0;
		}

		public override void CopyTo( Array array, int index )
		{
			( (ICollection)m_list ).CopyTo( array, index );
		}

		public override IEnumerator GetEnumerator()
		{
			return m_list.GetEnumerator();
		}

		public override int IndexOf( object value )
		{
			return m_list.IndexOf( value as DbParameter );
		}

		public override int IndexOf( string parameterName )
		{
			string name = Bare( parameterName );
			if( name == "" )
			{
				return -1;
			}
			for( int i = 0; i < m_list.Count; i++ )
			{
				if( string.Equals( Bare( m_list[ i ].ParameterName ), name, StringComparison.OrdinalIgnoreCase ) )
				{
					return i;
				}
			}
			return -1;
		}

		public override void Insert( int index, object value )
		{
			m_list.Insert( index, (DbParameter)value );
		}

		public override void Remove( object value )
		{
			m_list.Remove( value as DbParameter );
		}

		public override void RemoveAt( int index )
		{
			m_list.RemoveAt( index );
		}

		public override void RemoveAt( string parameterName )
		{
			int i = IndexOf( parameterName );
			if( i >= 0 )
			{
				m_list.RemoveAt( i );
			}
		}

		protected override DbParameter GetParameter( int index )
		{
			return m_list[ index ];
		}

		protected override DbParameter GetParameter( string parameterName )
		{
			int i = IndexOf( parameterName );
			return i >= 0 ? m_list[ i ] : null;
		}

		protected override void SetParameter( int index, DbParameter value )
		{
			m_list[ index ] = value;
		}

		protected override void SetParameter( string parameterName, DbParameter value )
		{
			int i = IndexOf( parameterName );
			if( i >= 0 )
			{
				m_list[ i ] = value;
			}
			else
			{
				m_list.Add( value );
			}
		}

		private static string Bare( string name )
		{
			return ( name ?? "" ).Trim().TrimStart( ':' );
		}
	}
}
