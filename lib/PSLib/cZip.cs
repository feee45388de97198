using System;
using System.Data;
using System.IO;
using System.IO.Compression;

namespace PSZip
{
	/// <summary>
	/// Keeps a file gzip-compressed in a byte[] field of a DataRow (the filestore's data column)
	/// and writes it back out.
	/// </summary>
	public static class cZip
	{
		// what to do when the output file already exists
		public enum eFileConflict
		{
			// write to a new name beside it: "name (1).ext", "name (2).ext", ...
			RenameNewFile
		}

		public static void CompressFileToField( DataRow Row, string Field, string FileName )
		{
			using( MemoryStream Ms = new MemoryStream() )
			{
				using( FileStream Fs = File.OpenRead( FileName ) )
				using( GZipStream Zip = new GZipStream( Ms, CompressionMode.Compress, true ) )
					Fs.CopyTo( Zip );
				Row[ Field ] = Ms.ToArray();
			}
		}

		public static bool DecompressFieldToFile( DataRow Row, string Field, string OutputFile, eFileConflict OnConflict )
		{
			if( File.Exists( OutputFile ) && OnConflict == eFileConflict.RenameNewFile )
			{
				string Folder = Path.GetDirectoryName( OutputFile );
				string Name = Path.GetFileNameWithoutExtension( OutputFile );
				string Ext = Path.GetExtension( OutputFile );
				int n = 1;
				do
				{
					OutputFile = Path.Combine( Folder, Name + " (" + n++ + ")" + Ext );
				}
				while( File.Exists( OutputFile ) );
			}
			using( MemoryStream Ms = new MemoryStream( (byte[])Row[ Field ] ) )
			using( GZipStream Zip = new GZipStream( Ms, CompressionMode.Decompress ) )
			using( FileStream Fs = File.Create( OutputFile ) )
				Zip.CopyTo( Fs );
			return true;
		}
	}
}
