using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PSLib
{
	/// <summary>
	/// DES string encryption. Text is UTF-8, cipher text is base64 (so it holds no single quote
	/// and can sit inside an SQL literal).
	/// </summary>
	public static class cEncrypt
	{
		// the key of the adaptive pair (staff passwords, _xpasswd columns)
		private static readonly byte[] m_AdaptiveKey = { 0x3B, 0x91, 0x5E, 0xC4, 0x27, 0xA8, 0x6D, 0xF2 };

		// a fresh random IV each time ("adaptive": the same text encrypts differently), stored
		// in front of the cipher text
		public static string DESAdaptiveEncryptString( string Plain )
		{
			using( DES Des = DES.Create() )
			{
				Des.GenerateIV();
				byte[] Cipher = Transform( Des.CreateEncryptor( m_AdaptiveKey, Des.IV ), Encoding.UTF8.GetBytes( Plain ) );
				byte[] Data = new byte[ Des.IV.Length + Cipher.Length ];
				Des.IV.CopyTo( Data, 0 );
				Cipher.CopyTo( Data, Des.IV.Length );
				return Convert.ToBase64String( Data );
			}
		}

		// throws on text that DESAdaptiveEncryptString did not make
		public static string DESAdaptiveDecryptString( string Cipher )
		{
			byte[] Data = Convert.FromBase64String( Cipher );
			byte[] IV = new byte[ 8 ];
			Array.Copy( Data, IV, 8 );
			using( DES Des = DES.Create() )
			{
				byte[] Plain = Transform( Des.CreateDecryptor( m_AdaptiveKey, IV ), Data, 8, Data.Length - 8 );
				return Encoding.UTF8.GetString( Plain );
			}
		}

		public static string DESEncryptString( string Plain, string Key )
		{
			byte[] K, IV;
			DeriveKey( Key, out K, out IV );
			using( DES Des = DES.Create() )
				return Convert.ToBase64String( Transform( Des.CreateEncryptor( K, IV ), Encoding.UTF8.GetBytes( Plain ) ) );
		}

		// "" gives ""
		public static string DESDecryptString( string Cipher, string Key )
		{
			if( Cipher == "" )
				return "";
			byte[] K, IV;
			DeriveKey( Key, out K, out IV );
			byte[] Data = Convert.FromBase64String( Cipher );
			using( DES Des = DES.Create() )
				return Encoding.UTF8.GetString( Transform( Des.CreateDecryptor( K, IV ), Data, 0, Data.Length ) );
		}

		// the DES key and IV from any key text: the two halves of its MD5 hash
		private static void DeriveKey( string Key, out byte[] K, out byte[] IV )
		{
			using( MD5 Md5 = MD5.Create() )
			{
				byte[] Hash = Md5.ComputeHash( Encoding.UTF8.GetBytes( Key ) );
				K = new byte[ 8 ];
				IV = new byte[ 8 ];
				Array.Copy( Hash, 0, K, 0, 8 );
				Array.Copy( Hash, 8, IV, 0, 8 );
			}
		}

		private static byte[] Transform( ICryptoTransform Transformer, byte[] Data )
		{
			return Transform( Transformer, Data, 0, Data.Length );
		}

		private static byte[] Transform( ICryptoTransform Transformer, byte[] Data, int Offset, int Count )
		{
			using( Transformer )
			using( MemoryStream Ms = new MemoryStream() )
			{
				using( CryptoStream Cs = new CryptoStream( Ms, Transformer, CryptoStreamMode.Write ) )
					Cs.Write( Data, Offset, Count );
				return Ms.ToArray();
			}
		}
	}
}
