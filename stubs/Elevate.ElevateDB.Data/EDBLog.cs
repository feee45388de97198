// Plain stand-in for the ElevateDB engine's ADO.NET provider: it keeps no data and records the SQL it is handed.
using System.Collections.Generic;

namespace Elevate.ElevateDB.Data
{
	/// <summary>
	/// The stand-in's test seam: every statement handed to a command or an adapter, in the order received.
	/// </summary>
	public static class EDBLog
	{
		private static readonly object m_lock = new object();
		private static readonly List<string> m_statements = new List<string>();

		/// <summary>A copy of the statements recorded so far.</summary>
		public static List<string> Statements
		{
			get
			{
				lock( m_lock )
				{
					return new List<string>( m_statements );
				}
			}
		}

		public static void Clear()
		{
			lock( m_lock )
			{
				m_statements.Clear();
			}
		}

		internal static void Add( string sql )
		{
			lock( m_lock )
			{
				m_statements.Add( sql ?? "" );
			}
		}
	}
}
