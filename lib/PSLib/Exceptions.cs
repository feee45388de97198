using System;

namespace PSExc
{
	// an error meant for the user as it is, with a title for the message box
	public class FriendlyException : Exception
	{
		private string m_Caption;

		public FriendlyException( string Message, string Caption ) : base( Message )
		{
			m_Caption = Caption;
		}

		public string Caption { get { return m_Caption; } }
	}

	// an error to report as an error, with a title
	public class ErrorException : Exception
	{
		private string m_Caption;

		public ErrorException( string Message, string Caption ) : base( Message )
		{
			m_Caption = Caption;
		}

		public string Caption { get { return m_Caption; } }
	}

	// a failure that has already been shown to the user: nothing more is to be said
	public class SilentException : Exception
	{
		public SilentException() : base( "" )
		{
		}
	}
}
