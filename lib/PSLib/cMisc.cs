using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PSLib
{
	public static class cMisc
	{
		public static string ListToString( IEnumerable List )
		{
			return ListToString( List, ',' );
		}

		// the items as invariant text, joined with Separator
		public static string ListToString( IEnumerable List, char Separator )
		{
			List<string> Items = new List<string>();
			foreach( object Item in List )
				Items.Add( Convert.ToString( Item, CultureInfo.InvariantCulture ) );
			return string.Join( Separator.ToString(), Items );
		}

		// IndexOf ignoring case; -1 when absent
		public static int ListIndexOfNC( List<string> List, string Value )
		{
			return List.FindIndex( s => string.Equals( s, Value, StringComparison.OrdinalIgnoreCase ) );
		}

		// the full path of a random file name that does not exist yet in Folder
		public static string GetRandomFileName( string Folder )
		{
			string FileName;
			do
			{
				FileName = Path.Combine( Folder, Path.GetRandomFileName() );
			}
			while( File.Exists( FileName ) || Directory.Exists( FileName ) );
			return FileName;
		}

		/// <summary>
		/// True for a UNC path (\\server\share) or a path on a mapped network drive. Where the
		/// drive cannot be looked at (no drive letters outside Windows) the answer is false.
		/// </summary>
		public static bool IsNetworkPath( string Path )
		{
			if( Path.StartsWith( @"\\" ) || Path.StartsWith( "//" ) )
				return true;
			try
			{
				string Root = System.IO.Path.GetPathRoot( Path );
				if( string.IsNullOrEmpty( Root ) )
					return false;
				return new DriveInfo( Root ).DriveType == DriveType.Network;
			}
			catch( Exception )
			{
				return false;
			}
		}

		// Vista or later (UAC): Windows NT 6.0 and up
		public static bool IsVista()
		{
			return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6;
		}
	}
}
