// Plain stand-in for the ElevateDB engine's ADO.NET provider: it keeps no data and records the SQL it is handed.
using System;

namespace Elevate.ElevateDB.Data
{
	/// <summary>A provider error carrying the ElevateDB error number.</summary>
	public class EDBException : Exception
	{
		public EDBException( int code, string message )
			: base( message )
		{
			ErrorCode = code;
		}

		public int ErrorCode { get; private set; }
	}
}

namespace Elevate.ElevateDB.Data.Engine
{
	/// <summary>An engine error carrying the ElevateDB error number.</summary>
	public class EEDBException : Exception
	{
		public EEDBException( int code, string message )
			: base( message )
		{
			ErrorCode = code;
		}

		public int ErrorCode { get; private set; }
	}
}
