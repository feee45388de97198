using System;

namespace ObvaNex
{
	/// <summary>
	/// A database-level failure the records report: a record not found, a deleted record saved, or a
	/// delete blocked by a restrict rule.
	/// </summary>
	public class MyDBException : Exception
	{
		public MyDBException( string Message )
			: base( Message )
		{
		}
	}
}
